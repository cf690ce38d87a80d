/*
 * Defines a grid column that hosts command buttons rather than data. The constructor creates seven
 * built-in buttons, one for each ColumnCommandButtonType used here, plus a custom-button
 * collection, all bound to this column. These objects live for the column's lifetime and are
 * exposed through get-only properties. GetStateManagedObjects adds them to the column's own state
 * objects so their settings are carried in state with it. Assign copies another command column's
 * scalar settings, then copies each button's settings into the existing button objects.
 * GetAllowDragDrop resolves the column's three-state drag setting against the grid's behavior
 * settings.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxGridView {
	public class GridViewCommandColumn : GridViewColumn {
		/// <summary>
		/// Created once in the constructor and never replaced. Assign changes their contents, not
		/// the references.
		/// </summary>
		GridViewCommandColumnButton editButton;
		GridViewCommandColumnButton newButton;
		GridViewCommandColumnButton deleteButton;
		GridViewCommandColumnButton selectButton;
		GridViewCommandColumnButton cancelButton;
		GridViewCommandColumnButton updateButton;
		GridViewCommandColumnButton clearFilterButton;
		GridViewCommandColumnCustomButtonCollection customButtons;
		public GridViewCommandColumn() : this(string.Empty) { }
		/// <summary>
		/// Buttons are created before Caption is set, so they already exist when the column first
		/// raises a change.
		/// </summary>
		public GridViewCommandColumn(string caption) {
			editButton = new GridViewCommandColumnButton(this, ColumnCommandButtonType.Edit);
			newButton = new GridViewCommandColumnButton(this, ColumnCommandButtonType.New);
			deleteButton = new GridViewCommandColumnButton(this, ColumnCommandButtonType.Delete);
			selectButton = new GridViewCommandColumnButton(this, ColumnCommandButtonType.Select);
			cancelButton = new GridViewCommandColumnButton(this, ColumnCommandButtonType.Cancel);
			updateButton = new GridViewCommandColumnButton(this, ColumnCommandButtonType.Update);
			clearFilterButton = new GridViewCommandColumnButton(this, ColumnCommandButtonType.ClearFilter);
			customButtons = new GridViewCommandColumnCustomButtonCollection(this);
			this.Caption = caption;
		}
		/// <summary>
		/// InnerProperty persistence and Content serialization write the button's settings as
		/// nested content of the column. Because of this, the property needs no setter.
		/// </summary>
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets the Edit button's settings.")]
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All)]
		public GridViewCommandColumnButton EditButton { get { return editButton; } }
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All)]
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets the New button's settings.")]
		public GridViewCommandColumnButton NewButton { get { return newButton; } }
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets the Delete button's settings.")]
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All)]
		public GridViewCommandColumnButton DeleteButton { get { return deleteButton; } }
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets the Select button's settings.")]
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All)]
		public GridViewCommandColumnButton SelectButton { get { return selectButton; } }
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All)]
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets the Cancel button's settings.")]
		public GridViewCommandColumnButton CancelButton { get { return cancelButton; } }
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All)]
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets the Update button's settings.")]
		public GridViewCommandColumnButton UpdateButton { get { return updateButton; } }
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets the Clear button's settings.")]
		[TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All)]
		public GridViewCommandColumnButton ClearFilterButton { get { return clearFilterButton; } }
		[NotifyParentProperty(true), Category("Data"), Description("Gets the collection of custom buttons. ")]
		[AutoFormatDisable, DefaultValue(null), MergableProperty(false)]
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(UniversalCollectionTypeConverter))]
		public GridViewCommandColumnCustomButtonCollection CustomButtons { get { return customButtons; } }
		/// <summary>
		/// Merges the base column's state objects with every button and the custom-button
		/// collection. Without this, button settings changed at runtime would not be part of the
		/// column's state.
		/// </summary>
		protected override System.Web.UI.IStateManager[] GetStateManagedObjects() {
			return DevExpress.Web.ASPxClasses.Internal.ViewStateUtils.GetMergedStateManagedObjects(
				base.GetStateManagedObjects(),
				EditButton,
				NewButton,
				DeleteButton,
				SelectButton,
				CancelButton,
				UpdateButton,
				ClearFilterButton,
				CustomButtons
			);
		}
		/// <summary>
		/// Default defers to the grid only when the column is attached to one. Otherwise, any value
		/// except False counts as allowed. For example, Default with no grid returns true, and
		/// False returns false whether or not there is a grid.
		/// </summary>
		protected internal override bool GetAllowDragDrop() {
			if (AllowDragDrop == DefaultBoolean.Default && Grid != null)
				return Grid.SettingsBehavior.AllowDragDrop;
			return AllowDragDrop != DefaultBoolean.False;
		}
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets or sets the command button's type.")]
		[DefaultValue(ButtonType.Link)]
		public ButtonType ButtonType {
			// Stored as an integer with Link as the default. A value that was never set reads back
			// as Link.
			get { return (ButtonType)GetIntProperty("ButtonType", (int)ButtonType.Link); }
			set {
				// Returning on an unchanged value avoids raising OnColumnChanged for no-op
				// assignments.
				if(value == ButtonType) return;
				SetIntProperty("ButtonType", (int)ButtonType.Link, (int)value);
				OnColumnChanged();
			}
		}
		[NotifyParentProperty(true), Category("Buttons"), Description("Gets or sets whether an editor(a check box or radio button) used to select/deselect data rows is shown.")]
		[DefaultValue(false)]
		public bool ShowSelectCheckbox {
			get { return GetBoolProperty("ShowSelectCheckbox", false); }
			set {
				if(ShowSelectCheckbox == value) return;
				SetBoolProperty("ShowSelectCheckbox", false, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether end-users can drag the column's header.")]
		public DefaultBoolean AllowDragDrop {
			get { return (DefaultBoolean)GetIntProperty("AllowDragDrop", (int)DefaultBoolean.Default); }
			set {
				if(AllowDragDrop == value) return;
				SetIntProperty("AllowDragDrop", (int)DefaultBoolean.Default, (int)value);
				OnColumnChanged();
			}
		}
		public override string ToString() {
			// Falls back to "#" for a null or empty caption, so an uncaptioned command column
			// still gets a non-empty display string.
			if(!string.IsNullOrEmpty(Caption)) return Caption;
			return "#";
		}
		/// <summary>
		/// Base settings are copied first. If the source is not a command column, only those base
		/// settings are copied.
		/// </summary>
		public override void Assign(DevExpress.Web.ASPxClasses.CollectionItem source) {
			base.Assign(source);
			GridViewCommandColumn column = source as GridViewCommandColumn;
			if(column == null) return;
			ShowSelectCheckbox = column.ShowSelectCheckbox;
			ButtonType = column.ButtonType;
			AllowDragDrop = column.AllowDragDrop;
			// Each button copies the source button's settings into itself, so references to this
			// column's buttons stay valid.
			EditButton.Assign(column.EditButton);
			NewButton.Assign(column.NewButton);
			DeleteButton.Assign(column.DeleteButton);
			SelectButton.Assign(column.SelectButton);
			CancelButton.Assign(column.CancelButton);
			UpdateButton.Assign(column.UpdateButton);
			ClearFilterButton.Assign(column.ClearFilterButton);
			customButtons.Assign(column.CustomButtons);
		}
		/// <summary>
		/// Returns null when the column is not attached to a grid, so callers must check before
		/// reading any text.
		/// </summary>
		protected ASPxGridViewTextSettings Texts { 
			get {
				if(Grid == null) return null;
				return Grid.SettingsText; 
			}
		}
	}
}
