using System;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using SeldeNor.Entity.Template;
using SeldeNor.Entity;
using SeldeNor.Control.Pane;
using SeldeNor.Utility;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Template;

namespace SeldeNor.Control.Doc
{
    public partial class CO_FolderDocListView : BasePane
    {
        private void method_2()
        {
            IndexTemplate localTemplate = IndexTemplateProxy.GetIndexTemplate(this.string_0);
            bool bool_0 = localTemplate != null ? true : false;

            this.lsvDocument.Columns.Clear();

            this.lsvDocument.Columns.Add("名称", 200);

            if (bool_0)
            {
                int priv = localTemplate.FieldsCount;
                bool bool_1 = 0 < priv ? true : false;
                int i = 0;
                for (; bool_1; )
                {
                    this.lsvDocument.Columns.Add(localTemplate[i].Name, 150);

                    i++;
                    bool_1 = i < priv ? true : false;
                }
            }
        }



        private void method_19()
        {
            try
            {
                /// 设置索引模板提示框
                this.GroupBoxFolderIndexTmpName.Text = "索引模板";

                int gitFilter1Column = System.Convert.ToInt16(this.tabMain.Width / 6.2);

                this.lsvIndex1.Items.Clear();
                this.lsvIndex1.Columns.Clear();
                this.lsvIndex2.Items.Clear();
                this.lsvIndex2.Columns.Clear();

                /// 获取索引模板
                SelectedDocument.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(SelectedDocument.ID);
                bool bool_0 = SelectedDocument.IndexTemplate != null ? true : false;
                /// 有索引模板
                if (bool_0 == true)
                {
                    /// 设置索引模板提示框
                    this.GroupBoxFolderIndexTmpName.Text = "索引模板：" + SelectedDocument.IndexTemplate.Name;

                    /// 设置索引框头
                    int priv = SelectedDocument.IndexTemplate.FieldsCount;
                    for (int i = 0; i < priv; i++)
                    {
                        if (i < 6)
                        {
                            this.lsvIndex1.Columns.Add(SelectedDocument.IndexTemplate[i].Name, gitFilter1Column);
                        }
                        else
                        {
                            this.lsvIndex2.Columns.Add(SelectedDocument.IndexTemplate[i].Name, gitFilter1Column);
                        }
                    }

                    /// 填充索引框的具体内容
                    ListViewItem listViewItem = new ListViewItem(SelectedDocument.IndexTemplate[0].Value.ToString());
                    for (int i = 1; i < SelectedDocument.IndexTemplate.FieldsCount && i < 6; i++)
                    {
                        listViewItem.SubItems.Add(SelectedDocument.IndexTemplate[i].Value.ToString());
                    }
                    this.lsvIndex1.Items.Add(listViewItem);

                    bool bool_1 = SelectedDocument.IndexTemplate.FieldsCount > 5;
                    if (bool_1)
                    {
                        ListViewItem listViewItem2 = new ListViewItem(SelectedDocument.IndexTemplate[6].Value.ToString());
                        for (int i = 7; i < SelectedDocument.IndexTemplate.FieldsCount; i++)
                        {
                            listViewItem2.SubItems.Add(SelectedDocument.IndexTemplate[i].Value.ToString());
                        }
                        this.lsvIndex2.Items.Add(listViewItem2);
                    }
                }
            }
            catch (Exception ex)
            {
                SeldeNor.Utility.Log.AddErrorLog("DIS", "CO_FolderDocListView", "Tree_AfterSelect", ex.Message);
            }
        }

        private void method_20()
        {
            switch (this.SelectedDocument.DocumentType.ToLower())
            {
                case "word":
                case "image":
                case "img":
                case "jpeg":
                case "jpg":
                case "gif":
                case "bmp":
                case "png":
                case "tif":
                case "tiff":
                    {
                        /// 设置简要说明
                        this.txtAbstract.Text = DocumentProxy.GetFullTextAbstract(this.SelectedDocument);
                        break;
                    }
                default:
                    {
                        this.txtAbstract.Text = "";
                        break;
                    }
            }
        }



        private void method_21(FolderProperty folderProperty_0)
        {
            try
            {
                /// 获取索引模板
                folderProperty_0.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(folderProperty_0.ID);
                /// 设置索引模板提示框
                this.groupBoxIndexTmpName.Text = "索引模板";


                int gitFilter1Column = System.Convert.ToInt16(this.tabMain.Width / 6.2);

                this.lsvFolderIndex1.Items.Clear();
                this.lsvFolderIndex1.Columns.Clear();
                this.lsvFolderIndex2.Items.Clear();
                this.lsvFolderIndex2.Columns.Clear();

                bool bool_0 = folderProperty_0.IndexTemplate != null ? true : false;
                /// 有索引
                if (bool_0)
                {
                    /// 设置索引模板提示框
                    this.groupBoxIndexTmpName.Text = "索引模板：" + folderProperty_0.IndexTemplate.Name;

                    /// 设置索引框头
                    int priv = folderProperty_0.IndexTemplate.FieldsCount;
                    int i = 0;
                    for (; i < priv; )
                    {
                        if (i < 6)
                        {
                            this.lsvFolderIndex1.Columns.Add(folderProperty_0.IndexTemplate[i].Name, gitFilter1Column);
                        }
                        else
                        {
                            this.lsvFolderIndex2.Columns.Add(folderProperty_0.IndexTemplate[i].Name, gitFilter1Column);
                        }

                        i++;
                    }


                    /// 填充索引框的具体内容
                    ListViewItem listViewItem = new ListViewItem(folderProperty_0.IndexTemplate[0].Value.ToString());

                    int i2 = 1;
                    for (; i2 < folderProperty_0.IndexTemplate.FieldsCount && i2 < 6; )
                    {
                        listViewItem.SubItems.Add(folderProperty_0.IndexTemplate[i2].Value.ToString());


                        i2++;
                    }

                    this.lsvFolderIndex1.Items.Add(listViewItem);

                    bool bool_1 = folderProperty_0.IndexTemplate.FieldsCount >= 6 ? true : false;
                    if (bool_1)
                    {
                        /// 填充索引框的具体内容
                        ListViewItem listViewItem2 = new ListViewItem(folderProperty_0.IndexTemplate[6].Value.ToString());

                        i2 = 7;
                        for (; i2 < folderProperty_0.IndexTemplate.FieldsCount; )
                        {
                            listViewItem2.SubItems.Add(folderProperty_0.IndexTemplate[i2].Value.ToString());


                            i2++;
                        }

                        this.lsvFolderIndex2.Items.Add(listViewItem2);
                    }
                }
            }
            catch (Exception ex)
            {

                SeldeNor.Utility.Log.AddErrorLog("DIS", "CO_FolderDocListView", "Tree_AfterSelect", ex.Message);
            }
        }
    }
}
