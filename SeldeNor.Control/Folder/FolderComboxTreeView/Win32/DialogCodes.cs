using System.Windows.Forms;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    public enum DialogCodes
    {
        DLGC_WANTARROWS = 0x0001,      /* Control wants arrow keys         */
        DLGC_WANTTAB = 0x0002,         /* Control wants tab keys           */
        DLGC_WANTALLKEYS = 0x0004,     /* Control wants all keys           */
        /// <summary>
        /// This equals DLGC_WANTALLKEYS (4), so converting 4 back to a name may give either.
        /// </summary>
        DLGC_WANTMESSAGE = 0x0004,     /* Pass message to control          */
        DLGC_HASSETSEL = 0x0008,       /* Understands EM_SETSEL message    */
        DLGC_DEFPUSHBUTTON = 0x0010,   /* Default pushbutton               */
        DLGC_UNDEFPUSHBUTTON = 0x0020, /* Non-default pushbutton           */
        DLGC_RADIOBUTTON = 0x0040,     /* Radio button                     */
        DLGC_WANTCHARS = 0x0080,       /* Want WM_CHAR messages            */
        DLGC_STATIC = 0x0100,          /* Static item: don't include       */
        /// <summary>
        /// Values jump from 0x0100 to 0x2000, and the bits between have no members here.
        /// </summary>
        DLGC_BUTTON = 0x2000,          /* Button item: can be checked      */
    }
}
