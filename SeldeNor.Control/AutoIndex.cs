/*
 * Describes an index template as a list of field definitions, and finds one field by its ID with
 * an exact, case-sensitive string match.
 */
using System;
using System.Collections.Generic;

namespace SeldeNor.Control
{
    public class AutoIndexTemplate
    {
        public System.Collections.Generic.List<AutoIndexField> AutoIndexFields;
        public string IndexTemplateID;

        /// <summary>
        /// Scans the list in order and returns the first field whose IndexFieldID equals fieldId,
        /// so a duplicate ID resolves to the earlier entry. Returns null when the list is empty or
        /// nothing matches; AutoIndexFields must be assigned first.
        /// </summary>
        public AutoIndexField GetAutoIndexField(string fieldId)
        {
            int index;
            index = this.AutoIndexFields.Count;
            if (index > 0)
            {
                index = 0;
                while (index < AutoIndexFields.Count)
                {
                    if (this.AutoIndexFields[index].IndexFieldID == fieldId)
                    {
                        return this.AutoIndexFields[index];
                    }
                    index++;
                }
            }
            return null;
        }
        

    }

    public class AutoIndexField
    {
        public enmCaptureEnd CaptureEnd;
        public int CaptureNextNumLine = 1;
        public string IndexFieldID = "";
        public string NextIndexKey = "";
        public string SearchIndexKey = "";
    }



}
