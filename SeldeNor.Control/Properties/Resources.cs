using System.Drawing;

namespace SeldeNor.Control.Properties
{
    /// <summary>
    /// 控件用到的图标。原图片没有随代码提供，这里按原名给出 16×16 的空白占位图。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Every read of any property below builds a new 16×16 Bitmap. Each caller owns and
        /// disposes its own copy.
        /// </summary>
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        /// <summary>
        /// Two reads of the same property give different instances, so reference comparison or
        /// sharing through a cache will not match.
        /// </summary>
        internal static Bitmap TJ_Add_plus => Blank();
        internal static Bitmap TJ_CopyFolder_16 => Blank();
        internal static Bitmap TJ_Delay => Blank();
        internal static Bitmap TJ_Delete_doc => Blank();
        internal static Bitmap TJ_Down => Blank();
        internal static Bitmap TJ_Excel => Blank();
        internal static Bitmap TJ_Join => Blank();
        internal static Bitmap TJ_OutJPG => Blank();
        internal static Bitmap TJ_OutPDF => Blank();
        internal static Bitmap TJ_Output => Blank();
        internal static Bitmap TJ_TOP1 => Blank();
        internal static Bitmap TJ_TOP4 => Blank();
        internal static Bitmap TJ_TOP51 => Blank();
        internal static Bitmap TJ_TOP6 => Blank();
        internal static Bitmap TJ_add => Blank();
        internal static Bitmap TJ_add_folder => Blank();
        internal static Bitmap TJ_box => Blank();
        internal static Bitmap TJ_btnAdd => Blank();
        internal static Bitmap TJ_check => Blank();
        internal static Bitmap TJ_close => Blank();
        internal static Bitmap TJ_delete => Blank();
        internal static Bitmap TJ_edit => Blank();
        internal static Bitmap TJ_error => Blank();
        internal static Bitmap TJ_help => Blank();
        internal static Bitmap TJ_mark_red => Blank();
        internal static Bitmap TJ_move => Blank();
        internal static Bitmap TJ_new_email => Blank();
        internal static Bitmap TJ_next => Blank();
        internal static Bitmap TJ_ok => Blank();
        internal static Bitmap TJ_options => Blank();
        internal static Bitmap TJ_picture_16 => Blank();
        internal static Bitmap TJ_previous => Blank();
        internal static Bitmap TJ_printer => Blank();
        internal static Bitmap TJ_protect_on => Blank();
        internal static Bitmap TJ_question => Blank();
        internal static Bitmap TJ_save => Blank();
        internal static Bitmap TJ_scan_24 => Blank();
        internal static Bitmap TJ_search => Blank();
        internal static Bitmap TJ_selectAll => Blank();
        internal static Bitmap TJ_stock_refresh => Blank();
        internal static Bitmap TJ_synchronize => Blank();
        internal static Bitmap TJ_up => Blank();
        internal static Bitmap TJ_user => Blank();
    }
}
