/*
 * Carries one paged query result: the DataTable of rows plus a page size and a page total count.
 * None of them has a default, so DataTableSource is null and both numbers are 0 until assigned.
 */
using System.Data;
namespace LaJiFenLei {
    public class DataTablePageResponseModel {
        private DataTable dataTableSource;
        private int pageSize;
        private int pageTotalNo;

        public DataTable DataTableSource {
            get {
                return dataTableSource;
            }
            set {
                dataTableSource = value;
            }
        }

        public int PageSize {
            get {
                return pageSize;
            }
            set {
                pageSize = value;
            }
        }

        public int PageTotalNo {
            get {
                return pageTotalNo;
            }
            set {
                pageTotalNo = value;
            }
        }
    }
}
