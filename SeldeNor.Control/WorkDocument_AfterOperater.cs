namespace SeldeNor.Control
{
    /// <summary>
    /// 日程表中的工作完成、推迟或删除之后
    /// </summary>
    public delegate void WorkDocument_AfterOperater(object sender, System.EventArgs e);
}
