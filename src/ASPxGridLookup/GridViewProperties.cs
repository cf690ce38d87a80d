/*
 * Exposes a chosen set of an ASPxGridView's settings as one expandable object, so the grid
 * embedded in a lookup can be configured through a single nested property. The class keeps no
 * state beyond the grid reference passed to the constructor. Each scalar property reads and writes
 * the grid directly. Each settings, summary, template or dictionary property returns the grid's
 * own object, so changes made through it land on the grid at once. The attributes only control how
 * designers display these members and how page markup persists them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Data;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxGridView;
using System.Drawing.Design;

namespace DevExpress.Web.ASPxGridLookup {
	#region GridViewProperties
	/// <summary>
	/// ExpandableObjectConverter lets a property grid show this object as a node that expands into
	/// the members below, instead of as a single editable value.
	/// </summary>
	[
	TypeConverter(typeof(ExpandableObjectConverter)),
	]
	public class GridViewProperties {
		/// <summary>
		/// Set once in the constructor and read by every member, so a null owner makes each
		/// accessor throw a NullReferenceException on first use.
		/// </summary>
		ASPxGridView.ASPxGridView gridView;
		public GridViewProperties(ASPxGridView.ASPxGridView owner) {
			gridView = owner;
		}
		ASPxGridView.ASPxGridView GridView { get { return gridView; } }
		/// <summary>
		/// DefaultValue(true) lets the designer and serializer skip persisting this value while it
		/// equals true. NotifyParentProperty(true) makes a change here mark the parent property as
		/// changed in the designer.
		/// </summary>
		[
		Category("Behavior"), DefaultValue(true), NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.EnableRowsCache property.")
		]
		public bool EnableRowsCache {
			// No copy is kept: the value is read from and written to the grid each time, so it
			// also reflects changes made on the grid directly.
			get { return GridView.EnableRowsCache; }
			set { GridView.EnableRowsCache = value; }
		}
		[
		Category("Behavior"), DefaultValue(true), NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.EnableCallbackCompression property.")
		]
		public bool EnableCallbackCompression {
			get { return GridView.EnableCallbackCompression; }
			set { GridView.EnableCallbackCompression = value; }
		}
		[
		Category("Behavior"), DefaultValue(true), NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.EnableCallBacks property.")
		]
		public bool EnableCallBacks {
			get { return GridView.EnableCallBacks; }
			set { GridView.EnableCallBacks = value; }
		}
		/// <summary>
		/// There is no setter. Content serialization with InnerProperty persistence writes the
		/// templates' contents as nested markup inside this property's tag, and Browsable(false)
		/// keeps them out of the property grid without stopping that persistence.
		/// </summary>
		[
		Category("Templates"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		AutoFormatEnable,
		Browsable(false)
		]
		public GridViewTemplates Templates {
			get { return GridView.Templates; }
		}
		[
		Category("Accessibility"), DefaultValue(false), NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.AccessibilityCompliant property.")
		]
		public bool AccessibilityCompliant {
			get { return GridView.AccessibilityCompliant; }
			set { GridView.AccessibilityCompliant = value; }
		}
		/// <summary>
		/// Localizable(true) lets the designer store this text in per-culture resources, and
		/// DefaultValue("") keeps an unchanged caption out of the markup.
		/// </summary>
		[
		Category("Accessibility"), Localizable(true), DefaultValue(""), NotifyParentProperty(true), 
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.Caption property.")
		]
		public string Caption {
			get { return GridView.Caption; }
			set { GridView.Caption = value; }
		}
		/// <summary>
		/// MultilineStringEditor gives the property grid a multi-line text box for this value
		/// instead of a single-line field.
		/// </summary>
		[
		Category("Accessibility"), Localizable(true), DefaultValue(""),
		NotifyParentProperty(true),
		Editor(typeof(MultilineStringEditor), typeof(UITypeEditor)),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SummaryText property.")
		]
		public string SummaryText {
			get { return GridView.SummaryText; }
			set { GridView.SummaryText = value; }
		}
		/// <summary>
		/// Hidden serialization means entries are never written to markup, so they can only be
		/// filled in code. The getter returns the grid's own dictionary, so additions go straight
		/// into it.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		AutoFormatDisable,
		Description(""),
		Category("Client-Side")
		]
		public Dictionary<string, object> JSProperties {
			get { return GridView.JSProperties; }
		}
		[
		Category("Data"), DefaultValue(""), TypeConverter(typeof(ASPxGridView.Design.GridViewFieldConverter)), Localizable(false), 
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.PreviewFieldName property.")
		]
		public string PreviewFieldName {
			get { return GridView.PreviewFieldName; }
			set { GridView.PreviewFieldName = value; }
		}
		/// <summary>
		/// MergableProperty(false) hides this collection when several components are selected at
		/// once in a property grid. The collection is the grid's own, so items added or removed
		/// here change the grid's total summary.
		/// </summary>
		[
		Category("Data"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true), MergableProperty(false), DefaultValue(null),
		TypeConverter(typeof(DevExpress.Utils.Design.UniversalCollectionTypeConverter)),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.TotalSummary property.")
		]
		public ASPxGridView.ASPxSummaryItemCollection TotalSummary {
			get { return GridView.TotalSummary; }
		}
		/// <summary>
		/// Follows the same persistence and designer rules as TotalSummary, applied to the grid's
		/// group summary collection.
		/// </summary>
		[
		Category("Data"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true), MergableProperty(false), DefaultValue(null),
		TypeConverter(typeof(DevExpress.Utils.Design.UniversalCollectionTypeConverter)),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.GroupSummary property.")
		]
		public ASPxGridView.ASPxSummaryItemCollection GroupSummary {
			get { return GridView.GroupSummary; }
		}
		/// <summary>
		/// Each Settings property from here on is read-only and returns the grid's own settings
		/// object. Its sub-properties are persisted as nested markup and edited in place, so the
		/// object itself cannot be replaced through this class.
		/// </summary>
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsBehavior property.")
		]
		public ASPxGridViewBehaviorSettings SettingsBehavior {
			get { return GridView.SettingsBehavior; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatEnable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsPager property.")
		]
		public ASPxGridViewPagerSettings SettingsPager {
			get { return GridView.SettingsPager; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsEditing property.")
		]
		public ASPxGridViewEditingSettings SettingsEditing {
			get { return GridView.SettingsEditing; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.Settings property.")
		]
		public ASPxGridViewSettings Settings {
			get { return GridView.Settings; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsText property.")
		]
		public ASPxGridViewTextSettings SettingsText {
			get { return GridView.SettingsText; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsCustomizationWindow property.")
		]
		public ASPxGridViewCustomizationWindowSettings SettingsCustomizationWindow {
			get { return GridView.SettingsCustomizationWindow; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatEnable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsLoadingPanel property.")
		]
		public ASPxGridViewLoadingPanelSettings SettingsLoadingPanel {
			get { return GridView.SettingsLoadingPanel; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsCookies property.")
		]
		public ASPxGridViewCookiesSettings SettingsCookies {
			get { return GridView.SettingsCookies; }
		}
		[
		Category("Settings"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.SettingsDetail property.")
		]
		public ASPxGridViewDetailSettings SettingsDetail {
			get { return GridView.SettingsDetail; }
		}
		/// <summary>
		/// Unlike the other scalar properties, this one has no Category attribute, so property
		/// grids list it in their default group.
		/// </summary>
		[
		DefaultValue(false), AutoFormatDisable,
		Description("Manipulates the built-in ASPxGridView's ASPxGridView.DataSourceForceStandardPaging property.")
		]
		public bool DataSourceForceStandardPaging {
			get { return GridView.DataSourceForceStandardPaging; }
			set { GridView.DataSourceForceStandardPaging = value; }
		}
		/// <summary>
		/// ExpandableObjectConverter shows the result of ToString as this object's collapsed value
		/// in a property grid, so that text comes from CommonUtils.GetObjectText.
		/// </summary>
		public override string ToString() {
			return CommonUtils.GetObjectText(this);
		}
	}
	#endregion
}
