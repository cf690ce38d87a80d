/*
 * Enumerations for column fixing, command buttons and their visibility, command cell kinds and the
 * loading panel, plus style and template container types that add nothing to their bases.
 */
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxGridView {
	public enum GridViewColumnFixedStyle { None, Left }
	public enum ColumnCommandButtonType { Edit, New, Delete, Select, Cancel, Update, ClearFilter }
	public enum GridViewCustomButtonVisibility { Invisible, BrowsableRow, EditableRow, AllDataRows, FilterRow }
	/// <summary>
	/// Data and Filter are the two cell kinds for which the example asks whether a custom button is
	/// visible.
	/// </summary>
	public enum GridViewTableCommandCellType { Data, Filter }
	public enum GridViewLoadingPanelMode { ShowAsPopup, Disabled }

	public class GridViewHeaderStyle : AppearanceStyleBase {
	}
	public class GridViewCellStyle : AppearanceStyleBase {
	}
	public class GridViewFooterStyle : AppearanceStyleBase {
	}
	public class GridViewGroupFooterStyle : AppearanceStyleBase {
	}

	public class GridViewHeaderTemplateContainer : Control, INamingContainer {
	}
	public class GridViewFooterCellTemplateContainer : Control, INamingContainer {
	}
}
