/*
 * A grid column bound to a data field, whose own settings override the grid's unless left at
 * Default. A band column holds nested columns and passes their change notices on to its grid.
 * Changes to the field name or the unbound type notify the grid. Assign copies the base part
 * first, then the data-specific parts. View-state objects are appended after the base ones in a
 * fixed order.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxClasses.Internal;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxEditors.Internal;
using DevExpress.Web.ASPxGridView.Design;

namespace DevExpress.Web.ASPxGridView {
	public class GridViewDataColumn : GridViewColumn {
		GridViewDataColumnSettings settings;
		GridColumnEditFormSettings editFormSettings;
		/// <summary>
		/// Both option objects are made once here with the column as owner, and the fields are
		/// never reassigned afterwards.
		/// </summary>
		public GridViewDataColumn() {
			this.settings = new GridViewDataColumnSettings(this);
			this.editFormSettings = new GridColumnEditFormSettings(this);
		}
		[Category("Data"), DefaultValue(""), TypeConverter(typeof(GridViewFieldConverter)), Localizable(false), NotifyParentProperty(true),
		Description("Gets or sets the name of the data field that the column is bound to.")]
		public string FieldName {
			get { return GetStringProperty("FieldName", string.Empty); }
			set {
				// An unchanged value returns early, so no change notice is sent.
				if(value == FieldName) return;
				SetStringProperty("FieldName", string.Empty, value);
				OnColumnChanged();
			}
		}
		[Category("Data"), DefaultValue(UnboundColumnType.Bound), NotifyParentProperty(true),
		Description("Gets or sets the type of the values that an unbound column holds.")]
		public UnboundColumnType UnboundType {
			get { return (UnboundColumnType)GetEnumProperty("UnboundType", UnboundColumnType.Bound); }
			set {
				if(value == UnboundType) return;
				SetEnumProperty("UnboundType", UnboundColumnType.Bound, value);
				// A column that is not yet in a grid has no Grid and changes without notice;
				// inside a grid, the grid marks its layout for rebuilding.
				if(Grid != null)
					Grid.OnColumnBindingChanged(this);
			}
		}
		[Category("Behavior"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Gets the column's options.")]
		public GridViewDataColumnSettings Settings { get { return settings; } }
		[Category("Behavior"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Gets the settings of the column's cell within the Edit Form.")]
		public GridColumnEditFormSettings EditFormSettings { get { return editFormSettings; } }
		protected internal virtual Type GetDataType() {
			// Bound, and any value without a case here, gives object; for example, Decimal gives
			// decimal.
			switch(UnboundType) {
				case UnboundColumnType.Integer: return typeof(int);
				case UnboundColumnType.Decimal: return typeof(decimal);
				case UnboundColumnType.DateTime: return typeof(DateTime);
				case UnboundColumnType.String: return typeof(string);
				case UnboundColumnType.Boolean: return typeof(bool);
				default: return typeof(object);
			}
		}
		// A Default setting falls back to the grid's settings, or to the grid's defaults when there is no grid.
		static bool GetSettingValue(DefaultBoolean value, bool gridValue) {
			// True and False win over the grid's value. For example, AllowSort left at Default
			// with the grid's AllowSort set to false gives false. With no grid, sort, group and
			// drag-drop fall back to true, and the two filter settings fall back to false.
			if(value == DefaultBoolean.Default) return gridValue;
			return value == DefaultBoolean.True;
		}
		protected internal override bool GetAllowSort() {
			return GetSettingValue(Settings.AllowSort, Grid == null || Grid.SettingsBehavior.AllowSort);
		}
		protected internal override bool GetAllowGroup() {
			return GetSettingValue(Settings.AllowGroup, Grid == null || Grid.SettingsBehavior.AllowGroup);
		}
		protected internal override bool GetAllowDragDrop() {
			return GetSettingValue(Settings.AllowDragDrop, Grid == null || Grid.SettingsBehavior.AllowDragDrop);
		}
		protected internal override bool GetAllowAutoFilter() {
			return GetSettingValue(Settings.AllowAutoFilter, Grid != null && Grid.Settings.ShowFilterRow);
		}
		protected internal override bool GetHasFilterButton() {
			return GetSettingValue(Settings.AllowHeaderFilter, Grid != null && Grid.Settings.ShowHeaderFilterButton);
		}
		protected internal override bool IsEquals(string id_field_caption) {
			// Besides the base match, a string equal to the field name or to the caption matches.
			// Because the first match in column order wins, a caption equal to an earlier column's
			// field name finds that earlier column. An empty string matches any column whose
			// FieldName or Caption is empty.
			return base.IsEquals(id_field_caption) || id_field_caption == FieldName || id_field_caption == Caption;
		}
		public override void Assign(CollectionItem source) {
			// A source that is not a data column copies only the base part. FieldName and
			// UnboundType are set through their setters, so they send the same notices as a direct
			// change would.
			base.Assign(source);
			GridViewDataColumn column = source as GridViewDataColumn;
			if(column == null) return;
			FieldName = column.FieldName;
			UnboundType = column.UnboundType;
			Settings.Assign(column.Settings);
			EditFormSettings.Assign(column.EditFormSettings);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Base objects come first, then Settings, then EditFormSettings; this order fixes
			// which saved entry each object loads.
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Settings, EditFormSettings);
		}
	}

	public abstract class GridViewEditDataColumn : GridViewDataColumn {
		EditPropertiesBase propertiesEdit;
		[Browsable(false)]
		public EditPropertiesBase PropertiesEdit {
			get {
				// Made on first read by the subclass's CreateEditProperties, and the same instance
				// is kept from then on.
				if(propertiesEdit == null)
					propertiesEdit = CreateEditProperties();
				return propertiesEdit;
			}
		}
		protected abstract EditPropertiesBase CreateEditProperties();
	}

	// Tells the grid of the changes to the columns it holds.
	public class GridViewBandColumn : GridViewColumn, IWebControlObject, IWebColumnsOwner {
		GridViewColumnCollection columns;
		public GridViewBandColumn() {
			// The band owns this collection, so changes to nested columns are reported to the
			// band, which passes them on to its grid.
			this.columns = new GridViewColumnCollection(this);
		}
		[Category("Data"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Gets the columns that the band holds.")]
		public GridViewColumnCollection Columns { get { return columns; } }
		void IWebColumnsOwner.OnColumnCollectionChanged() {
			// Outside a grid, the notice is dropped.
			if(Grid != null)
				((IWebColumnsOwner)Grid).OnColumnCollectionChanged();
		}
		void IWebColumnsOwner.OnColumnChanged(WebColumnBase column) {
			if(Grid != null)
				((IWebColumnsOwner)Grid).OnColumnChanged(column);
		}
		public override void Assign(CollectionItem source) {
			// Nested columns are taken over through the collection's Assign, not by sharing the
			// source band's collection.
			base.Assign(source);
			GridViewBandColumn band = source as GridViewBandColumn;
			if(band != null)
				Columns.Assign(band.Columns);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), Columns);
		}
	}
}
