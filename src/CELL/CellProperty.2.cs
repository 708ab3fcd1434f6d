namespace TORRORIX.Base.CELL
{
	/// <summary>
	/// 属性实现
	/// </summary>
	public class CellProperty
	{
		public const string PROP_WRITTABLE_FREE_TEXT = "000";
		public const string PROP_WRITABLE_FREE_DATA_CONSTRAINT = "0010";
		public const string PROP_WRITABLE_FREE_DATA_NOCONSTRAINT = "0011";
		public const string PROP_WRITABLE_SELECT_EDITABLE = "010";
		public const string PROP_WRITABLE_SELECT_UNEDITABLE = "011";
		public const string PROP_UNWRITABLE_STANDARD = "1100";
		public const string PROP_UNWRITABLE_MANUAL = "1101";
		public const string PROP_UNWRITABLE_HELP = "1110";
		public const string PROP_UNWRITABLE_NORIGHTCLICK = "1111";
		
		/// <summary>
		/// 构造函数.
		/// </summary>
		public CellProperty()
		{

		}
	}
}
