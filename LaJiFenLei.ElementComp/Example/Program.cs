/*
 * Prints one line per area of the component settings held by
 * ElementCompHelpler.Instance.ElementComp: the name and description, weather with its cities and
 * refresh period, flight and train routes, the stock and K-line codes, and the enabled flags of
 * fund, date and forex.
 */
using System;
using LaJiFenLei.ElementComp;

namespace LaJiFenLei.Example
{
    /// <summary>
    /// 读取 config/RendaDex.xml 所列的要素组件文件，打印读到的内容
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            // Every line reads this one instance, so a null section such as Weather or Train
            // throws a NullReferenceException before its line prints.
            ElementCompModel comp = ElementCompHelpler.Instance.ElementComp;
            Console.WriteLine("组件：" + comp.Name + "（" + comp.Desc + "）");
            Console.WriteLine("天气：" + comp.Weather.Enabled + " 城市 " + string.Join("、", comp.Weather.CityList.ToArray()) + "，每 " + comp.Weather.TimerPeriod.Value + " 分钟");
            Console.WriteLine("航班：" + comp.Air.StartCity + " → " + comp.Air.LastCity);
            Console.WriteLine("列车：" + string.Join("、", comp.Train.TrainCodeList.ToArray()) + " " + comp.Train.StartStation + " → " + comp.Train.ArriveStation);
            Console.WriteLine("股票：" + comp.Stock.StockCode + "，K线：" + comp.StockKLine.StockCode);
            Console.WriteLine("基金：" + comp.Fund.Enabled + "，日期：" + comp.DateComp.Enabled + "，外汇：" + comp.ForexRmbRate.Enabled);
        }
    }
}
