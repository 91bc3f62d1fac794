/*
 * Looks up store-area records, either the one flagged as default or one by ID, by loading them
 * into a DataSet through ImpDataBase. The DataSet is turned into XML with GetXml and handed to
 * DataObject.CreateObjectStoreAreaObject, which builds the ObjectStoreArea.
 */
using System;
using SeldeNor.Entity.ObjectStoreArea;
using System.Data;

namespace SeldeNor.OperateImp
{
    public class ImpObjectStoreArea
    {
        ImpDataBase impDataBase = new ImpDataBase();

        public ObjectStoreArea GetDefaultObjectStoreArea()
        {
            // The default flag is compared as the text '1'.
            string[] strsqls = new String[1] { "SELECT * FROM tblObjectStoreArea WHERE ISDefaultStoreArea='1'" };
            // This name becomes the table element name in the XML from GetXml.
            string[] tablenames = new String[1] { "tblObjectstorearea" };

            DataSet setdata = impDataBase.RunSelectDataSet(strsqls, tablenames);
            // A null DataSet from the helper is passed back as null.
            if (setdata == null)
            {
                return null;
            }
            else
            {
                ObjectStoreArea storearea = DataObject.CreateObjectStoreAreaObject(setdata.GetXml());
                return storearea;
            }
        }

        public ObjectStoreArea GetObjectStoreArea(string string_ID)
        {
            // Null becomes an empty id and single quotes are doubled to keep the value inside the
            // literal.
            string[] strsqls = new String[1] { "SELECT * FROM tblObjectStoreArea WHERE ID='" + (string_ID ?? string.Empty).Replace("'", "''") + "'" };
            string[] tablenames = new String[1] { "tblObjectstorearea" };

            DataSet setdata = impDataBase.RunSelectDataSet(strsqls, tablenames);
            if (setdata == null)
            {
                return null;
            }
            else
            {
                ObjectStoreArea storearea = DataObject.CreateObjectStoreAreaObject(setdata.GetXml());
                return storearea;
            }
        }      
    }
}
