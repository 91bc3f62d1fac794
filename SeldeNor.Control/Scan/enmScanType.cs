namespace SeldeNor.Control.Scan
{
    /// <summary>
    /// 扫描的页放在文档中的位置：追加在最后，或插入到所选页之前
    /// </summary>
    public enum enmScanType
    {
        eNewScan = 0,
        eInsertScan = 1,
        /// <summary>
        /// Append and Insert are aliases with the same values as eNewScan and eInsertScan, so they
        /// compare equal.
        /// </summary>
        Append = eNewScan,
        Insert = eInsertScan
    }

    /// <summary>
    /// 关闭扫描面板之后
    /// </summary>
    public delegate void CloseScanPanelEvent();
}
