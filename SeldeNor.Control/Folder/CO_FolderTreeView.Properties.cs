/*
 * Gives drag-over feedback for a folder tree and exposes its selection and display settings. While
 * dragging, the fields dropTargetNode and draggedObject carry state from one DragOver event to the
 * next. The hovered node is highlighted in blue. The drop effect comes from the node's
 * FolderProperty tag and the dragged element type.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Telerik.WinControls.UI;
using Telerik.WinControls;

using SeldeNor.Utility;
using SeldeNor.OperateProxy;
using SeldeNor.Entity.FolderAndDocument;

namespace SeldeNor.Control.Folder
{
  public partial class CO_FolderTreeView : SeldeNor.Control.Pane.BasePane
  {
    private void CO_FolderTreeView_DragOver(object sender, DragEventArgs e)
    {
      try
      {
        // Clears the highlight left on the node hovered during the previous event, so only one
        // node stays blue.
        if (dropTargetNode != null && dropTargetNode.BackColor == Color.Blue)
        {
          dropTargetNode.BackColor = Color.White;
        }

        Point tmpP = new Point(0, 0);
        tmpP.X = e.X;
        tmpP.Y = e.Y;
        // DragEventArgs gives screen coordinates, so they must be converted before looking up a
        // tree node.
        tmpP = trvFolders.PointToClient(tmpP);
        dropTargetNode = trvFolders.GetNodeAt(tmpP);

        if (dropTargetNode == null)
        {
          e.Effect = DragDropEffects.None;
          return;
        }

        dropTargetNode.BackColor = Color.Blue;

        FolderProperty folderProperty = (FolderProperty)dropTargetNode.Tag;
        if (folderProperty == null)
        {
          e.Effect = DragDropEffects.None;
          return;
        }

        // draggedObject is reused from an earlier event. A dragged folder is always refused, and a
        // Source over a Folder moves. Any other case falls through and parses the text payload
        // again.
        if (draggedObject != null)
        {
          if (draggedObject.ObjectType == enmObjectType.Folder
            || (folderProperty.ObjectType == enmObjectType.FileDocument && draggedObject.ObjectType == enmObjectType.FileDocument))
          {
            e.Effect = DragDropEffects.None;
            return;
          }

          if (folderProperty.ObjectType == enmObjectType.Folder && draggedObject.ObjectType == enmObjectType.Source)
          {
            e.Effect = DragDropEffects.Move;
            return;
          }
        }

        if (!e.Data.GetDataPresent(DataFormats.Text))
        {
          e.Effect = DragDropEffects.None;
          return;
        }

        string data = (string)(e.Data.GetData(DataFormats.Text, false));
        if (data == null)
        {
          e.Effect = DragDropEffects.None;
          return;
        }

        // Replaces the cached element with one built from the dragged text.
        draggedObject = GeneralFunction.ElementObjectFactory(data);

        // A KeyState of 9 means the left mouse button plus Ctrl. That allows a copy even onto a
        // FileDocument node, which is otherwise refused.
        if (e.KeyState == 9 || folderProperty.ObjectType != enmObjectType.FileDocument)
        {
          e.Effect = DragDropEffects.Copy;
        }
        else
        {
          e.Effect = DragDropEffects.None;
        }
      }
      catch (Exception)
      {
      }
    }

    public FolderProperty SelectedFolder
    {
      get
      {
        FolderProperty tmpFolderProperty = null;

        // Returns null when no node is selected.
        if (trvFolders.SelectedNode != null)
        {
          tmpFolderProperty = (FolderProperty)trvFolders.SelectedNode.Tag;
        }

        return tmpFolderProperty;
      }

      set
      {
        if (value == null)
        {
          trvFolders.SelectedNode = null;
        }
        else
        {
          // If FindNode returns null, the selection is cleared rather than left unchanged.
          TreeNode tmpTreeNode = FindNode(value, false);
          trvFolders.SelectedNode = tmpTreeNode;

          if (tmpTreeNode != null)
          {
            tmpTreeNode.Expand();
            tmpTreeNode.EnsureVisible();
          }
        }
      }
    }

    public TreeNode SelectedFolderNode
    {
      get
      {
        return trvFolders.SelectedNode;
      }
    }

    public bool ShowFolderDocument
    {
      get
      {
        return showFolderDocument;
      }
      set
      {
        // Only stores the flag; nothing here refreshes the tree.
        showFolderDocument = value;
      }
    }
    
    public bool ShowOperateMenu
    {
      get
      {
        // The menu counts as shown exactly when cMnuFolders (or any menu) is attached to the tree.
        return trvFolders.ContextMenuStrip != null;
      }
      set
      {
        if (value)
        {
          trvFolders.ContextMenuStrip = cMnuFolders;
        }
        else
        {
          trvFolders.ContextMenuStrip = null;
        }
      }
    }
  }
}
