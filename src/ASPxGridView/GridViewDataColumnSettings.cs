/*
 * Holds a data column's per-column behavior overrides: drag-drop, sorting, grouping, auto-filter,
 * header filter and Filter Control options. Most settings are three-state DefaultBoolean values or
 * enums, stored by integer in the inherited state store with defaults that match their
 * DefaultValue attributes. Each setter returns early when the value is unchanged, stores the new
 * value, and then notifies the owner. Most notify the column through OnChanged.
 * ShowInFilterControl instead notifies the grid's column collection, and only when the column is
 * attached to a grid. Assign copies every setting from another instance through these setters.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors.Internal;
using DevExpress.XtraGrid;

namespace DevExpress.Web.ASPxGridView {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GridViewDataColumnSettings : StateManager {
		/// <summary>
		/// Owning data column, fixed at construction. OnChanged and ShowInFilterControl both
		/// dereference it.
		/// </summary>
		GridViewDataColumn column;
		public GridViewDataColumnSettings(GridViewDataColumn column) : base() {
			this.column = column;
		}
		protected GridViewDataColumn Column { get { return column; } }
		/// <summary>
		/// Forwards a stored change to the owning column. Setters call this only after the new
		/// value has been written.
		/// </summary>
		protected void OnChanged() {
			Column.OnColumnChanged();
        }
		[NotifyParentProperty(true), Description("Gets or sets whether end-users can drag the column's header."), 
		DefaultValue(DefaultBoolean.Default)]
		public DefaultBoolean AllowDragDrop {
			get { return (DefaultBoolean)GetIntProperty("AllowDragDrop", (int)DefaultBoolean.Default); }
			set {
				if(AllowDragDrop == value) return;
				SetIntProperty("AllowDragDrop", (int)DefaultBoolean.Default, (int)value);
				OnChanged();
			}
		}
		/// <summary>
		/// Unlike most settings here, the default is ColumnFilterMode.Value rather than a Default
		/// member. A value that was never set reads back as Value.
		/// </summary>
		[DefaultValue(ColumnFilterMode.Value), NotifyParentProperty(true), Description("Gets or sets how column values are filtered.")]
		public ColumnFilterMode FilterMode {
			get { return (ColumnFilterMode)GetIntProperty("FilterMode", (int)ColumnFilterMode.Value); }
			set {
				if(FilterMode == value) return;
				SetIntProperty("FilterMode", (int)ColumnFilterMode.Value, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(ColumnGroupInterval.Default), NotifyParentProperty(true), Description("Gets or sets how data rows are grouped when grouping by the current column is applied.")]
		public ColumnGroupInterval GroupInterval {
			get { return (ColumnGroupInterval)GetIntProperty("GroupInterval", (int)ColumnGroupInterval.Default); }
			set {
				if(GroupInterval == value) return;
				SetIntProperty("GroupInterval", (int)ColumnGroupInterval.Default, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(ColumnSortMode.Default), NotifyParentProperty(true), Description("Gets or sets how the column's data is sorted when sorting is applied to it.")]
		public ColumnSortMode SortMode {
			get { return (ColumnSortMode)GetIntProperty("SortMode", (int)ColumnSortMode.Default); }
			set {
				if(SortMode == value) return;
				SetIntProperty("SortMode", (int)ColumnSortMode.Default, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether the filter expression entered by an end-user within the auto-filter row cell is automatically applied.")]
		public DefaultBoolean AllowAutoFilterTextInputTimer {
			get { return (DefaultBoolean)GetIntProperty("AllowAutoFilterTextInputTimer", (int)DefaultBoolean.Default); }
			set {
				if(AllowAutoFilterTextInputTimer == value) return;
				SetIntProperty("AllowAutoFilterTextInputTimer", (int)DefaultBoolean.Default, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether end-users can filter data by the column's values.")]
		public DefaultBoolean AllowAutoFilter {
			get { return (DefaultBoolean)GetIntProperty("AllowAutoFilter", (int)DefaultBoolean.Default); }
			set {
				if(AllowAutoFilter == value) return;
				SetIntProperty("AllowAutoFilter", (int)DefaultBoolean.Default, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether filter row buttons are displayed within the auto filter row. ")]
		public DefaultBoolean ShowFilterRowMenu {
			// Uses the enum helpers rather than the integer ones. The default and the compared
			// value stay typed as DefaultBoolean.
			get { return (DefaultBoolean)GetEnumProperty("ShowFilterRowMenu", DefaultBoolean.Default); }
			set {
				if(ShowFilterRowMenu == value) return;
				SetEnumProperty("ShowFilterRowMenu", DefaultBoolean.Default, value);
				OnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether the filter button is displayed within the current column's header. ")]
		public DefaultBoolean AllowHeaderFilter {
			get { return (DefaultBoolean)GetIntProperty("AllowHeaderFilter", (int)DefaultBoolean.Default); }
			set {
				if(AllowHeaderFilter == value) return;
				SetIntProperty("AllowHeaderFilter", (int)DefaultBoolean.Default, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether an end-user can create filter conditions within this column within the Filter Control.")]
		public DefaultBoolean ShowInFilterControl {
			get { return (DefaultBoolean)GetIntProperty("ShowInFilterControl", (int)DefaultBoolean.Default); }
			set {
				// This setter does not call OnChanged, so the column itself is not notified of
				// this change.
				if(ShowInFilterControl == value)
					return;
				SetIntProperty("ShowInFilterControl", (int)DefaultBoolean.Default, (int)value);
				// When the column has no grid, the new value is stored without any notification.
				// The grid notified here is the one current at the time of the set.
				if(Column.Grid != null)
					((IWebColumnsOwner)Column.Grid).OnColumnCollectionChanged();
			}
		}
		[DefaultValue(AutoFilterCondition.Default), NotifyParentProperty(true), Description("Gets or sets the type of the comparison operator used to create filter conditions for the current column.")]
		public AutoFilterCondition AutoFilterCondition {
			get { return (AutoFilterCondition)GetIntProperty("AutoFilterCondition", (int)AutoFilterCondition.Default); }
			set {
				if(this.AutoFilterCondition == value) return;
				SetIntProperty("AutoFilterCondition", (int)AutoFilterCondition.Default, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether end-users can sort data by the column's values.")]
		public DefaultBoolean AllowSort {
			get { return (DefaultBoolean)GetIntProperty("AllowSort", (int)DefaultBoolean.Default); }
			set {
				if(AllowSort == value) return;
				SetIntProperty("AllowSort", (int)DefaultBoolean.Default, (int)value);
				OnChanged();
			}
		}
		[DefaultValue(DefaultBoolean.Default), NotifyParentProperty(true), Description("Gets or sets whether end-users can group data by dragging the column's header to the Group Panel. ")]
		public DefaultBoolean AllowGroup {
			get { return (DefaultBoolean)GetIntProperty("AllowGroup", (int)DefaultBoolean.Default); }
			set {
				if(AllowGroup == value) return;
				SetIntProperty("AllowGroup", (int)DefaultBoolean.Default, (int)value);
				OnChanged();
			}
		}
		/// <summary>
		/// Copies every setting through its setter, so each one that differs raises its own
		/// notification. ShowInFilterControl, set last, notifies the grid rather than the column.
		/// </summary>
		public virtual void Assign(GridViewDataColumnSettings source) {
			// A null source leaves every setting unchanged instead of throwing.
			if(source == null) return;
			this.AllowDragDrop = source.AllowDragDrop;
			this.AllowGroup = source.AllowGroup;
			this.AllowSort = source.AllowSort;
			this.AllowAutoFilter = source.AllowAutoFilter;
			this.AllowHeaderFilter = source.AllowHeaderFilter;
			this.AutoFilterCondition = source.AutoFilterCondition;
			this.AllowAutoFilterTextInputTimer = source.AllowAutoFilterTextInputTimer;
			this.FilterMode = source.FilterMode;
			this.SortMode = source.SortMode;
			this.GroupInterval = source.GroupInterval;
			this.ShowFilterRowMenu = source.ShowFilterRowMenu;
			this.ShowInFilterControl = source.ShowInFilterControl;
		}
	}
}
