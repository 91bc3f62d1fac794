using System.Drawing;

namespace SeldeNor.DataManage.Properties
{
    /// <summary>
    /// 按钮图标。原图片没有随代码提供，这里按原名给出 16×16 的空白占位图。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each property read builds a fresh 16×16 bitmap, so no instance is shared between
        /// buttons.
        /// </summary>
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap btnDataBackupe => Blank();
        internal static Bitmap btnDataCleare => Blank();
        internal static Bitmap btnDataReverte => Blank();
        internal static Bitmap btnSelectBackupPathe => Blank();
        internal static Bitmap btnSelectRevertPathe => Blank();
    }
}
