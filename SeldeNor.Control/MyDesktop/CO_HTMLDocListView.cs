/*
 * Shows stored HTML document records in a ListView and lets the user add, open, delete and edit
 * them through a context menu, double-click and hover tooltips. FullSubListView clears the list
 * and refills it from HTMLDocumentProxy according to ListViewType: a details view with one column
 * per field, or a large-icon view showing only names. Each row's Tag holds its
 * HTMLDocumentProperty, which SelectedHTML, OpenHTML, ShowProperty, DeleteSelectedHtml and the
 * tooltip read back. A Click followed by MouseUp on the list decides which menu commands are
 * enabled and raises AfterSelect. Drag and mouse-up subscriptions on the control are forwarded to
 * the inner list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
using SeldeNor.Control.Doc;


namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// HTML文档 ListView 控件
    /// </summary>
    public partial class CO_HTMLDocListView : UserControl
    {
        /// <summary>
        /// 增加一个HTML文档 的事件委托
        /// </summary>
        public delegate void HTML_AddedItem();


        /// <summary>
        /// 在选择改变后的事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void HTML_AfterSelect(object sender, ElementEventArgs e);

        /// <summary>
        /// 是否鼠标点击下
        /// </summary>
        private bool _MouseUp = false;

        /// <summary>
        /// HTML文档列表类型
        /// </summary>
        private enmDocListView _ListViewType;


        #region 事件

        /// <summary>
        /// Backing delegate for AddedListItem. The fill methods raise it through DynamicInvoke with
        /// no arguments, once per fill in the large-icon view and once per added row in the details
        /// view.
        /// </summary>
        private event HTML_AddedItem eAddedListItem;
        /// <summary>
        /// 增加一个HTML文档到LISTVIEW控件上的事件
        /// </summary>
        public event HTML_AddedItem AddedListItem
        {
            add
            {
                eAddedListItem += value;
            }
            remove
            {
                eAddedListItem -= value;
            }
        }

        /// <summary>
        /// Backing delegate for AfterSelect, raised only from lsvDocument_MouseUp after the menu
        /// state has been set.
        /// </summary>
        private event HTML_AfterSelect eventAfterSelect;//声明一个事件
        /// <summary>
        /// 选择改变后的事件
        /// </summary>
        public event HTML_AfterSelect AfterSelect//在选择元素后执行的事件
        {
            add
            {
                eventAfterSelect += value;
            }	//增加一事件
            remove
            {
                eventAfterSelect -= value;
            }	//移去一事件
        }

        /// <summary>
        /// Occurs when a drag-and-drop operation is completed on the list.
        /// </summary>
        public new event DragEventHandler DragDrop
        {
            // Hides UserControl.DragDrop so that subscribers attach to the docked list, which
            // fills the control and receives the drops itself.
            add { this.lsvDocument.DragDrop += value; }
            remove { this.lsvDocument.DragDrop -= value; }
        }

        /// <summary>
        /// Occurs when an object is dragged into the control's
        ///  bounds..
        /// </summary>
        public new event DragEventHandler DragEnter
        {
            add { this.lsvDocument.DragEnter += value; }
            remove { this.lsvDocument.DragEnter -= value; }
        }

        /// <summary>
        /// Occurs when an object is dragged out of the control's bounds..
        /// </summary>
        public event EventHandler DragLeave
        {
            add { this.lsvDocument.DragLeave += value; }
            remove { this.lsvDocument.DragLeave -= value; }
        }

        /// <summary>
        /// Occurs when an object is dragged over the control's
        /// 	bounds..
        /// </summary>
        public new event DragEventHandler DragOver
        {
            add { this.lsvDocument.DragOver += value; }
            remove { this.lsvDocument.DragOver -= value; }
        }

        /// <summary>
        /// Occurs when the mouse button is released over the list.
        /// </summary>
        public new event MouseEventHandler MouseUp
        {
            // Forwards to the list's MouseUp. lsvDocument_MouseUp was attached in
            // InitializeComponent during construction, so it runs before handlers added here.
            add { this.lsvDocument.MouseUp += value; }
            remove { this.lsvDocument.MouseUp -= value; }
        }
        #endregion


       /// <summary>
       /// 构造函数
       /// </summary>
        public CO_HTMLDocListView()
        {
            // Creates the list, menu and image lists and wires their handlers; the list stays
            // empty until FullSubListView is called.
            this.InitializeComponent();
        }


        /// <summary>
        /// 设置HTML文档列表类型
        /// </summary>
        public enmDocListView ListViewType
        {
            // Only stored here; FullSubListView and UpdateSelectedItem read it, so a new value
            // shows after the next FullSubListView call.
            get { return this._ListViewType; }
            set { this._ListViewType = value; }
        }

        /// <summary>
        /// 获得选择的一个HTML文档
        /// </summary>
        public HTMLDocumentProperty SelectedHTML
        {
            get
            {
                // Only the first selected row counts, even when several are selected. The cast
                // relies on the fill methods putting an HTMLDocumentProperty in every Tag.
                if (this.lsvDocument.SelectedItems.Count > 0)
                    return (HTMLDocumentProperty)this.lsvDocument.SelectedItems[0].Tag;
                return null;
            }
        }

        /// <summary>
        /// 添加一个HTML文档
        /// </summary>
        public void AddHTML()
        {
            HTMLDocumentProperty newHTMLProperty = null;
            FRM_HTMLProperty frmProperty = null;
            try
            {
                // A null property and eNew open the property form in create mode; the form itself
                // is expected to save the new record.
                frmProperty = new  FRM_HTMLProperty(newHTMLProperty,  eShowElementCommonProperty.eNew);
                frmProperty.ShowDialog();
                if (!frmProperty.OperateSuccess)
                    return;

                // The whole list is reloaded from the proxy instead of inserting one row, so the
                // new document appears in the order the proxy returns.
                if (frmProperty.HasModify)
                    this.FullSubListView();
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("增加一个HTML文档", "CO_HTMLDocListView.AddHTML()", "增加一个HTML文档", ex.Message);
                MessageBox.Show("增加一个HTML文档出现意外: " + ex.Message, "增加一个HTML文档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on the early return after a cancelled dialog as well, so the form is
                // released on every exit path.
                frmProperty.Dispose();
            }
        }

        /// <summary>
        /// 删除选择的HTML
        /// </summary>
        public void DeleteSelectedHtml()
        {

            // Deletion needs at least one selected row; otherwise an information box is shown and
            // nothing is changed.
            if (this.lsvDocument.SelectedItems.Count <= 0 )
            {
                MessageBox.Show("没有选中一个文档文档！", "删除一个文档文档", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The prompt counts all selected rows, e.g. three selected rows ask about deleting 3
            // web documents.
            if (MessageBox.Show("您准备删除 " + this.lsvDocument.SelectedItems.Count + " 个网页文档吗 ?", "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            bool operateBool = false;
            // Each selected row is deleted by its own proxy call using the ID from its Tag. A
            // failed deletion shows a message and leaves that row, while the loop goes on with the
            // rest.
            foreach (ListViewItem li in this.lsvDocument.SelectedItems)
            {
                HTMLDocumentProperty selectHTMLProperty = (HTMLDocumentProperty)li.Tag;
                operateBool = HTMLDocumentProxy.DeleteHTMLDocument(selectHTMLProperty.ID);
                if (operateBool)
                    this.lsvDocument.Items.Remove(li);
                else
                    MessageBox.Show("删除失败！", "删除一个文档文档");
            }
        }

        /// <summary>
        /// 打开选择的HTML文档
        /// </summary>
        public void OpenHTML()
        {
            // The wait cursor is reset after the block rather than in a finally; exceptions from
            // starting the browser or counting the read are caught inside, so it is still
            // restored.
            this.Cursor = Cursors.WaitCursor;
            if (this.lsvDocument.SelectedItems.Count > 0)
            {
                HTMLDocumentProperty operateHTML = (HTMLDocumentProperty)this.lsvDocument.SelectedItems[0].Tag;
                if (operateHTML != null)
                {
                    try
                    {
                        // Launches Internet Explorer with the document's WWW value as its
                        // argument.
                        System.Diagnostics.Process.Start("iexplore.exe", operateHTML.WWW);
                        // Runs only when Process.Start returned without throwing, so a failed
                        // launch adds no read.
                        HTMLDocumentProxy.AddReadNums(operateHTML.ID);            //把打开的HTML文档读取次数增加1
                    }
                    catch (Exception ex)
                    {
                        Log.AddErrorLog("打开HTML文档", "CO_HTMLDocListView.OpenHTML()", "打开选择的HTML文档", ex.Message);
                        MessageBox.Show("HTML文档打开错误: " + ex.Message, "打开选择的HTML文档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 显示属性
        /// </summary>
        public void ShowProperty()
        {
            // SelectedHTML is read again below for the form, so both reads see the same first
            // selected row.
            if (this.SelectedHTML == null)
            {
                MessageBox.Show("抱歉，你没有选中一个文档文档！", "显示属性", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // eView opens the form on the existing record; the list is refreshed only from what
            // the form hands back.
            FRM_HTMLProperty frmProperty = new FRM_HTMLProperty(
                                        this.SelectedHTML, 
                                        eShowElementCommonProperty.eView);
            frmProperty.ShowDialog();
            // Only the first selected row is rewritten, from the form's property, when the form
            // reports a change and returns a non-null property.
            if (frmProperty.HasModify && frmProperty.HTMLProperty != null)
                this.UpdateSelectedItem(frmProperty.HTMLProperty);
            frmProperty.Dispose();
        }

        /// <summary>
        /// 根据当前列表类型,显示所有相关的HTML文档
        /// </summary>
        public void FullSubListView()
        {
            // The view mode is set before the rows are added, so the matching fill method builds
            // items for the right layout.
            enmDocListView enmType =  this._ListViewType;
             try
             {
                this.Cursor = Cursors.WaitCursor;
                // The list is cleared before the switch, so an unrecognised ListViewType leaves it
                // empty.
                this.lsvDocument.Items.Clear();
                switch (enmType)
                {
                  case enmDocListView.eAll:                                                         // 全部HTMLDocument ,以详细列表显示
                        this.lsvDocument.View = View.Details;
                        // The fill methods catch and report their own errors, so the catch below
                        // handles only failures of clearing or switching the view.
                        lsvDocument_Details();
                        break;
                  case enmDocListView.eGeneralIndex:                                                // 如果是 常用HTMLDocument ,以大图标显示
                        this.lsvDocument.View = View.LargeIcon;
                        lsvDocumente_LargeIcon();
                        break;
                 default:
                        return;
                }
             }
             catch (Exception ex)
             {
                 Log.AddErrorLog("获得HTML文档 信息列表", "CO_HTMLDocListView.FullSubListView()", "根据当前列表类型,显示所有相关的HTML文档", ex.Message);
                 MessageBox.Show("获得HTML文档 信息列表出错: " + ex.Message, "获得HTML文档 信息列表", MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
             finally
             {
                 this.Cursor = Cursors.Default;
             }
        }


        /// <summary>
        /// 取得HTML文档的相关信息,用于提示
        /// </summary>
        /// <returns></returns>
        private string GetToolTipText(SeldeNor.Entity.FolderAndDocument.HTMLDocumentProperty htmlProperty)
        {
            // Builds five lines of label and value separated by CRLF with no trailing newline. The
            // capacity of 100 is only a starting size and grows for longer values.
            StringBuilder stringBuilder = new StringBuilder(100);
            stringBuilder.Append("名称:");
            stringBuilder.Append(htmlProperty.Name);
            stringBuilder.Append("\r\n");
            stringBuilder.Append("登录帐号:");
            stringBuilder.Append(htmlProperty.LogonName);
            stringBuilder.Append("\r\n");
            stringBuilder.Append("登录密码:");
            stringBuilder.Append(htmlProperty.LogonPws);
            stringBuilder.Append("\r\n");
            stringBuilder.Append("网址:");
            stringBuilder.Append(htmlProperty.WWW);
            stringBuilder.Append("\r\n");
            stringBuilder.Append("说明:");
            stringBuilder.Append(htmlProperty.Description);
            string result = stringBuilder.ToString();
            return result;
        }

        /// <summary>
        /// 为 HTML网页文档 列表 修改一个记录后，根据类型记录明细，更新记录
        /// </summary>
        /// <param name="htmlProperty"></param>
        private void UpdateSelectedItem(SeldeNor.Entity.FolderAndDocument.HTMLDocumentProperty htmlProperty)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Sub-items are cleared and rebuilt rather than edited in place, so their order
                // always matches the five columns.
                this.lsvDocument.SelectedItems[0].SubItems.Clear();

                enmDocListView enmType = this._ListViewType;
                this.lsvDocument.SelectedItems[0].Text = htmlProperty.Name;
                // The Tag is replaced with the edited property so later opens, tooltips and
                // deletes use the new values.
                this.lsvDocument.SelectedItems[0].Tag = htmlProperty;

                // The large-icon view shows only the name, so no sub-items are added; the finally
                // still resets the cursor on this return.
                if (enmType == enmDocListView.eGeneralIndex)
                  return;
                // Added in the column order WWW, logon name, logon password, description, the same
                // order lsvDocument_Details uses.
                this.lsvDocument.SelectedItems[0].SubItems.Add(htmlProperty.WWW);
                this.lsvDocument.SelectedItems[0].SubItems.Add(htmlProperty.LogonName);
                this.lsvDocument.SelectedItems[0].SubItems.Add(htmlProperty.LogonPws);
                this.lsvDocument.SelectedItems[0].SubItems.Add(htmlProperty.Description);
                this.lsvDocument.Refresh();

            }
            catch (Exception ex)
            {
                Log.AddErrorLog("为列表修改一个记录", "CO_HTMLDocListView.method_3()", "为 HTML网页文档 列表 修改一个记录后，根据类型记录明细，更新记录", ex.Message);
                MessageBox.Show("修改文档的列表信息出错！" + ex.Message, "为 HTML网页文档 列表 修改一个记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        

         /// <summary>
         /// 全部列表
         /// </summary>
          private void lsvDocumente_LargeIcon()
         {
             try
             {
                 List<HTMLDocumentProperty> htmldocumentPropertys =  HTMLDocumentProxy.GetAllHTMLDocumentInfo();
                bool flag = htmldocumentPropertys != null;
                if (flag)
                {
                    // Raised once before any row is added, and also when the proxy returns an
                    // empty list; a null list raises nothing.
                    if (this.eAddedListItem != null)
                        this.eAddedListItem.DynamicInvoke(new object[0]);
                    for (int i = 0; i < htmldocumentPropertys.Count; i++)
                    {
                        // Image index 0 picks the HtmlDoc image, the only entry in imgLarge.
                        ListViewItem listviewitem = new ListViewItem(htmldocumentPropertys[i].Name, 0);
                        listviewitem.Tag = htmldocumentPropertys[i];
                        this.lsvDocument.Items.Add(listviewitem);
                        this.lsvDocument.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("获得HTML文档 信息列表", "CO_HTMLDocListView.lsvDocumente_LargeIcon()", "全部列表", ex.Message);
                 MessageBox.Show("获得HTML文档 信息列表出错!" + ex.Message, "获得HTML文档 信息列表", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }

        /// <summary>
         /// 全部列表
         /// </summary>
          private void lsvDocument_Details()
         {
             try
             {
                 // Both fill methods load the full document list; ListViewType changes only how it
                 // is shown, not which documents appear.
                 List<HTMLDocumentProperty> htmldocumentPropertys = HTMLDocumentProxy.GetAllHTMLDocumentInfo();
                bool flag = htmldocumentPropertys != null;

                if (flag)
                {
                    // Counter for alternate row shading. Starting at 0, row 0 moves it to 1 and
                    // stays white, row 1 finds 1, is shaded WhiteSmoke and resets it, so rows 1,
                    // 3, 5 are shaded.
                    int rowIndex = 0;
                    for (int i = 0; i < htmldocumentPropertys.Count; i++)
                    {
                        // The name becomes the first column and sub-items follow in column order:
                        // WWW, logon name, logon password, description.
                        ListViewItem listviewitem = new ListViewItem(htmldocumentPropertys[i].Name, 0);
                        listviewitem.SubItems.Add(htmldocumentPropertys[i].WWW);
                        listviewitem.SubItems.Add(htmldocumentPropertys[i].LogonName);
                        listviewitem.SubItems.Add(htmldocumentPropertys[i].LogonPws);
                        listviewitem.SubItems.Add(htmldocumentPropertys[i].Description);
                        listviewitem.Tag = htmldocumentPropertys[i];
                        if (rowIndex == 1)
                        {
                            listviewitem.BackColor = Color.WhiteSmoke;
                            rowIndex = 0;
                        }
                        else
                        {
                            rowIndex++;
                        }
                        this.lsvDocument.Items.Add(listviewitem);
                        this.lsvDocument.Refresh();
                        // Raised after each added row, so listeners see the event once per
                        // document, e.g. three times for three documents.
                        bool flag2 = this.eAddedListItem != null;
                        if (flag2)
                        {
                            this.eAddedListItem.DynamicInvoke(new object[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("获得HTML文档 信息列表", "CO_HTMLDocListView.lsvDocument_Details()", "全部列表", ex.Message);
                 MessageBox.Show("获得HTML文档 信息列表出错!" + ex.Message, "获得HTML文档 信息列表", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }

        #region "菜单事件处理"    

        /// <summary>
        /// 打开选择的HTML文档 菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuOpenHTML_Click(object sender, EventArgs e)
        {
            this.OpenHTML();
        }

        /// <summary>
        /// 增加HTML文档 菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuNewHTML_Click(object sender, EventArgs e)
        {
            this.AddHTML();
        }

        /// <summary>
        /// 删除选择的HTML文档 菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuDeleteHTML_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedHtml();
        }


        /// <summary>
        /// 显示属性 菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuHtmlPro_Click(object sender, EventArgs e)
        {
            this.ShowProperty();
        }


        /// <summary>
        /// 鼠标移上显示网页地址 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvDocument_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // The tooltip is built on each hover from the row's current Tag, so it reflects edits
            // made through ShowProperty.
            if (e.Item.Tag != null)
            {
                HTMLDocumentProperty selectHTMLProperty = (HTMLDocumentProperty)e.Item.Tag;
                e.Item.ToolTipText = this.GetToolTipText(selectHTMLProperty);
            }
        }


        /// <summary>
        /// 双击打开HTML 文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvDocument_DoubleClick(object sender, EventArgs e)
        {
            // Same path as the Open menu item: uses the first selected row, if any.
            this.OpenHTML();
        }

        /// <summary>
        /// 鼠标释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvDocument_MouseUp(object sender, MouseEventArgs e)
        {

            // The flag from lsvDocument_Click decides the menu state: true enables Open, Delete
            // and Properties and disables New; false does the opposite.
            this.SetMenuState(this._MouseUp);
            // Handlers receive SelectedHTML, which is null when no row is selected.
            if (this.eventAfterSelect != null)
                this.eventAfterSelect(sender, new ElementEventArgs((ElementObject)this.SelectedHTML));

            // Cleared after each mouse-up, so the next release enables the item commands only if
            // another Click was recorded before it.
            this._MouseUp = false;
        }

        private void lsvDocument_Click(object sender, EventArgs e)
        {
            // Only sets the flag; lsvDocument_MouseUp reads it and clears it again.
            this._MouseUp = true;
        }
        #endregion

        /// <summary>
        /// 根据参数，菜单作用情况
        /// </summary>
        /// <param name="enabled"></param>
        private void SetMenuState(bool enabled)
        {
            // Item commands follow the flag, while New gets the opposite state. It is made visible
            // on every call, but only its Enabled value changes with the flag.
            this.mnuOpenHTML.Enabled = enabled;
            this.mnuNewHTML.Enabled = !enabled;
            this.mnuNewHTML.Visible = true;
            this.mnuDeleteHTML.Enabled = enabled;
            this.mnuHtmlPro.Enabled = enabled;
        }
    }
}
