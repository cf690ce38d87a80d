/*
 * Holds user overrides for the grid's display strings: titles and captions, command button texts,
 * header filter item captions and filter bar texts. Each string is stored under a key with "" as
 * its default. Every setter returns early when the new value equals the current one, so Changed()
 * runs only on a real change. The Get helpers return an override when it is non-empty and
 * otherwise ask ASPxGridViewLocalizer for the built-in string, so an empty override means the
 * localized text is used. Assign copies all 21 texts from another instance inside a
 * BeginUpdate/EndUpdate bracket.
 */
namespace DevExpress.Web.ASPxGridView {
	using System.ComponentModel;
	using DevExpress.Web.ASPxGridView.Localization;
	using System.Collections.Generic;

	public class ASPxGridViewTextSettings : ASPxGridViewBaseSettings {
		public ASPxGridViewTextSettings(ASPxGridView grid) : base(grid) { }

		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the ASPxGridView's Title Panel.")
		]
		public string Title {
			// Returns the stored title or "" when none is set. Unlike most of the other texts, no
			// Get helper below supplies a localized fallback for it.
			get { return GetStringProperty("Title", ""); }
			set { 
				// Comparing with the current getter value skips both the store and Changed() when
				// nothing differs. For example, assigning "Orders" twice calls Changed() only the
				// first time.
				if (value == Title) return;
				SetStringProperty("Title", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the ASPxGridView's Group Panel.")
		]
		public string GroupPanel {
			// Read raw here. Display code that wants the localized default goes through
			// GetGroupPanel instead.
			get { return GetStringProperty("GroupPanel", ""); }
			set { 
				if (value == GroupPanel) return;
				SetStringProperty("GroupPanel", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Confirm Delete window.")
		]
		public string ConfirmDelete {
			get { return GetStringProperty("ConfirmDelete", ""); }
			set { 
				if (value == ConfirmDelete) return;
				SetStringProperty("ConfirmDelete", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the Customization Window's caption.")
		]
		public string CustomizationWindowCaption {
			get { return GetStringProperty("CustomizationWindowCaption", ""); }
			set { 
				if (value == CustomizationWindowCaption) return;
				SetStringProperty("CustomizationWindowCaption", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the Popup Edit Form's caption.")
		]
		public string PopupEditFormCaption {
			get { return GetStringProperty("PopupEditFormCaption", ""); }
			set { 
				if (value == PopupEditFormCaption) return;
				SetStringProperty("PopupEditFormCaption", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the column header panel when there are no visible columns.")
		]
		public string EmptyHeaders {
			get { return GetStringProperty("EmptyHeaders", ""); }
			set { 
				if (value == EmptyHeaders) return;
				SetStringProperty("EmptyHeaders", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within a group row when its child rows are displayed on another page(s).")
		]
		public string GroupContinuedOnNextPage {
			get { return GetStringProperty("GroupContinuedOnNextPage", ""); }
			set { 
				if (value == GroupContinuedOnNextPage) return;
				SetStringProperty("GroupContinuedOnNextPage", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Empty Data Row.")
		]
		public string EmptyDataRow {
			// The storage key is "DataEmptyRow", which differs from the property name. The getter,
			// the setter and its equality check all use this same key, and Assign and
			// GetEmptyDataRow reach it only through the property.
			get { return GetStringProperty("DataEmptyRow", ""); }
			set { 
				if (value == EmptyDataRow) return;
				SetStringProperty("DataEmptyRow", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Edit command item.")
		]
		public string CommandEdit {
			// The command texts have no individual Get helpers. GetCommandButtonText looks them up
			// by ColumnCommandButtonType and falls back to the localized defaults.
			get { return GetStringProperty("CommandEdit", ""); }
			set { 
				if (value == CommandEdit) return;
				SetStringProperty("CommandEdit", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the New command item.")
		]
		public string CommandNew {
			get { return GetStringProperty("CommandNew", ""); }
			set { 
				if (value == CommandNew) return;
				SetStringProperty("CommandNew", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Delete command item.")
		]
		public string CommandDelete {
			get { return GetStringProperty("CommandDelete", ""); }
			set { 
				if (value == CommandDelete) return;
				SetStringProperty("CommandDelete", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Select command item.")
		]
		public string CommandSelect {
			get { return GetStringProperty("CommandSelect", ""); }
			set { 
				if (value == CommandSelect) return;
				SetStringProperty("CommandSelect", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Cancel command item.")
		]
		public string CommandCancel {
			get { return GetStringProperty("CommandCancel", ""); }
			set { 
				if (value == CommandCancel) return;
				SetStringProperty("CommandCancel", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Update command item.")
		]
		public string CommandUpdate {
			get { return GetStringProperty("CommandUpdate", ""); }
			set { 
				if (value == CommandUpdate) return;
				SetStringProperty("CommandUpdate", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text displayed within the Clear Filter command item.")
		]
		public string CommandClearFilter {
			get { return GetStringProperty("CommandClearFilter", ""); }
			set { 
				if (value == CommandClearFilter) return;
				SetStringProperty("CommandClearFilter", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the 'Show All' filter item's caption.")
		]
		public string HeaderFilterShowAll {
			// Paired with GetHeaderFilterShowAll, whose localizer id carries an Item suffix
			// (HeaderFilterShowAllItem) that the key here does not.
			get { return GetStringProperty("HeaderFilterShowAll", ""); }
			set { 
				if (value == HeaderFilterShowAll) return;
				SetStringProperty("HeaderFilterShowAll", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the 'Blanks' filter item's caption.")
		]
		public string HeaderFilterShowBlanks {
			get { return GetStringProperty("HeaderFilterShowBlanks", ""); }
			set { 
				if (value == HeaderFilterShowBlanks) return;
				SetStringProperty("HeaderFilterShowBlanks", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the 'Non blanks' filter item's caption.")
		]
		public string HeaderFilterShowNonBlanks {
			get { return GetStringProperty("HeaderFilterShowNonBlanks", ""); }
			set { 
				if (value == HeaderFilterShowNonBlanks) return;
				SetStringProperty("HeaderFilterShowNonBlanks", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the Filter Control's caption.")
		]
		public string FilterControlPopupCaption {
			// The filter control caption and the two filter bar texts below have no fallback
			// helper in this class. They are returned exactly as stored.
			get { return GetStringProperty("FilterControlPopupCaption", ""); }
			set { 
				if (value == FilterControlPopupCaption) return;
				SetStringProperty("FilterControlPopupCaption", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the text of the Clear command displayed within the Filter Bar.")
		]
		public string FilterBarClear {
			get { return GetStringProperty("FilterBarClear", ""); }
			set { 
				if (value == FilterBarClear) return;
				SetStringProperty("FilterBarClear", "", value);
				Changed();
			}
		}
		[
		NotifyParentProperty(true), Localizable(true),
		DefaultValue(""),
		Description("Gets or sets the Create Filter command's text displayed within the Filter Bar.")
		]
		public string FilterBarCreateFilter {
			get { return GetStringProperty("FilterBarCreateFilter", ""); }
			set { 
				if (value == FilterBarCreateFilter) return;
				SetStringProperty("FilterBarCreateFilter", "", value);
				Changed();
			}
		}
		public override void Assign(DevExpress.Web.ASPxClasses.PropertiesBase source) {
			BeginUpdate();
			try {
				// The base part is copied first. The text copy below runs only when the source is
				// also text settings, because for any other type the as-cast gives null.
				base.Assign(source);
				ASPxGridViewTextSettings textSettings = source as ASPxGridViewTextSettings;
				if(textSettings != null) {
					// Each assignment goes through its setter, so only texts that actually differ
					// from the current ones call Changed(), and all of them do so inside the
					// update bracket.
					Title = textSettings.Title;
					GroupPanel = textSettings.GroupPanel;
					ConfirmDelete = textSettings.ConfirmDelete;
					CustomizationWindowCaption = textSettings.CustomizationWindowCaption;
					PopupEditFormCaption = textSettings.PopupEditFormCaption;
					EmptyHeaders = textSettings.EmptyHeaders;
					GroupContinuedOnNextPage = textSettings.GroupContinuedOnNextPage;
					EmptyDataRow = textSettings.EmptyDataRow;
					CommandEdit = textSettings.CommandEdit;
					CommandNew = textSettings.CommandNew;
					CommandDelete = textSettings.CommandDelete;
					CommandSelect = textSettings.CommandSelect;
					CommandCancel = textSettings.CommandCancel;
					CommandUpdate = textSettings.CommandUpdate;
					CommandClearFilter = textSettings.CommandClearFilter;
					HeaderFilterShowAll = textSettings.HeaderFilterShowAll;
					HeaderFilterShowBlanks = textSettings.HeaderFilterShowBlanks;
					HeaderFilterShowNonBlanks = textSettings.HeaderFilterShowNonBlanks;
					FilterControlPopupCaption = textSettings.FilterControlPopupCaption;
					FilterBarClear = textSettings.FilterBarClear;
					FilterBarCreateFilter = textSettings.FilterBarCreateFilter;
				}
			} finally {
				// Runs in finally so the bracket opened by BeginUpdate is closed even when a
				// setter or base.Assign throws.
				EndUpdate();
			}
		}
		protected internal string GetGroupPanel() {
			// IsNullOrEmpty treats null and "" alike. With GroupPanel at its default "", the
			// localized GroupPanel string is returned, while an override such as "Drag here" is
			// returned as is.
			if(!string.IsNullOrEmpty(GroupPanel)) return GroupPanel;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.GroupPanel);
		}
		protected internal string GetCustomizationWindowCaption() {
			// Same override-or-localized pattern, used for the customization window caption.
			if(!string.IsNullOrEmpty(CustomizationWindowCaption)) return CustomizationWindowCaption;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CustomizationWindowCaption);
		}
		protected internal string GetPopupEditFormCaption() {
			if(!string.IsNullOrEmpty(PopupEditFormCaption)) return PopupEditFormCaption;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.PopupEditFormCaption);
		}
		protected internal string GetConfirmDelete() {
			// An empty ConfirmDelete yields the localized confirmation text, so clearing the
			// property restores the built-in message.
			if(!string.IsNullOrEmpty(ConfirmDelete)) return ConfirmDelete;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.ConfirmDelete);
		}
		protected internal string GetEmptyHeaders() {
			if(!string.IsNullOrEmpty(EmptyHeaders)) return EmptyHeaders;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.EmptyHeaders);
		}
		protected internal string GetGroupContinuedOnNextPage() {
			if(!string.IsNullOrEmpty(GroupContinuedOnNextPage)) return GroupContinuedOnNextPage;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.GroupContinuedOnNextPage);
		}
		protected internal string GetEmptyDataRow() {
			// Reads through EmptyDataRow, so the override comes from the "DataEmptyRow" key.
			if(!string.IsNullOrEmpty(EmptyDataRow)) return EmptyDataRow;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.EmptyDataRow);
		}
		protected internal string GetHeaderFilterShowAll() {
			if(!string.IsNullOrEmpty(HeaderFilterShowAll)) return HeaderFilterShowAll;
			// The localizer id names differ from the property names by an Item suffix. The two
			// helpers below follow the same pattern.
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.HeaderFilterShowAllItem);
		}
		protected internal string GetHeaderFilterShowBlanks() {
			if(!string.IsNullOrEmpty(HeaderFilterShowBlanks)) return HeaderFilterShowBlanks;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.HeaderFilterShowBlanksItem);
		}
		protected internal string GetHeaderFilterShowNonBlanks() {
			if(!string.IsNullOrEmpty(HeaderFilterShowNonBlanks)) return HeaderFilterShowNonBlanks;
			return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.HeaderFilterShowNonBlanksItem);
		}
		protected internal string GetCommandButtonText(ColumnCommandButtonType buttonType) {
			// A new dictionary of the seven command texts, keyed by button type, is built on every
			// call. It therefore always reflects the current property values, at the cost of an
			// allocation per lookup.
			Dictionary<ColumnCommandButtonType, string> commandButtons = new Dictionary<ColumnCommandButtonType, string>();
			commandButtons[ColumnCommandButtonType.Edit] = CommandEdit;
			commandButtons[ColumnCommandButtonType.New] = CommandNew;
			commandButtons[ColumnCommandButtonType.Delete] = CommandDelete;
			commandButtons[ColumnCommandButtonType.Select] = CommandSelect;
			commandButtons[ColumnCommandButtonType.Cancel] = CommandCancel;
			commandButtons[ColumnCommandButtonType.Update] = CommandUpdate;
			commandButtons[ColumnCommandButtonType.ClearFilter] = CommandClearFilter;
			// Button types that are absent from the map, or whose text is null or empty, fall back
			// to GetCommandButtonDefaultText. For example, Edit with CommandEdit at "" yields the
			// localized CommandEdit string, while Edit with "Modify" yields "Modify".
			if(commandButtons.ContainsKey(buttonType) && !string.IsNullOrEmpty(commandButtons[buttonType]))
				return commandButtons[buttonType];
			else return GetCommandButtonDefaultText(buttonType);
		}
		/// <summary>
		/// Static, so callers without a settings instance can get the built-in text. It maps the
		/// same seven button types to their localizer ids.
		/// </summary>
		protected internal static string GetCommandButtonDefaultText(ColumnCommandButtonType buttonType) {
			switch(buttonType) {
				case ColumnCommandButtonType.Cancel:
					return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CommandCancel);
				case ColumnCommandButtonType.ClearFilter:
					return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CommandClearFilter);
				case ColumnCommandButtonType.Delete:
					return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CommandDelete);
				case ColumnCommandButtonType.Edit:
					return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CommandEdit);
				case ColumnCommandButtonType.New:
					return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CommandNew);
				case ColumnCommandButtonType.Select:
					return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CommandSelect);
				case ColumnCommandButtonType.Update:
					return ASPxGridViewLocalizer.GetString(ASPxGridViewStringId.CommandUpdate);
				// Any button type not listed above gets string.Empty. A type missing from both
				// this switch and the map in GetCommandButtonText therefore shows no text.
				default:
					return string.Empty;
			}
		}
	}
}
