/*
 * Keeps a lazily created list of SearchViewField entries for a search view identified through
 * BaseObject's sID and sName. AddSearchViewField and RemoveSearchViewField change the list and
 * mark the object modified through modifyType; the name indexer and SearchViewFieldsCount treat a
 * list that was never created as empty.
 */
using System.Collections.Generic;

namespace SeldeNor.Entity.Template
{
    public class SearchViewIndexTemplate: BaseObject
    {
        // 成员定义
        List<SeldeNor.Entity.Template.SearchViewField> _SearchViewFields;

        // 构造函数
        public SearchViewIndexTemplate(string id)
        {
            this.sID = id;
        }

        public SearchViewIndexTemplate(string id, string name)
        {
            this.sID = id;
            this.sName = name;
        }

        #region 属性方法
        public bool AddSearchViewField(SeldeNor.Entity.Template.SearchViewField searchViewField)
        {
            // The list is only created on the first add, with capacity 100, so AllSearchViewField
            // returns null before any field is added.
            if (_SearchViewFields == null)
                _SearchViewFields = new List<SearchViewField>(100);

            bool isAdded = false;

            // No duplicate check is made, so one field, or two fields with the same name, can be
            // added twice; the indexer then returns the first.
            _SearchViewFields.Add(searchViewField);

            isAdded = true;

            if (isAdded)
                this.modifyType = enmObjectModifyType.eModify;

            return isAdded;
        }

        public bool RemoveSearchViewField(SeldeNor.Entity.Template.SearchViewField searchViewField)
        {
            bool isDeleted = false;

            if (_SearchViewFields == null)
                return isDeleted;

            isDeleted = _SearchViewFields.Remove(searchViewField);

            // The object is marked modified even when Remove finds nothing and returns false,
            // unless the list was never created.
            this.modifyType = enmObjectModifyType.eModify;

            return isDeleted;
        }
        #endregion

        #region 成员属性
        /// <summary>
        /// Returns the list itself, so changes made through it do not update modifyType.
        /// </summary>
        public List<SeldeNor.Entity.Template.SearchViewField> AllSearchViewField
        {
            get
            {
                return this._SearchViewFields;
            }
        }

        public SeldeNor.Entity.Template.SearchViewField this[string sFieldName]
        {
            get
            {
                if (_SearchViewFields == null)
                    return null;

                foreach (SeldeNor.Entity.Template.SearchViewField obj in _SearchViewFields)
                {
                    // Names match by case-sensitive ordinal string equality, and the first match
                    // in insertion order wins.
                    if (obj.FieldName == sFieldName)
                        return obj;
                }

                return null;
            }
        }


        public int SearchViewFieldsCount
        {
            get
            {
                int iCount = 0;

                if (this._SearchViewFields != null)
                {
                    iCount = this._SearchViewFields.Count;
                }

                return iCount;
            }
        }
        #endregion
    }
}
