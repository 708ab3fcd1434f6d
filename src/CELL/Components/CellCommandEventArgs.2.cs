namespace TORRORIX.Base.CELL.Components
{
    public delegate void CellCommandEventHandler(CellCommandEventArgs e);

    /// <summary>
    /// Each value is a distinct bit, combined with | in AllowExecType and tested with &amp;.
    /// </summary>
    public enum CommandExecType
    {
        AutoExecOnOpen = 0x01, //打开文档会被执行
        AutoExecOnSave = 0x02, //保存文档会被执行
        FillBatch      = 0x04,  //填充批量值
        MouseRightClick= 0x08,//单元格右键菜单
        Summary = 0x10, //参与计算
        OrderSerialNO=0x20, //参与流水号排序
        ReCalculate=0x40, //重新计算
        EditFinish=0x80, //单元格编辑结束后触发
        CreateRaw = 0x100, //处理原始记录
        /// <summary>
        /// Unknown is its own bit, so it never matches another occasion.
        /// </summary>
        Unknown = 0x800 //未知
    }
}
