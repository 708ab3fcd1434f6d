using System;

namespace TORRORIX.Base.CELL.Components
{
	/// <summary>
	/// 代表格位指令的执行方式
	/// </summary>
	[Flags]
	public enum CommandExecType
	{
		/// <summary>
		/// 未知
		/// </summary>
		Unknown = 0,		
		/// <summary>
		/// 单个保存
		/// </summary>
		Save        = 1,
        /// <summary>
        /// 批量保存
        /// </summary>
        SaveBatch   = 2,
        /// <summary>
        /// 集合
        /// </summary>
        Collect     = 4,
        /// <summary>
        /// 批量设置
        /// </summary>
        Set         = 8,
        /// <summary>
        /// 批量清除
        /// </summary>
        Clear       = 16,
        /// <summary>
        /// 批量填充
        /// </summary>
        FillBatch   = 32,
        /// <summary>
        /// 批量填充
        /// </summary>
        FillSingle  = 64,         
		/// <summary>
		/// 批量统计
		/// </summary>
		Summary		= 128,
		/// <summary>
		/// 自动执行-打开时
		/// </summary>
		AutoExecOnOpen	= 256,
		/// <summary>
		/// 自动执行-保存时
		/// </summary>
		AutoExecOnSave	= 512,
		/// <summary>
		/// 自动执行-保存之前
		/// </summary>
		AutoExecOnSaveBefore	= 1024,
		/// <summary>
		/// 鼠标右键点击
		/// </summary>
		MouseRightClick	= 2048,
		/// <summary>
		/// 参与流水号排序
		/// </summary>
		OrderSerialNO	= 4096,
		/// <summary>
		/// 重新计算
		/// </summary>
		ReCalculate	= 8192,
		/// <summary>
		/// 单元格编辑结束后触发
		/// </summary>
		EditFinish	= 16384,
		/// <summary>
		/// 处理原始记录
		/// </summary>
		CreateRaw	= 32768
	}
}
