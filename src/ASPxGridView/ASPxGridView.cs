/*
 * A web grid control that owns its columns, selection, summaries and groups of settings, each made
 * once in the constructor with the grid as owner. Columns, band columns and settings report their
 * changes back through IWebColumnsOwner and IPropertiesOwner, and each such report marks the child
 * controls for rebuilding. Simple options live in the control's view state and fall back to a
 * default when unset. The columns and the settings objects take part in view-state tracking,
 * saving and loading, in one fixed order. GridViewSelection keeps the selected row keys and
 * follows the single-row rule of the behavior settings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxEditors.Internal;
using DevExpress.Web.ASPxGridView.Internal;

namespace DevExpress.Web.ASPxGridView {
	public class ASPxGridView : WebControl, IWebControlObject, IWebColumnsOwner, IPropertiesOwner {
		GridViewColumnCollection columns;
		GridViewColumnHelper columnHelper;
		Dictionary<string, object> jsProperties;
		GridViewTemplates templates;
		ASPxSummaryItemCollection totalSummary;
		ASPxSummaryItemCollection groupSummary;
		GridViewSelection selection;
		ASPxGridViewBehaviorSettings settingsBehavior;
		ASPxGridViewPagerSettings settingsPager;
		ASPxGridViewEditingSettings settingsEditing;
		ASPxGridViewSettings settings;
		ASPxGridViewTextSettings settingsText;
		ASPxGridViewCustomizationWindowSettings settingsCustomizationWindow;
		ASPxGridViewLoadingPanelSettings settingsLoadingPanel;
		ASPxGridViewCookiesSettings settingsCookies;
		ASPxGridViewDetailSettings settingsDetail;
		/// <summary>
		/// Each part receives the grid as owner so that its changes come back here. The selection
		/// reads SettingsBehavior on every select, and settingsBehavior is assigned in this same
		/// constructor.
		/// </summary>
		public ASPxGridView() {
			this.columns = new GridViewColumnCollection(this);
			this.columnHelper = new GridViewColumnHelper();
			this.jsProperties = new Dictionary<string, object>();
			this.templates = new GridViewTemplates();
			this.totalSummary = new ASPxSummaryItemCollection(this);
			this.groupSummary = new ASPxSummaryItemCollection(this);
			this.selection = new GridViewSelection(this);
			this.settingsBehavior = new ASPxGridViewBehaviorSettings(this);
			this.settingsPager = new ASPxGridViewPagerSettings(this);
			this.settingsEditing = new ASPxGridViewEditingSettings(this);
			this.settings = new ASPxGridViewSettings(this);
			this.settingsText = new ASPxGridViewTextSettings(this);
			this.settingsCustomizationWindow = new ASPxGridViewCustomizationWindowSettings(this);
			this.settingsLoadingPanel = new ASPxGridViewLoadingPanelSettings(this);
			this.settingsCookies = new ASPxGridViewCookiesSettings(this);
			this.settingsDetail = new ASPxGridViewDetailSettings(this);
		}
		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridViewColumnCollection Columns { get { return columns; } }
		[Browsable(false)]
		public ReadOnlyCollection<GridViewDataColumn> DataColumns {
			// A new list is built on each read. The columns are walked depth first; band columns
			// are left out, but the data columns inside them are kept. For example, Name, a band
			// holding Phone, and City give Name, Phone, City.
			get {
				List<GridViewDataColumn> dataColumns = new List<GridViewDataColumn>();
				foreach(GridViewColumn column in GridViewColumnHelper.GetColumnsRecursive(Columns)) {
					GridViewDataColumn dataColumn = column as GridViewDataColumn;
					if(dataColumn != null)
						dataColumns.Add(dataColumn);
				}
				return dataColumns.AsReadOnly();
			}
		}
		protected internal GridViewColumnHelper ColumnHelper { get { return columnHelper; } }
		[Browsable(false)]
		public GridViewSelection Selection { get { return selection; } }
		[Category("Data"), DefaultValue(true)]
		public bool AutoGenerateColumns {
			// An unset key yields the default passed here, while a set value stays in view state
			// even when it equals that default. These setters only write view state and do not
			// call LayoutChanged.
			get { return (bool)GetViewStateValue("AutoGenerateColumns", true); }
			set { ViewState["AutoGenerateColumns"] = value; }
		}
		[Category("Behavior"), DefaultValue(true)]
		public bool EnableRowsCache {
			get { return (bool)GetViewStateValue("EnableRowsCache", true); }
			set { ViewState["EnableRowsCache"] = value; }
		}
		[Category("Behavior"), DefaultValue(true)]
		public bool EnableCallbackCompression {
			get { return (bool)GetViewStateValue("EnableCallbackCompression", true); }
			set { ViewState["EnableCallbackCompression"] = value; }
		}
		[Category("Behavior"), DefaultValue(true)]
		public bool EnableCallBacks {
			get { return (bool)GetViewStateValue("EnableCallBacks", true); }
			set { ViewState["EnableCallBacks"] = value; }
		}
		[Category("Accessibility"), DefaultValue(false)]
		public bool AccessibilityCompliant {
			get { return (bool)GetViewStateValue("AccessibilityCompliant", false); }
			set { ViewState["AccessibilityCompliant"] = value; }
		}
		[Category("Data"), DefaultValue(false)]
		public bool DataSourceForceStandardPaging {
			get { return (bool)GetViewStateValue("DataSourceForceStandardPaging", false); }
			set { ViewState["DataSourceForceStandardPaging"] = value; }
		}
		[Category("Accessibility"), DefaultValue(""), Localizable(true)]
		public string Caption {
			get { return (string)GetViewStateValue("Caption", string.Empty); }
			set { ViewState["Caption"] = value; }
		}
		[Category("Accessibility"), DefaultValue(""), Localizable(true)]
		public string SummaryText {
			get { return (string)GetViewStateValue("SummaryText", string.Empty); }
			set { ViewState["SummaryText"] = value; }
		}
		[Category("Data"), DefaultValue("")]
		public string PreviewFieldName {
			get { return (string)GetViewStateValue("PreviewFieldName", string.Empty); }
			set { ViewState["PreviewFieldName"] = value; }
		}
		[Browsable(false)]
		public Dictionary<string, object> JSProperties { get { return jsProperties; } }
		[Browsable(false)]
		public GridViewTemplates Templates { get { return templates; } }
		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxSummaryItemCollection TotalSummary { get { return totalSummary; } }
		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxSummaryItemCollection GroupSummary { get { return groupSummary; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewBehaviorSettings SettingsBehavior { get { return settingsBehavior; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewPagerSettings SettingsPager { get { return settingsPager; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewEditingSettings SettingsEditing { get { return settingsEditing; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewSettings Settings { get { return settings; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewTextSettings SettingsText { get { return settingsText; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewCustomizationWindowSettings SettingsCustomizationWindow { get { return settingsCustomizationWindow; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewLoadingPanelSettings SettingsLoadingPanel { get { return settingsLoadingPanel; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewCookiesSettings SettingsCookies { get { return settingsCookies; } }
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty)]
		public ASPxGridViewDetailSettings SettingsDetail { get { return settingsDetail; } }
		/// <summary>
		/// Returns the stored value when the key holds one, and the default otherwise; a stored
		/// null counts as unset.
		/// </summary>
		object GetViewStateValue(string name, object defaultValue) {
			object value = ViewState[name];
			return value != null ? value : defaultValue;
		}
		/// <summary>
		/// The column passed in is not used; any binding change leads to a full layout rebuild.
		/// </summary>
		protected internal void OnColumnBindingChanged(GridViewDataColumn column) {
			LayoutChanged();
		}
		// There is no rendering here: a changed layout only makes the child controls be built anew.
		protected void LayoutChanged() {
			// Clearing the flag makes the next EnsureChildControls call run CreateChildControls
			// again, so several changes in a row cost one rebuild.
			ChildControlsCreated = false;
		}
		/// <summary>
		/// Called for changes to the grid's own collection, and by band columns passing on changes
		/// to theirs.
		/// </summary>
		void IWebColumnsOwner.OnColumnCollectionChanged() {
			LayoutChanged();
		}
		void IWebColumnsOwner.OnColumnChanged(WebColumnBase column) {
			LayoutChanged();
		}
		/// <summary>
		/// Reached from the settings objects, each of which was given the grid as owner.
		/// </summary>
		void IPropertiesOwner.Changed(PropertiesBase properties) {
			LayoutChanged();
		}
		/// <summary>
		/// This order is the layout of the saved state. Entry i+1 of the saved array belongs to the
		/// i-th object here, so adding, removing or reordering objects makes earlier saved state
		/// load into the wrong objects.
		/// </summary>
		IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { Columns, SettingsBehavior, SettingsPager, SettingsEditing, Settings, SettingsText,
				SettingsCustomizationWindow, SettingsLoadingPanel, SettingsCookies, SettingsDetail };
		}
		protected override void TrackViewState() {
			base.TrackViewState();
			// The columns and settings start tracking after the grid does, so their changes from
			// now on are recorded for saving.
			ViewStateUtils.TrackViewState(GetStateManagedObjects());
		}
		protected override object SaveViewState() {
			// ViewStateUtils combines the base control's own state with one saved state per
			// object, in the order above.
			return ViewStateUtils.SaveViewState(base.SaveViewState(), GetStateManagedObjects());
		}
		protected override void LoadViewState(object savedState) {
			// ViewStateUtils hands each object its part of the saved state; the part it returns
			// for the grid itself is what base.LoadViewState receives.
			base.LoadViewState(ViewStateUtils.LoadViewState(savedState, GetStateManagedObjects()));
		}
	}

	// The keys of the selected rows, in the order they were selected.
	public class GridViewSelection {
		ASPxGridView grid;
		List<object> keys = new List<object>();
		public GridViewSelection(ASPxGridView grid) {
			this.grid = grid;
		}
		/// <summary>
		/// Under single-row selection the list is emptied first, so selecting 7 then 2 keeps [2];
		/// otherwise it keeps [7, 2]. A key already present, compared with Equals, is not added
		/// twice. The mode is read on each call, so switching it does not trim an existing
		/// selection until the next select.
		/// </summary>
		public void SelectRowByKey(object key) {
			if(grid.SettingsBehavior.AllowSelectSingleRowOnly)
				keys.Clear();
			if(!keys.Contains(key))
				keys.Add(key);
		}
		public void UnselectRowByKey(object key) {
			// Removes the first equal key; a key that is not selected changes nothing.
			keys.Remove(key);
		}
		public List<object> GetSelectedKeys() {
			// Returns a copy, so callers cannot change the selection through it, and later selects
			// do not alter a list already handed out.
			return new List<object>(keys);
		}
	}

	public class GridViewTemplates {
	}

	public class ASPxSummaryItemCollection : Collection {
		public ASPxSummaryItemCollection(IWebControlObject owner) : base(owner) {
		}
	}
}
