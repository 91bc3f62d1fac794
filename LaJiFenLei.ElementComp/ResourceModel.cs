/*
 * Resource record made of public fields rather than properties. The four date fields default to
 * construction time, PlayLen and Size default to 0, and every string defaults to null.
 */
using System;

namespace LaJiFenLei
{
    public class ResourceModel
    {
        public string Bak1;
        public DateTime CreateDate = DateTime.Now;
        public DateTime CreateTime = DateTime.Now;
        public string Direction;
        public string FileType;
        public string Industry;
        public DateTime ModifyTime = DateTime.Now;
        public decimal PlayLen;
        public string Provider;
        public string Remark;
        /// <summary>
        /// The field name keeps its own spelling, "ResouceText".
        /// </summary>
        public string ResouceText;
        public string ResourceId;
        public string ResourceName;
        public string ServerId;
        public decimal Size;
        public DateTime UploadDate = DateTime.Now;
    }
}
