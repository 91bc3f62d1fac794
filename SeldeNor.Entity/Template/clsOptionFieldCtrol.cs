/*
 * Keeps the option list and the single preselected option of a choice field, and turns them to and
 * from an XML fragment. The XmlNode constructor reads the element names that ToXML writes, so a
 * saved control can be rebuilt. The DefaultSelectedItem setter only accepts a value already in the
 * list, so items must be added first. Clone copies both into a new instance.
 */
using System;
using System.Text;
using System.Xml;
using System.Security;

namespace SeldeNor.Entity.Template
{
  /// <summary>
  /// 選項欄位控制項。
  /// </summary>
  public class clsOptionFieldCtrol : clsFieldCtrol
  {
    #region 成員資料
    /// <summary>
    /// 選項項目集合。
    /// </summary>
    private System.Collections.ArrayList items = null;
    /// <summary>
    /// 預設選取項目。
    /// </summary>
    private string defaultSelectedItem = null;
    #endregion

    #region 建構物件
    /// <summary>
    /// 建構物件。
    /// </summary>
    public clsOptionFieldCtrol()
    {
            items = new System.Collections.ArrayList();
    }

    /// <summary>
    /// 建構物件。
    /// </summary>
    /// <param name="capacity">項目個數。</param>
    public clsOptionFieldCtrol(int capacity)
    {
            items = new System.Collections.ArrayList(capacity);
    }

    /// <summary>
    /// 建構物件。
    /// </summary>
    /// <param name="node">爲控制項的XML描述片段。</param>
    public clsOptionFieldCtrol(XmlNode node)
    {
      items = new System.Collections.ArrayList();

      // Element names are upper-cased before matching; other children are ignored, leaving the
      // default null or the list empty when absent.
      foreach (XmlNode xmlNode in node.ChildNodes)
      {
                string text = xmlNode.InnerText;
                string name = xmlNode.Name.ToUpper();

        switch (name)
                {
          case "DEFAULTSELECTEDITEM":
                        // Set on the field rather than through the property, so the loaded default
                        // is not checked against items and element order does not matter.
                        defaultSelectedItem = text;
                        break;

                    case "ITEMS":
                        // Each child of Items becomes an option in document order, whatever its
                        // element name.
                        foreach (XmlNode xn in xmlNode.ChildNodes)
                        {
                            this.items.Add(xn.InnerText);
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
        /// <param name="item">項目內容。</param>
        public bool AddItem(string item)
        {
            bool task = false;
            items.Add(item);
            task = true;
            return task;
        }

    /// <summary>
    /// 編輯指定索引的項目。
    /// </summary>
    /// <param name="item">項目內容。</param>
    /// <param name="ID">索引。</param>
    public bool EtidItem(string item, int ID)
    {
            bool task = false;
            // ID must be 0 to Count-1 or ArrayList throws ArgumentOutOfRangeException; the default
            // selection is not updated to follow the edited item.
            items[ID] = item;
            task = true;
      return task;
    }

    public override clsFieldCtrol Clone()
    {
      clsFieldCtrol clsFieldCtrol = null;
            clsOptionFieldCtrol control = new clsOptionFieldCtrol();
      // A shallow copy of a string list, so the clone's list can change without affecting this
      // one.
      control.items = (System.Collections.ArrayList)this.items.Clone();
      control.defaultSelectedItem = this.defaultSelectedItem;
      clsFieldCtrol = control;
      return clsFieldCtrol;
    }

        /// <summary>
        /// 判斷指定項目是否存在。
        /// </summary>
        /// <param name="item">要判斷的項目。</param>
        public bool IsExistItem(string item)
        {
            bool IsExistItem = false;
            // IndexOf compares with Equals, so the match is exact and case-sensitive.
            IsExistItem = !(items.IndexOf(item) == -1);
            return IsExistItem;
        }

    /// <summary>
    /// 刪除指定資料。
    /// </summary>
    /// <param name="item">要刪除的項目。</param>
    /// <param name="ID">要刪除項目的索引。</param>
    public bool RemoveItem(string item, int ID)
    {
      bool bOK=false;

      if (this.items != null)
      {
        // Index and name must both match: with items A, B, RemoveItem("A", 0) removes A and
        // returns true, RemoveItem("A", 1) returns false; an out-of-range index throws.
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

            strBuilderX.Append("<Control Type='OptionFieldCtrol'>");

            strBuilderX.Append("<DefaultSelectedItem>");
            // A null default makes Escape return null, which Append ignores, so the element is
            // written empty.
            strBuilderX.Append(SecurityElement.Escape(defaultSelectedItem));
            strBuilderX.Append("</DefaultSelectedItem>");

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
        /// </summary>
        public string DefaultSelectedItem
        {
            get
            {
                return defaultSelectedItem;
            }
            set
            {
                // Unlike the multiple-choice control, there is no empty-string exception: with
                // items A and B, "A" is accepted, while "C" or "" throws unless that exact string
                // is an item.
                if (items.IndexOf(value) == -1)
                {
                    throw new System.Exception("不能指定未知項目爲預設選項");
                }

                defaultSelectedItem = value;
            }
        }

    /// <summary>
    /// 獲取指定索引的項目內容。
    /// </summary>
    /// <param name="index">索引。</param>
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
        int Count=0;

        if (items != null)
        {
          Count = items.Count;
        }

        return Count;
      }
    }
    #endregion
  }
}
