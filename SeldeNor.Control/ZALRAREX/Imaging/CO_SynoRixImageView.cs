using System.Drawing;
using System.IO;

namespace ZALRAREX.Imaging
{
    /// <summary>
    /// 扫描页的图像查看：显示图像文件，可向左、向右旋转
    /// </summary>
    public class CO_SynoRixImageView : CO_ImageProcess
    {
        public CO_SynoRixImageView()
        {
            this.IsShowCloseButton = false;
            this.Name = "CO_SynoRixImageView";
        }

        /// <summary>
        /// 显示图像文件（读入内存，不占用文件）
        /// </summary>
        public void LoadImage(string fileName)
        {
            // A missing file closes the view instead of throwing.
            if (!File.Exists(fileName))
            {
                this.Close();
                return;
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (Image image = Image.FromStream(stream))
            {
                // The picture is copied into a new Bitmap so the stream and file can be released.
                // A bitmap built from a stream needs that stream to stay open.
                this.SourceImage = new Bitmap(image);
            }
        }
    }
}
