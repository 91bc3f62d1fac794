/*
 * Holds the entries of a drop-down list field and its default entry, and turns them to and from
 * XML. Entries sit in an ArrayList of strings that AddItem, EtidItem and RemoveItem change by
 * value or position. DefaultSelectedItem accepts only a value already in the list. The XML
 * constructor reads the DefaultSelectedItem and ItemArray elements that ToXML writes, so a control
 * can be rebuilt from its own output.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SeldeNor.Entity.Template
{
    public class clsComboxListFieldCtrol : clsFieldCtrol
    {
        #region Vars
        /// <summary>
        /// 列表成员。
        /// </summary>
        System.Collections.ArrayList vItemList;

        /// <summary>
        /// 默认选择项。
        /// </summary>
        string defaultSelectedItem;

        /// <summary>
        /// 成员数量。
        /// </summary>
        public int Length
        {
            // Reports zero instead of failing when the list reference is null.
            get
            {
                int i;
                if (vItemList == null)
                    i = 0;
                else
                    i = vItemList.Count;
                return i;
            }
        }
        #endregion


        #region method
        /// <summary>
        /// 添加成员。
        /// </summary>
        public bool AddItem(string s)
        {
            bool r = false;
            // Duplicates are accepted, and true is returned whenever Add does not throw.
            vItemList.Add(s);
            r = true;
            return r;
        }
        /// <summary>
        /// 删除成员
        /// </summary>
        /// <param name="s">成员值。</param>
        /// <param name="ID">成员ID。</param>
        public bool RemoveItem(string s, int ID)
        {
            bool r = false;
            if (vItemList != null)
            {
                // The entry is removed only when the entry at position ID equals s, so a stale
                // index cannot delete a different entry. An ID outside the list throws instead of
                // returning false.
                r = (vItemList[ID].ToString() == s);
                if (r)
                    vItemList.RemoveAt(ID);
            }
            return r;
        }
        /// <summary>
        /// 是否存在。
        /// </summary>
        public bool IsExistItem(string s)
        {
            bool r;
            // ArrayList.IndexOf compares with Equals, so the match is exact and case-sensitive.
            r = (vItemList.IndexOf(s) != -1);
            return r;
        }
        /// <summary>
        /// 修改成员。
        /// </summary>
        public bool EtidItem(string s, int ID)
        {
            bool r = false;
            // Replaces the entry in place and leaves the stored default as it is. An ID outside
            // the list throws ArgumentOutOfRangeException.
            vItemList[ID] = s;
            r = true;
            return r;
        }

        public string this[int i]
        {
            get { return vItemList[i].ToString(); }
        }
        #endregion

        public string DefaultSelectedItem
        {
            #region Getter/Setter
            get { return defaultSelectedItem; }
            set
            {
                // Rejects any value not in the list, so items must be added before the default is
                // set.
                if (vItemList.IndexOf(value) >= 0)
                    defaultSelectedItem = value;
                else
                    throw new Exception("默认项必须存在于成员列表中。");
            }
            #endregion
        }

        #region constructor
        public clsComboxListFieldCtrol()
        {
            vItemList = new System.Collections.ArrayList();
        }

        public clsComboxListFieldCtrol(int i)
        {
            vItemList = new System.Collections.ArrayList(i);
        }

        public clsComboxListFieldCtrol(System.Xml.XmlNode xmlNode)
        {
            vItemList = new System.Collections.ArrayList();
            string InnerText;
            string NodeName;

            foreach (System.Xml.XmlNode xn in xmlNode.ChildNodes)
            {
                InnerText = xn.InnerText;
                // Names are compared in upper case, so any letter case matches, and unknown
                // children are skipped.
                NodeName = xn.Name.ToUpper();

                switch (NodeName)
                {
                    case "DEFAULTSELECTEDITEM":
                        // Assigned directly, without the setter's membership check, so the order
                        // of the two elements in the XML does not matter.
                        defaultSelectedItem = InnerText;
                        break;
                    case "ITEMARRAY":
                        foreach (System.Xml.XmlNode xni in xn.ChildNodes)
                        {
                            vItemList.Add(xni.InnerText);
                        }
                        break;

                }
            }
        }
        #endregion



        #region Interface
        public override clsFieldCtrol Clone()
        {
            clsComboxListFieldCtrol o_ComboxListFieldCtrol = new clsComboxListFieldCtrol();
            // The list itself is copied, so adding or removing entries on the clone leaves this
            // instance unchanged.
            o_ComboxListFieldCtrol.vItemList = (System.Collections.ArrayList)vItemList.Clone();
            o_ComboxListFieldCtrol.defaultSelectedItem = defaultSelectedItem;
            return o_ComboxListFieldCtrol;
        }

        public override string ToXML()
        {
            int i = 0;
            bool j;
            string s;
            StringBuilder sb = new StringBuilder(20);
            sb.Append("<FileCtrol>");
            sb.Append("<DefaultSelectedItem><![CDATA[");
            // Each "]]>" is split across two CDATA sections. For example, a]]>b becomes
            // <![CDATA[a]]]]><![CDATA[>b]]>, which a parser reads back as a]]>b. A null default is
            // written as an empty section.
            sb.Append((defaultSelectedItem ?? "").Replace("]]>", "]]]]><![CDATA[>"));
            sb.Append("]]></DefaultSelectedItem>");
            sb.Append("<ItemArray>");
            // Writes one Item element per entry in list order, and none for an empty list.
            j = i < vItemList.Count;
            while (j)
            {
                sb.Append("<Item><![CDATA[");
                sb.Append(vItemList[i].ToString().Replace("]]>", "]]]]><![CDATA[>"));
                sb.Append("]]></Item>");
                i = i + 1;
                j = i < vItemList.Count;
            }

            sb.Append("</ItemArray>");
            sb.Append("</FileCtrol>");
            s = sb.ToString();
            return s;
        }
        #endregion
    }
}
