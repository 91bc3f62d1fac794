/*
 * Carries one page of queue data as a DataTable together with the page size and the total page
 * count. All three values are set independently, and nothing keeps them consistent.
 */
using System.Data;

namespace LaJiFenLei
{
    public class QueueResponseModel
    {
        /// <summary>
        /// Null until assigned. The two ints default to 0.
        /// </summary>
        private DataTable dataTableSource;
        private int pageSize;
        private int pageTotalNo;

        public DataTable DataTableSource
        {
            get
            {
                return this.dataTableSource;
            }
            set
            {
                this.dataTableSource = value;
            }
        }

        public int PageSize
        {
            get
            {
                return this.pageSize;
            }
            set
            {
                this.pageSize = value;
            }
        }

        public int PageTotalNo
        {
            get
            {
                return this.pageTotalNo;
            }
            set
            {
                this.pageTotalNo = value;
            }
        }
    }
}
