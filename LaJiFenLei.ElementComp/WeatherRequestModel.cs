/*
 * Display settings for a weather element, held in public fields, with defaults of a black
 * transparent background, red 12-point text, 3 days and a 5-second interval.
 */
using System.Drawing;

namespace LaJiFenLei
{
    public class WeatherRequestModel
    {
        public Color BackColor = Color.Black;
        public bool BackColorTransparent = true;
        public int days = 3; //预测天数
        public int IntervalSecond = 5;
        public Color TxtColor = Color.Red;
        public Font TxtFont = new Font(new FontFamily("宋体"), 12);
    }
}
