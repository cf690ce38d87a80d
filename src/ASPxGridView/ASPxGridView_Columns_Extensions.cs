/*
 * Defines grid data columns that each pick a specific editor type, plus the command column's
 * standard buttons, its custom buttons and the collection that holds them. Each data column
 * overrides CreateEditProperties to create its editor settings, and exposes them through a typed
 * property that casts the inherited PropertiesEdit. The button classes store their settings
 * through property-bag helpers with defaults. When a setter actually changes a value, it calls
 * OnColumnChanged on the owning command column, if there is one. A custom button reaches that
 * column only through the collection it belongs to, so a detached button notifies nothing.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxGridView {
	#region GridViewDataButtonEditColumn
	public class GridViewDataButtonEditColumn : GridViewEditDataColumn {
		/// <summary>
		/// The typed PropertiesButtonEdit getter below casts PropertiesEdit to
		/// ButtonEditProperties, so it relies on PropertiesEdit holding the object this factory
		/// creates. Changing the created type without changing that cast makes the getter throw an
		/// InvalidCastException.
		/// </summary>
		protected override EditPropertiesBase CreateEditProperties() {
			return new ButtonEditProperties(this);
		}
		/// <summary>
		/// InnerProperty persistence and Content serialization write the editor settings as nested
		/// markup inside the column tag, not as a single attribute value.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonEditProperties PropertiesButtonEdit { get { return (ButtonEditProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataMemoColumn
	public class GridViewDataMemoColumn : GridViewEditDataColumn {
		/// <summary>
		/// Same factory-and-cast pairing as the other columns: the MemoProperties created here must
		/// match the cast in PropertiesMemoEdit.
		/// </summary>
		protected override EditPropertiesBase CreateEditProperties() {
			return new MemoProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MemoProperties PropertiesMemoEdit { get { return (MemoProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataHyperLinkColumn
	public class GridViewDataHyperLinkColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new HyperLinkProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), 
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HyperLinkProperties PropertiesHyperLinkEdit { get { return (HyperLinkProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataCheckColumn
	public class GridViewDataCheckColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new CheckBoxProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CheckBoxProperties PropertiesCheckEdit { get { return (CheckBoxProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataDateColumn
	public class GridViewDataDateColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new DateEditProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DateEditProperties PropertiesDateEdit { get { return (DateEditProperties)PropertiesEdit; } }
		/// <summary>
		/// When the base type is object, the type is treated as DateTime. For example, a base
		/// result of object yields DateTime, while a base result of string is returned unchanged as
		/// string.
		/// </summary>
		protected internal override Type GetDataType() {
			Type baseDataType = base.GetDataType();
			// Only an exact typeof(object) match is replaced, so any concrete type the base
			// reports, even a non-date one, wins over the DateTime default.
			return (baseDataType == typeof(object)) ? typeof(DateTime) : baseDataType;
		}
	}
	#endregion
	#region GridViewDataSpinEditColumn
	public class GridViewDataSpinEditColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new SpinEditProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SpinEditProperties PropertiesSpinEdit { get { return (SpinEditProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataComboBoxColumn
	public class GridViewDataComboBoxColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new ComboBoxProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ComboBoxProperties PropertiesComboBox { get { return (ComboBoxProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataDropDownEditColumn
	public class GridViewDataDropDownEditColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new DropDownEditProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DropDownEditProperties PropertiesDropDownEdit { get { return (DropDownEditProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataProgressBarColumn
	public class GridViewDataProgressBarColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new ProgressBarProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ProgressBarProperties PropertiesProgressBar { get { return (ProgressBarProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataColorEditColumn
	public class GridViewDataColorEditColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new ColorEditProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColorEditProperties PropertiesColorEdit { get { return (ColorEditProperties)PropertiesEdit; } }
	}
	#endregion
	#region GridViewDataTimeEditColumn
	public class GridViewDataTimeEditColumn : GridViewEditDataColumn {
		protected override EditPropertiesBase CreateEditProperties() {
			return new TimeEditProperties(this);
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the column editor's settings."), Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimeEditProperties PropertiesTimeEdit { get { return (TimeEditProperties)PropertiesEdit; } }
		/// <summary>
		/// Time edit columns report auto filtering as unavailable whatever their other settings
		/// are, because this override returns a constant false.
		/// </summary>
		protected internal override bool GetAllowAutoFilter() {
			return false;
		}
	}
	#endregion

	#region GridViewCommandColumnButton
	/// <summary>
	/// Holds one standard command button of a fixed ButtonType for a command column. Visible and
	/// Text live in the state bag with defaults of false and empty, and Image is a child state
	/// object. ButtonType and the column are fixed at construction and have no setters.
	/// </summary>
	public class GridViewCommandColumnButton : StateManager {
		private GridViewCommandColumn column;
		private ColumnCommandButtonType buttonType;
		private ImageProperties image;
		public GridViewCommandColumnButton(GridViewCommandColumn column, ColumnCommandButtonType buttonType) {
			this.column = column;
			this.buttonType = buttonType;
			// The image settings are created with the column as their owner; the custom button
			// below builds its ImageProperties without one.
			this.image = new ImageProperties(column);
		}
		protected internal GridViewCommandColumn Column { get { return column; } }
		/// <summary>
		/// Returns null when the button has no column, which leads DefaultText to its static
		/// fallback.
		/// </summary>
		protected ASPxGridView Grid { get { return Column == null ? null : Column.Grid; } }
		[Browsable(false)]
		public ColumnCommandButtonType ButtonType { get { return buttonType; } }
		public override string ToString() {
			return string.Empty;
		}
		[NotifyParentProperty(true), DefaultValue(false),
		Description("Gets or sets whether the button is displayed within command column cells."), Category("Appearance")]
		public bool Visible {
			get { return GetBoolProperty("Visible", false); }
			set {
				// Returning early on an equal value keeps OnChanged from firing. Setting Visible
				// to true twice notifies the column only once.
				if(value == Visible) return;
				SetBoolProperty("Visible", false, value);
				OnChanged();
			}
		}
		[NotifyParentProperty(true), DefaultValue(""), Category("Appearance"), Localizable(true),
		Description("Gets or sets the button's text.")]
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set {
				// Uses the same equality guard; a null value compares unequal to the empty
				// default, so it still reaches SetStringProperty.
				if(value == Text) return;
				SetStringProperty("Text", string.Empty, value);
				OnChanged();
			}
		}
		protected string DefaultText {
			get {
				// Without a grid, the text comes from the static default table for this
				// ButtonType. With a grid, the grid's SettingsText supplies it, so grid-level text
				// settings can apply.
				if (Grid == null) return ASPxGridViewTextSettings.GetCommandButtonDefaultText(ButtonType);
				return Grid.SettingsText.GetCommandButtonText(ButtonType);
			}
		}
		/// <summary>
		/// Text "Save" returns "Save". An empty or null Text falls through to DefaultText.
		/// </summary>
		protected internal string GetText() {
			if(!string.IsNullOrEmpty(Text)) return Text;
			return DefaultText;
		}
		[PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true),
		Description("Gets the settings of an image displayed within the button."), Category("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ImageProperties Image {
			get { return image;	}
		}
		protected virtual void OnChanged() {
			if(Column != null) Column.OnColumnChanged();
		}
		/// <summary>
		/// Copies through the public setters, so each value that differs raises OnChanged on this
		/// button's column. ButtonType and the owning column are left as they are.
		/// </summary>
		public virtual void Assign(GridViewCommandColumnButton source) {
			Visible = source.Visible;
			Image.Assign(source.Image);
			Text = source.Text;
		}
		protected override IStateManager[] GetStateManagedObjects() {
			// Listing Image here makes its state tracked and saved together with this button's own
			// state.
			return new IStateManager[] { Image };
		}
	}
	#endregion
	#region GridViewCommandColumnCustomButton
	/// <summary>
	/// A user-defined command button identified by ID and/or Text. Its Visibility decides in which
	/// cell types and row states it is shown.
	/// </summary>
	public class GridViewCommandColumnCustomButton : CollectionItem {
		private ImageProperties image;
		public GridViewCommandColumnCustomButton() {
			this.image = new ImageProperties();
		}
		protected GridViewCommandColumnCustomButtonCollection ButtonCollection { 
			// The as cast yields null when the button is outside any collection or in a different
			// collection type. In that case Column is null and OnChanged does nothing.
			get { return Collection as GridViewCommandColumnCustomButtonCollection; } 
		}
		protected internal GridViewCommandColumn Column {
			get { return ButtonCollection == null ? null : ButtonCollection.Column; }
		}
		[NotifyParentProperty(true), DefaultValue(""), Category("Behavior"), Localizable(true),
		Description("Gets or sets a value that identifies the custom button.")]
		public string ID {
			get { return GetStringProperty("ID", string.Empty); }
			set {
				if(value == ID) return;
				SetStringProperty("ID", string.Empty, value);
				OnChanged();
			}
		}
		[DefaultValue(GridViewCustomButtonVisibility.BrowsableRow), NotifyParentProperty(true), Category("Appearance"),
		Description("Gets or sets a value that specifies in which rows the custom button is displayed.")]
		public GridViewCustomButtonVisibility Visibility {
			get { return (GridViewCustomButtonVisibility)GetEnumProperty("Visibility", GridViewCustomButtonVisibility.BrowsableRow); }
			set {
				if(value == Visibility) return;
				SetEnumProperty("Visibility", GridViewCustomButtonVisibility.BrowsableRow, value);
				OnChanged();
			}
		}
		/// <summary>
		/// Check order matters. Invisible wins outright, and FilterRow buttons appear only in
		/// filter cells. The Filter cell check must follow the FilterRow check, or FilterRow
		/// buttons would never show. Example: AllDataRows in a Data cell of an editing row gives
		/// true, while BrowsableRow in that same row gives false. Any value not tested below falls through to false.
		/// </summary>
		protected internal bool IsVisible(GridViewTableCommandCellType cellType, bool isEditingRow) {
			if(Visibility == GridViewCustomButtonVisibility.Invisible) return false;
			// A FilterRow button is shown in filter cells and in no other cell, whatever the row's
			// edit state.
			if(Visibility == GridViewCustomButtonVisibility.FilterRow) return cellType == GridViewTableCommandCellType.Filter;
			if(cellType == GridViewTableCommandCellType.Filter) return false;
			// AllDataRows ignores isEditingRow but still excludes any non-Data cell type.
			if(Visibility == GridViewCustomButtonVisibility.AllDataRows) return cellType == GridViewTableCommandCellType.Data;
			// Past this point the row's edit state decides. For example, EditableRow in a browsing
			// row gives false.
			if(isEditingRow) return Visibility == GridViewCustomButtonVisibility.EditableRow;
			return Visibility == GridViewCustomButtonVisibility.BrowsableRow;
		}
		[DefaultValue(""), NotifyParentProperty(true), Category("Appearance"), Localizable(true),
		Description("Gets or sets the button's text.")]
		public string Text {
			get { return GetStringProperty("Text", string.Empty); }
			set {
				if(value == Text) return;
				SetStringProperty("Text", string.Empty, value);
				OnChanged();
			}
		}
		[NotifyParentProperty(true), Category("Appearance"),
		PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("Gets the settings of an image displayed within the custom button.")]
		public ImageProperties Image {
			get { return image; }
		}
		/// <summary>
		/// A source of any other CollectionItem type is ignored silently, leaving this button
		/// unchanged.
		/// </summary>
		public override void Assign(CollectionItem source) {
			GridViewCommandColumnCustomButton sourceButton = source as GridViewCommandColumnCustomButton;
			if(sourceButton == null) return;
			ID = sourceButton.ID;
			Text = sourceButton.Text;
			Visibility = sourceButton.Visibility;
			// ID, Text and Visibility go through their setters, so each differing value notifies
			// the column. The image settings are copied by ImageProperties.Assign.
			Image.Assign(sourceButton.Image);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			return new IStateManager[] { Image };
		}
		/// <summary>
		/// GetText and GetID fall back on each other. ID "del" with empty Text gives text "del",
		/// and Text "Go" with empty ID gives ID "Go". When both are empty, both return an empty
		/// string.
		/// </summary>
		protected internal string GetText() {
			if(!string.IsNullOrEmpty(Text)) return Text;
			return ID;
		}
		protected internal string GetID() {
			if(!string.IsNullOrEmpty(ID)) return ID;
			return Text;
		}
		protected virtual void OnChanged() {
			if(Column != null) Column.OnColumnChanged();
		}
	}
	#endregion
	#region GridViewCommandColumnCustomButtonCollection
	public class GridViewCommandColumnCustomButtonCollection : Collection<GridViewCommandColumnCustomButton> {
		private GridViewCommandColumn column;
		public GridViewCommandColumnCustomButtonCollection(GridViewCommandColumn column) {
			this.column = column;
		}
		[Description("Gets a command column that owns this collection.")]
		public GridViewCommandColumn Column { get { return column; } }
		public override string ToString() {
			return string.Empty;
		}
		[Browsable(false)]
		public GridViewCommandColumnCustomButton this[string IDorText] {
			get {
				foreach(GridViewCommandColumnCustomButton button in this) {
					if(button.ID == IDorText) return button;
				}
				foreach(GridViewCommandColumnCustomButton button in this) {
					if(button.Text == IDorText) return button;
				}
				return null;
			}
		}
		/// <summary>
		/// Adding, removing or reordering buttons notifies the owning column as well, matching the
		/// notifications raised by edits to individual buttons.
		/// </summary>
		protected override void OnChanged() {
			base.OnChanged();
			if(Column != null) Column.OnColumnChanged();
		}
	}
	#endregion
}
