// Stand-in for the outside framework's data and grid libraries (its Data and XtraGrid namespaces):
// the enums that src/ names, written from those callers.
namespace DevExpress.Data {
	public enum ColumnSortOrder { None, Ascending, Descending }
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraGrid {
	public enum ColumnFilterMode { Value, DisplayText }
	public enum ColumnGroupInterval { Default, Value, DisplayText, Alphabetical, Date }
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
	public enum AutoFilterCondition { Default, BeginsWith, Contains, Like }
}
