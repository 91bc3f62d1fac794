/*
 * Describes one placed element: its position and size, order, file type, play length, touch
 * settings, adapt sizes, nineteen spare text slots and a list of ItemModel entries. Properties
 * pass straight to their fields. The logic lies in three places: the constructors, which fill
 * defaults; the XML mapping, which routes the item list through an alias property; and Clone,
 * which makes a deep copy through binary serialization and then strips the ids from the copy and
 * its items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace LaJiFenLei {
    /// <summary>
    /// Clone needs [Serializable], because BinaryFormatter refuses types without it. Every type
    /// reachable from the fields, ItemModel included, must carry it too, or Clone returns null.
    /// </summary>
    [Serializable]
    public class ElementModel : ICloneable {
        private int adaptOldHeight;
        private int adaptOldWidth;
        /// <summary>
        /// bak1 to bak9 start as null, while the constructor sets bak10 to bak19 to empty strings,
        /// so code reading the spare slots meets both.
        /// </summary>
        private string bak1;
        private string bak10;
        private string bak11;
        private string bak12;
        private string bak13;
        private string bak14;
        private string bak15;
        private string bak16;
        private string bak17;
        private string bak18;
        private string bak19;
        private string bak2;
        private string bak3;
        private string bak4;
        private string bak5;
        private string bak6;
        private string bak7;

        private string bak8;
        private string bak9;
        private DateTime createTime;
        private int elementHeight;
        private string elementId;
        private int elementLeft;
        private string elementName;
        private int elementOrder;
        private int elementTop;
        private int elementWidth;
        private string fileType;
        private bool isAdapt;
        /// <summary>
        /// The constructor creates the item list. If null is assigned later, Clone returns null,
        /// because its loop over the items throws inside the try.
        /// </summary>
        private List<ItemModel> itemList;
        private DateTime modifyTime;
        /// <summary>
        /// A decimal play length, 180 by default; this class does not set its unit.
        /// </summary>
        private decimal playLen;
        private string programId;
        private string remark;
        private string touchProgramId;
        /// <summary>
        /// TouchTimeout defaults to 60; this class does not set its unit.
        /// </summary>
        private int touchTimeout;

        /// <summary>
        /// XmlSerializer and the typed constructor both use this constructor; it leaves position
        /// and size at 0 and FileType null. BinaryFormatter does not run it when Clone rebuilds an
        /// instance, because it restores fields directly.
        /// </summary>
        public ElementModel() {
            playLen = 180;
            bak10 = string.Empty;
            bak11 = string.Empty;
            bak12 = string.Empty;
            bak13 = string.Empty;
            bak14 = string.Empty;
            bak15 = string.Empty;
            bak16 = string.Empty;
            bak17 = string.Empty;
            bak18 = string.Empty;
            bak19 = string.Empty;
            touchTimeout = 60;
            CreateTime = DateTime.Now;
            ModifyTime = DateTime.Now;
            ItemModelList = new List<ItemModel>();
        }

        /// <summary>
        /// Chains to the parameterless constructor for the shared defaults, then records the type
        /// and places a 200 by 200 box at left 5, top 5.
        /// </summary>
        public ElementModel(string type)
            : this() {
            FileType = type;

            ElementTop = 5;
            ElementLeft = 5;
            ElementWidth = 200;
            ElementHeight = 200;
        }

        /// <summary>
        /// XML reads and writes the item list through this alias under the element name
        /// ItemModelList. The real ItemModelList property is XmlIgnore, so the list appears only
        /// once. Both properties share one field, so setting either one replaces the list for both.
        /// </summary>
        [XmlElement(ElementName = "ItemModelList")]
        public List<ItemModel> _DonotUse_ItemList {
            get {
                return ItemModelList;
            }
            set {
                ItemModelList = value;
            }
        }

        public int AdaptOldHeight {
            get {
                return adaptOldHeight;
            }
            set {
                adaptOldHeight = value;
            }
        }

        public int AdaptOldWidth {
            get {
                return adaptOldWidth;
            }
            set {
                adaptOldWidth = value;
            }
        }

        public string Bak1 {
            get {
                return bak1;
            }
            set {
                bak1 = value;
            }
        }

        public string Bak10 {
            get {
                return bak10;
            }
            set {
                bak10 = value;
            }
        }

        public string Bak11 {
            get {
                return bak11;
            }
            set {
                bak11 = value;
            }
        }

        public string Bak12 {
            get {
                return bak12;
            }
            set {
                bak12 = value;
            }
        }

        public string Bak13 {
            get {
                return bak13;
            }
            set {
                bak13 = value;
            }
        }

        public string Bak14 {
            get {
                return bak14;
            }
            set {
                bak14 = value;
            }
        }

        public string Bak15 {
            get {
                return bak15;
            }
            set {
                bak15 = value;
            }
        }

        public string Bak16 {
            get {
                return bak16;
            }
            set {
                bak16 = value;
            }
        }

        public string Bak17 {
            get {
                return bak17;
            }
            set {
                bak17 = value;
            }
        }

        public string Bak18 {
            get {
                return bak18;
            }
            set {
                bak18 = value;
            }
        }

        public string Bak19 {
            get {
                return bak19;
            }
            set {
                bak19 = value;
            }
        }

        public string Bak2 {
            get {
                return bak2;
            }
            set {
                bak2 = value;
            }
        }

        public string Bak3 {
            get {
                return bak3;
            }
            set {
                bak3 = value;
            }
        }

        public string Bak4 {
            get {
                return bak4;
            }
            set {
                bak4 = value;
            }
        }

        public string Bak5 {
            get {
                return bak5;
            }
            set {
                bak5 = value;
            }
        }

        public string Bak6 {
            get {
                return bak6;
            }
            set {
                bak6 = value;
            }
        }

        public string Bak7 {
            get {
                return bak7;
            }
            set {
                bak7 = value;
            }
        }

        public string Bak8 {
            get {
                return bak8;
            }
            set {
                bak8 = value;
            }
        }

        public string Bak9 {
            get {
                return bak9;
            }
            set {
                bak9 = value;
            }
        }

        public DateTime CreateTime {
            get {
                return createTime;
            }
            set {
                createTime = value;
            }
        }

        public int ElementHeight {
            get {
                return elementHeight;
            }
            set {
                elementHeight = value;
            }
        }

        public string ElementId {
            get {
                return elementId;
            }
            set {
                elementId = value;
            }
        }

        public int ElementLeft {
            get {
                return elementLeft;
            }
            set {
                elementLeft = value;
            }
        }

        public string ElementName {
            get {
                return elementName;
            }
            set {
                elementName = value;
            }
        }

        public int ElementOrder {
            get {
                return elementOrder;
            }
            set {
                elementOrder = value;
            }
        }

        public int ElementTop {
            get {
                return elementTop;
            }
            set {
                elementTop = value;
            }
        }

        public int ElementWidth {
            get {
                return elementWidth;
            }
            set {
                elementWidth = value;
            }
        }

        public string FileType {
            get {
                return fileType;
            }
            set {
                fileType = value;
            }
        }

        public bool IsAdapt {
            get {
                return isAdapt;
            }
            set {
                isAdapt = value;
            }
        }

        /// <summary>
        /// The getter returns the live list, so adding items through it changes the element
        /// directly.
        /// </summary>
        [XmlIgnore]
        public List<ItemModel> ItemModelList {
            get {
                return itemList;
            }
            set {
                itemList = value;
            }
        }

        public DateTime ModifyTime {
            get {
                return modifyTime;
            }
            set {
                modifyTime = value;
            }
        }

        public decimal PlayLen {
            get {
                return playLen;
            }
            set {
                playLen = value;
            }
        }

        public string ProgramId {
            get {
                return programId;
            }
            set {
                programId = value;
            }
        }

        public string Remark {
            get {
                return remark;
            }
            set {
                remark = value;
            }
        }

        public string TouchProgramId {
            get {
                return touchProgramId;
            }
            set {
                touchProgramId = value;
            }
        }

        public int TouchTimeout {
            get {
                return touchTimeout;
            }
            set {
                touchTimeout = value;
            }
        }

        /// <summary>
        /// Returns a deep copy with ElementId and every item's ItemId set to null, or null on any
        /// failure, so callers must check the result. For example, cloning an element with id E1
        /// and two items yields a copy whose element id and both item ids are null, while the
        /// source keeps E1 and its item ids.
        /// </summary>
        public object Clone() {
            try {
                MemoryStream memoryStream = new MemoryStream();
                BinaryFormatter binaryFormatterSave = new BinaryFormatter();
                // Serializing writes the whole object graph, including the item list and each
                // ItemModel, into the stream.
                binaryFormatterSave.Serialize(memoryStream, this);

                // Serialize leaves the position at the end of the stream. Without this rewind,
                // Deserialize would find no data and throw, and Clone would return null.
                memoryStream.Seek(0, SeekOrigin.Begin);
                object newobj = binaryFormatterSave.Deserialize(memoryStream);

                memoryStream.Close();

                ElementModel em = (ElementModel)newobj;
                // Deserialization creates new item objects, so clearing their ids leaves the
                // source's items untouched. The loop uses the field directly, so a null list
                // throws here and ends up in the catch.
                foreach(ItemModel model in em.itemList) {
                    model.ItemId = null;
                }
                em.ElementId = null;

                return em;
            } catch {
                return null;
            }
        }
    }
}
