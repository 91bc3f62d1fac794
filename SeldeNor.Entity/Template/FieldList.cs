/*
 * Keeps an ordered, growable list of Fields objects in an untyped ArrayList. Items are appended by
 * AddField, read by position or by ID string, replaced by ID, and removed by position or by
 * matching object. An ID of -10 selects removal by object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SeldeNor.Entity.Template
{
    /// <summary>
    /// 描述：表示FieldList类的一个实例。
    /// </summary>
    public class FieldList
    {
        private ArrayList fieldItems;

        #region 构造函数

        /// <summary>
        /// 描述：FieldList构造函数
        /// </summary>
        /// <param name="capacity">元素个数</param>
        public FieldList(int capacity)
        {
            // Capacity only presizes the list, which still grows past it. A negative value makes
            // the ArrayList constructor throw.
            fieldItems = new ArrayList(capacity);
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 描述：向元素组中添加一个元素
        /// </summary>
        /// <param name="field">要添加的Fields对象</param>
        public bool AddField(Fields field)
        {
            bool isFlag = false;
            if (fieldItems == null)
            {
                fieldItems = new ArrayList();
            }
            // Appends at the end with no duplicate or null check, so the same Fields can occur
            // more than once. The result is true whenever Add returns normally.
            fieldItems.Add(field);
            isFlag = true;
            return isFlag;
        }

        /// <summary>
        /// 描述：判断元素中是否存在执行元素
        /// </summary>
        /// <param name="field">Fields对象</param>
        public bool IsExistField(Fields field)
        {
            bool isFlag = false;
            if (fieldItems == null) return isFlag;
            // IndexOf compares with Equals, so the answer follows how Fields equality is defined,
            // not the ID string.
            if (fieldItems.IndexOf(field) == -1)
            {
                isFlag = false;
            }
            else
            {
                isFlag = true;
            }

            return isFlag;
        }

        /// <summary>
        /// 描述：从元素中移去指定索引或者ID的字段
        /// </summary>
        /// <param name="field">Fields对象</param>
        /// <param name="ID">元素号</param>
        public bool RemoveField(Fields field, int ID)
        {
            bool isFlag = false;
            if (fieldItems == null) return isFlag;
            // Any ID other than -10 is read first, so an ID outside the list throws
            // ArgumentOutOfRangeException. When the entry at ID matches, Remove deletes the first
            // equal entry, which may sit earlier: for [A, B, A], RemoveField(A, 2) leaves [B, A].
            if (ID != -10 && ((Fields)fieldItems[ID]) == field)
            {
                fieldItems.Remove(field);
            }
            else
            {
                if (ID != -10)
                {
                    // A mismatch at ID still removes whatever entry is at ID.
                    fieldItems.RemoveAt(ID);
                }
                else
                {
                    fieldItems.Remove(field);
                }
            }

            // True is returned even when Remove found nothing to delete.
            isFlag = true;
            return isFlag;
        }

        /// <summary>
        /// 描述：根据Fields的位置，返回Fields
        /// </summary>
        /// <param name="index">Fields的位置</param>
        public Fields this[int index]
        {
            get
            {
                Fields fields = (Fields)fieldItems[index];
                return fields;
            }
        }

        /// <summary>
        /// 描述：根据Fields的ID，返回Fields
        /// </summary>
        /// <param name="id">Fields的ID</param>
        public Fields this[string id]
        {
            get
            {
                Fields fields = null;
                // Linear scan that returns the first item whose ID equals the string, or null when
                // none match.
                foreach (Fields item in fieldItems)
                {
                    if (item.ID == id)
                    {
                        fields = item;
                        return fields;
                    }
                }

                return fields;
            }
            set
            {
                try
                {
                    // Finds the current holder of the ID through the getter and overwrites it in
                    // place. With no match, nothing is added.
                    int int_Length = fieldItems.IndexOf(this[id]);
                    if (int_Length >= 0)
                    {
                        fieldItems[int_Length] = value;
                    }
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
            }
        }

        /// <summary>
        /// 描述：返回元素中字段的数量
        /// </summary>
        public int Length
        {
            get
            {
                int int_Length = 0;
                if (fieldItems != null)
                {
                    int_Length = fieldItems.Count;
                }

                return int_Length;
            }
        }

        #endregion
    }
}
