/*
 * Names the texts the grid shows and gives each one a built-in English text.
 */
namespace DevExpress.Web.ASPxGridView.Localization {
	/// <summary>
	/// Each member has its own case in GetString; a member added without a case gets an empty
	/// string.
	/// </summary>
	public enum ASPxGridViewStringId {
		GroupPanel, CustomizationWindowCaption, PopupEditFormCaption, ConfirmDelete, EmptyHeaders,
		GroupContinuedOnNextPage, EmptyDataRow, HeaderFilterShowAllItem, HeaderFilterShowBlanksItem,
		HeaderFilterShowNonBlanksItem, CommandEdit, CommandNew, CommandDelete, CommandSelect,
		CommandCancel, CommandUpdate, CommandClearFilter
	}

	// The English default of each text that the grid's text settings leave empty.
	public static class ASPxGridViewLocalizer {
		public static string GetString(ASPxGridViewStringId id) {
			switch(id) {
				case ASPxGridViewStringId.GroupPanel: return "Drag a column header here to group by that column";
				case ASPxGridViewStringId.CustomizationWindowCaption: return "Hidden Columns";
				case ASPxGridViewStringId.PopupEditFormCaption: return "Edit Row";
				case ASPxGridViewStringId.ConfirmDelete: return "Delete this row?";
				case ASPxGridViewStringId.EmptyHeaders: return "No columns to show";
				case ASPxGridViewStringId.GroupContinuedOnNextPage: return "(The group goes on to the next page)";
				case ASPxGridViewStringId.EmptyDataRow: return "No rows to show";
				case ASPxGridViewStringId.HeaderFilterShowAllItem: return "(All)";
				case ASPxGridViewStringId.HeaderFilterShowBlanksItem: return "(Empty)";
				case ASPxGridViewStringId.HeaderFilterShowNonBlanksItem: return "(Not empty)";
				case ASPxGridViewStringId.CommandEdit: return "Edit";
				case ASPxGridViewStringId.CommandNew: return "New";
				case ASPxGridViewStringId.CommandDelete: return "Delete";
				case ASPxGridViewStringId.CommandSelect: return "Select";
				case ASPxGridViewStringId.CommandCancel: return "Cancel";
				case ASPxGridViewStringId.CommandUpdate: return "Update";
				case ASPxGridViewStringId.CommandClearFilter: return "Clear";
				// Reached only by a number cast to the enum that matches none of its members,
				// since each member has its own case.
				default: return string.Empty;
			}
		}
	}
}
