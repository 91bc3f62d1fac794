/*
 * Keeps the option list and the preselected options of a multiple-choice field, and turns them to
 * and from an XML fragment. The XmlNode constructor reads the same element names that ToXML
 * writes, so a saved control can be rebuilt. Only the DefaultSelectedItems setter checks the
 * default against the list. Items must therefore be added before a default that names them is set.
 * Clone copies both into a new instance.
 */
using System;
using System.Text;
using System.Xml;
using System.Security;

namespace SeldeNor.Entity.Template
{
  /// <summary>
  /// 複選欄位控制項。
  /// </summary>
  public class clsCheckFieldCtrol : clsFieldCtrol
  {
    #region 成員資料
    /// <summary>
    /// 選項項目集合。
    /// </summary>
    private System.Collections.ArrayList items;
    /// <summary>
    /// 預設選取項目。
    /// </summary>
    private string defaultSelectedItems=null;
    #endregion

    #region 建構物件
    /// <summary>
    /// 建構物件。
    /// </summary>
    public clsCheckFieldCtrol()
    {
            items = new System.Collections.ArrayList();
    }
    /// <summary>
    /// 建構物件。
    /// </summary>
    /// <param name="capacity">初始化項目個數。</param>
    public clsCheckFieldCtrol(int capacity)
    {
            items = new System.Collections.ArrayList(capacity);
    }
    /// <summary>
    /// 建構物件。
    /// </summary>
    /// <param name="node">爲控制項的XML描述片段。</param>
    public clsCheckFieldCtrol(XmlNode node)
    {
      items = new System.Collections.ArrayList();

      // Child element names are upper-cased before matching, so any letter case is accepted; other
      // children are ignored, and a missing element leaves the default null or the list empty.
      foreach (XmlNode xmlNode in node.ChildNodes)
      {
                string text = xmlNode.InnerText;
                string name = xmlNode.Name.ToUpper();

        switch (name)
                {
          case "DEFAULTSELECTEDITEMS":
                        // Assigned to the field directly, not through the setter, so a loaded
                        // default is not checked against items and element order does not matter.
                        defaultSelectedItems = text;
                        break;

                    case "ITEMS":
                        // Every child of Items becomes an option in document order, whatever its
                        // element name, using its text content.
                        foreach (XmlNode xn in xmlNode.ChildNodes)
                        {
                            items.Add(xn.InnerText);
                        }

                        break;
        }
      }
    }
    #endregion

    #region 功能函數
        /// <summary>
        /// 新增項目。
        /// </summary>
        /// <param name="item">項目名稱。</param>
        public bool AddItem(string item)
        {
            bool task = false;
            items.Add(item);
            task = true;
            return task;
        }
        /// <summary>
        /// 編輯指定索引的項目名稱。
        /// </summary>
        /// <param name="item">項目名稱。</param>
        /// <param name="ID">項目索引。</param>
        public bool EtidItem(string item, int ID)
        {
            bool task = false;
            // ID must be 0 to Count-1 or ArrayList throws ArgumentOutOfRangeException; the default
            // selection is not updated to follow the renamed item.
            items[ID] = item;
            task = true;
            return task;
        }

    public override clsFieldCtrol Clone()
    {
      clsFieldCtrol clsFieldCtrol = null;
      clsCheckFieldCtrol control = new clsCheckFieldCtrol();
      control.defaultSelectedItems = this.defaultSelectedItems;
      // A shallow copy, but the list holds strings, so changing the clone's list leaves this one
      // unchanged.
      control.items = (System.Collections.ArrayList)this.items.Clone();
      clsFieldCtrol = control;
      return clsFieldCtrol;
    }

        /// <summary>
        /// 判斷指定的項目是否存在。
        /// </summary>
        /// <param name="item">項目名稱。</param>
        public bool IsExistItem(string item)
        {
            bool IsExistItem = false;
            IsExistItem = !(this.items.IndexOf(item) == -1);

            return IsExistItem;
        }

    /// <summary>
    /// 刪除指定資料。
    /// </summary>
    /// <param name="item">項目名稱。</param>
    /// <param name="ID">項目索引。</param>
    public bool RemoveItem(string item, int ID)
    {
      bool bOK=false;

      if (this.items != null)
      {
        // Index and name must both match: with items A, B, RemoveItem("B", 1) removes B and
        // returns true, while RemoveItem("B", 0) returns false; an out-of-range index throws.
        if (this.items[ID].ToString() == item)
        {
          this.items.RemoveAt(ID);
          bOK = true;
        }
      }

      return bOK;
    }
    #endregion

    #region 物件實作
    public override string ToXML()
    {
            int CountX = 0;
            StringBuilder strBuilderX = new StringBuilder(30);

            strBuilderX.Append("<Control Type='CheckFieldCtrol'>");

            strBuilderX.Append("<DefaultSelectedItems>");
            // SecurityElement.Escape replaces XML special characters; a null default gives null,
            // which Append ignores, leaving an empty element.
            strBuilderX.Append(SecurityElement.Escape(defaultSelectedItems));
            strBuilderX.Append("</DefaultSelectedItems>");

            strBuilderX.Append("<Items>");

            for (CountX = 0; CountX < items.Count; CountX++)
            {
                strBuilderX.Append("<Item>");
                strBuilderX.Append(SecurityElement.Escape(items[CountX].ToString()));
                strBuilderX.Append("</Item>");
            }

            strBuilderX.Append("</Items>");

            strBuilderX.Append("</Control>");
            return strBuilderX.ToString();

    }
    #endregion

    #region 物件屬性
        /// <summary>
        /// 獲取或設置預設選取項目。
        /// 替多個項目使用分號';'進行分隔
        /// </summary>
        public string DefaultSelectedItems
        {
            get
            {
                return defaultSelectedItems;
            }
            set
            {
                // An empty string skips validation and clears the default. Otherwise each
                // ';'-separated part must exactly equal an existing item: with items A and B,
                // "A;B" is accepted, "A;C" throws, and "A;" throws because its trailing empty part
                // is not an item.
                if (value != "")
                {
                    string[] value_Arry = value.Split(';');

                    for (int i = 0; i < value_Arry.Length; i++)
                    {
                        if (items.IndexOf(value_Arry[i]) == -1)
                        {
                            throw new System.Exception("不能指定未知項目爲預設選擇");
                        }
                    }
                }
              
                defaultSelectedItems = value;
            }
        }

    /// <summary>
    /// 獲取指定索引的項目名稱。
    /// </summary>
    /// <param name="index">項目索引。</param>
    public string this[int index]
    {
      get
      {
                return items[index].ToString();
      }
    }

    /// <summary>
    /// 獲取項目個數。
    /// </summary>
    public int Length
    {
      get
      {
        int length=0;

        if (items != null)
        {
          length = items.Count;
        }

        return length;
      }
    }
    #endregion
  }
}
