using System.Windows.Forms;

namespace ZALRAREX.Imaging
{
	/// <summary>
	/// 图像操作面板，扫描控件中隐藏放置
	/// </summary>
	public class CO_ImageOp : UserControl
	{
	}
}
