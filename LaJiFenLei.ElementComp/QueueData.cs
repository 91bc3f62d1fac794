using System;

namespace LaJiFenLei
{
    /// <summary>
    /// 火车站排队屏的数据模型
    /// </summary>
    public class QueueData
    {
        /// <summary>
        /// The strings stay null and SendTime stays DateTime.MinValue until they are assigned.
        /// </summary>
        public string Command;

        /// <summary>
        /// 排队号
        /// </summary>
        public string Num;

        /// <summary>
        /// 窗口号
        /// </summary>
        public string Window;

        /// <summary>
        /// 叫号的时间
        /// </summary>
        public DateTime SendTime;
    }
}
