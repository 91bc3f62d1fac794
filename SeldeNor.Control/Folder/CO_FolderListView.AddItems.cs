/*
 * Fills the lsvFolders list view of CO_FolderListView with rows for the children of a
 * FolderProperty, and builds its columns from an index template. AddFolders and AddTemplaceFolders
 * both walk the children by position. Each sets aside any child whose ID matches a Language string
 * as a parent entry, and adds that entry as the last row, with image index 4. AddFolders fills
 * subitems by matching column names, while AddTemplaceFolders appends template values by field
 * position, so its rows only line up with a column layout like the one LoadColumns builds.
 * Failures are logged and shown in an error message box instead of being rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Entity.Template;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder
{
    public partial class CO_FolderListView : SeldeNor.Control.Pane.BasePane
    {
        /// <summary>
        /// Appends rows to lsvFolders.Items without clearing it, so any earlier rows stay in place.
        /// </summary>
        private void AddFolders(FolderProperty subFolders)
        {
            bool isVisibleParentFolder;
            FolderProperty parentFolder = null;
            int iSubFolder = 0, iType = 0;
            ListViewItem itemSubFolder;
            bool isFolder;

            try
            {
                // True whenever there is at least one child, and parentFolder can only be set
                // inside the loop, so in practice the parent row depends on parentFolder alone.
                isVisibleParentFolder = subFolders.SubFoldersCount > 0;

                for (iSubFolder = 0; iSubFolder < subFolders.SubFoldersCount; iSubFolder++)
                {
                    isFolder = subFolders[iSubFolder].ObjectType == enmObjectType.Folder;
                    // Image index 0 for folders and 2 for every other object type, documents
                    // included.
                    iType = (isFolder ? 0 : 2);

                    // A child whose ID equals this Language string gets no row of its own; if
                    // several children match, the last one is the one kept.
                    if (subFolders[iSubFolder].ID == Language.Cmile_96_E65BC236DD<string>(3518453397u))
                    {
                        parentFolder = subFolders[iSubFolder];
                        continue;
                    }

                    itemSubFolder = new ListViewItem(subFolders[iSubFolder].Name, iType);
                    itemSubFolder.Tag = subFolders[iSubFolder];
                    itemSubFolder.ForeColor = subFolders[iSubFolder].Color;
                    // Lists the child's template fields, or is empty when the child has no
                    // IndexTemplate.
                    itemSubFolder.ToolTipText = GetToolTipTemplate(subFolders[iSubFolder].IndexTemplate);

                    // Subitems are added in column order. A column whose upper-cased name equals
                    // one of the three Language strings adds one subitem, and any other column
                    // adds nothing.
                    foreach (ColumnHeader header in this.lsvFolders.Columns)
                    {
                        string HeaderName = header.Name.ToUpper();
                        if (HeaderName == Language.Cmile_96_83AAD33E1D<string>(4248357705u))                       
                        {
                            itemSubFolder.SubItems.Add(subFolders[iSubFolder].Description);
                            continue;
                        }
                        else if (HeaderName == Language.Cmile_96_E65BC236DD<string>(3142607844u))
                        {
                            itemSubFolder.SubItems.Add(subFolders[iSubFolder].CreateDate.ToString(GeneralSettings.DateFormat));
                            continue;
                        }
                        else if (HeaderName == Language.Cmile_96_E65BC236DD<string>(4038904863u))
                        {
                            // Only Folder and Document add a type text, so any other object type
                            // leaves this column without a subitem.
                            enmObjectType objectType = subFolders[iSubFolder].ObjectType;

                            if (objectType == enmObjectType.Folder)
                            {
                                itemSubFolder.SubItems.Add(Language.Cmile_96_E2F0622090<string>(742294915u));
                            }
                            else if (objectType == enmObjectType.Document)
                            {
                                itemSubFolder.SubItems.Add(Language.Cmile_96_83AAD33E1D<string>(3197385181u));
                            }
                        }
                    }
                    lsvFolders.Items.Add(itemSubFolder);
                }

                // Added after all children, so the parent entry is always the last row.
                if (isVisibleParentFolder && parentFolder != null)
                {
                    ListViewItem itemParentFolder = new ListViewItem(parentFolder.Name, 4);
                    // The parent row gets an empty subitem and then two fixed Language strings,
                    // whatever the column names are.
                    itemParentFolder.SubItems.Add("");
                    itemParentFolder.SubItems.Add(Language.Cmile_96_C8DD2DF4E0<string>(293119870u));
                    itemParentFolder.SubItems.Add(Language.Cmile_96_E65BC236DD<string>(1686195437u));
                    itemParentFolder.Tag = parentFolder;
                    itemParentFolder.ToolTipText = Language.Cmile_96_05D28C916D<string>(3150120967u);

                    lsvFolders.Items.Add(itemParentFolder);
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog(Language.Cmile_96_83AAD33E1D<string>(3989491421u), Language.Cmile_96_83AAD33E1D<string>(2636188845u), Language.Cmile_96_83AAD33E1D<string>(1727888456u), ex.Message);
                MessageBox.Show(Language.Cmile_96_C8DD2DF4E0<string>(2382192172u) + ex.Message, Language.Cmile_96_05D28C916D<string>(955910961u), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Follows the same walk as AddFolders, but each row's subitems are the child's
        /// IndexTemplate values in field order, not values picked by column name.
        /// </summary>
        private void AddTemplaceFolders(FolderProperty templaceFolders)
        {
            bool isVisiblePaarentFolder;
            FolderProperty parentFolder = null;
            int iTemplateFolder = 0;
            int iType = 0;
            ListViewItem itemTemplaceFolder;
            bool isFolder;
            bool isExistTemplate;
            int iFieldTemplate;
            try
            {
                isVisiblePaarentFolder = templaceFolders.SubFoldersCount > 0;

                for (iTemplateFolder = 0; iTemplateFolder < templaceFolders.SubFoldersCount; iTemplateFolder++)
                {
                    // ObjectType is read through an ElementObject cast here.
                    isFolder = ((ElementObject)templaceFolders[iTemplateFolder]).ObjectType == enmObjectType.Folder;
                    iType = (isFolder ? 0 : 2);

                    if (templaceFolders[iTemplateFolder].ID == Language.Cmile_96_E2F0622090<string>(2606676260u))
                    {
                        parentFolder = templaceFolders[iTemplateFolder];

                        continue;
                    }

                    itemTemplaceFolder = new ListViewItem(templaceFolders[iTemplateFolder].Name, iType);
                    itemTemplaceFolder.Tag = templaceFolders[iTemplateFolder];
                    itemTemplaceFolder.ForeColor = templaceFolders[iTemplateFolder].Color;

                    // A child with no template gets a row with its name only, because the while
                    // condition stops before any field is read.
                    isExistTemplate = templaceFolders[iTemplateFolder].IndexTemplate != null;

                    iFieldTemplate = 0;
                    // For example, a template with 3 fields adds 3 subitems, which fall into
                    // columns 2 to 4 when LoadColumns has built one name column followed by the
                    // field columns.
                    while (isExistTemplate && (iFieldTemplate < templaceFolders[iTemplateFolder].IndexTemplate.FieldsCount))
                    {
                        itemTemplaceFolder.SubItems.Add(templaceFolders[iTemplateFolder].IndexTemplate[iFieldTemplate].Value.ToString());
                        iFieldTemplate++;
                    }

                    lsvFolders.Items.Add(itemTemplaceFolder);
                }

                if (isVisiblePaarentFolder && parentFolder != null)
                {
                    // Unlike in AddFolders, this parent row gets no subitems, only the name, a tag
                    // and a tooltip.
                    ListViewItem itemParentFolder = new ListViewItem(parentFolder.Name, 4);
                    itemParentFolder.Tag = parentFolder;
                    itemParentFolder.ToolTipText = Language.Cmile_96_E2F0622090<string>(724320248u);

                    lsvFolders.Items.Add(itemParentFolder);
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog(Language.Cmile_96_C8DD2DF4E0<string>(4061145689u), Language.Cmile_96_E65BC236DD<string>(2322828714u), Language.Cmile_96_E65BC236DD<string>(4263400611u), ex.Message);
                MessageBox.Show(Language.Cmile_96_C8DD2DF4E0<string>(42113231u) + ex.Message, Language.Cmile_96_05D28C916D<string>(955910961u), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// For each field it joins the name, a Language separator, the value and a second Language
        /// string. Two fields therefore give two such pieces in field order, and a null template or
        /// zero fields gives an empty string.
        /// </summary>
        private string GetToolTipTemplate(IndexTemplate indexTemplate)
        {
            int iElement;
            string toolTip = "";

            if (indexTemplate != null)
            {
                for (iElement = 0; iElement < indexTemplate.FieldsCount; iElement++)
                {
                    toolTip = toolTip + indexTemplate[iElement].Name + Language.Cmile_96_83AAD33E1D<string>(1192430909u) + indexTemplate[iElement].Value + Language.Cmile_96_C8DD2DF4E0<string>(4080286803u);
                }
            }

            return toolTip;
        }
        /// <summary>
        /// Looks up the template by name through IndexTemplateProxy. A null result leaves the
        /// current columns untouched.
        /// </summary>
        private void LoadColumns(string nameIndexTemplate)
        {
            int iIndexField;

            try
            {
                IndexTemplate indexTemplate = IndexTemplateProxy.GetIndexTemplate(nameIndexTemplate);

                if (indexTemplate != null)
                {
                    // All existing columns are replaced: a first column 150 wide titled from
                    // Language, then one column 160 wide per template field, so 3 fields give 4
                    // columns.
                    lsvFolders.Columns.Clear();
                    lsvFolders.Columns.Add(Language.Cmile_96_E65BC236DD<string>(3283517259u), 150);

                    int countFieleds = indexTemplate.FieldsCount;

                    for (iIndexField = 0; iIndexField < countFieleds; iIndexField++)
				    {
                        lsvFolders.Columns.Add(indexTemplate[iIndexField].Name, 160);
				    }
                }

            }
            catch (Exception ex)
            {
                // Here the message box is shown before the error is logged, the reverse of the
                // order used by the other two methods.
                MessageBox.Show(Language.Cmile_96_83AAD33E1D<string>(3334261097u) + ex.Message, Language.Cmile_96_83AAD33E1D<string>(1378852330u), MessageBoxButtons.OK, MessageBoxIcon.Error);

                Log.AddErrorLog(Language.Cmile_96_05D28C916D<string>(3277110694u), Language.Cmile_96_C8DD2DF4E0<string>(3603583849u), Language.Cmile_96_05D28C916D<string>(3865699826u), ex.Message);
            }
        }
    }
}
