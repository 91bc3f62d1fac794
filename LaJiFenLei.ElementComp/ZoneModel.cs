using System;

namespace LaJiFenLei{
    /// <summary>
    /// 分区实体（屏幕 AreaModel 通过 Zone_id 引用分区）
    /// </summary>
    [Serializable]
    public class ZoneModel {
    }
}
