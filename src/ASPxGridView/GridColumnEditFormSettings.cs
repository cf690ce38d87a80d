/*
 * Holds the per-column layout settings a data column uses in the Edit Form: cell spans,
 * visibility, position, and caption text and placement. Every property stores its value as an
 * integer or string in the inherited state store, with a default equal to its DefaultValue
 * attribute. Each setter first normalizes the value, then returns early if it equals the current
 * one. Only a real change is stored, and only then is the owning column notified through
 * OnChanged.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxGridView {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GridColumnEditFormSettings : StateManager {
		/// <summary>
		/// Owning column, supplied once by the constructor. OnChanged dereferences it, so it must
		/// be non-null before any setter changes a value.
		/// </summary>
		GridViewDataColumn column;
		public GridColumnEditFormSettings(GridViewDataColumn column) {
			this.column = column;
		}
		protected GridViewDataColumn Column { get { return column; } }
		/// <summary>
		/// Forwards every effective change to the owning column. No-op assignments never reach here
		/// because each setter returns first.
		/// </summary>
		protected void OnChanged() {
			Column.OnColumnChanged();
		}
		[NotifyParentProperty(true), Description("Gets or sets the number of columns in the Edit Form that the cell spans."), 
		DefaultValue(0)]
		public int ColumnSpan {
			get { return GetIntProperty("ColumnSpan", 0); }
			set {
				// Negative spans are clamped to 0, so ColumnSpan = -3 stores 0. If the span is
				// already 0, nothing is stored and no change is raised.
				value = Math.Max(0, value);
				if(ColumnSpan == value) return;
				SetIntProperty("ColumnSpan", 0, value);
				OnChanged();
			}
		}
		[NotifyParentProperty(true), Description("Gets or sets the number of rows in the Edit Form that the edit cell spans."), 
		DefaultValue(0)]
		public int RowSpan {
			get { return GetIntProperty("RowSpan", 0); }
			set {
				value = Math.Max(0, value);
				if(RowSpan == value) return;
				SetIntProperty("RowSpan", 0, value);
				OnChanged();
			}
		}
		[NotifyParentProperty(true), Description("Gets or sets whether the edit cell that corresponds to the current data column is displayed within the Edit Form."), 
		DefaultValue(DefaultBoolean.Default)]
		public DefaultBoolean Visible {
			// The enum is stored as its integer value and cast back on read. Default is kept
			// distinct from True and False.
			get { return (DefaultBoolean)GetIntProperty("Visible", (int)DefaultBoolean.Default); }
			set {
				if(Visible == value) return;
				SetIntProperty("Visible", (int)DefaultBoolean.Default, (int)value);
				OnChanged();
			}
		}
		[NotifyParentProperty(true), Description("Gets or sets the edit cell's position within the Edit Form."),
		DefaultValue(-1)]
		public int VisibleIndex {
			get { return GetIntProperty("VisibleIndex", -1); }
			set {
				// The floor here is -1 rather than 0, so VisibleIndex = -5 becomes -1, the same
				// value as the default.
				value = Math.Max(-1, value);
				if(VisibleIndex == value) return;
				SetIntProperty("VisibleIndex", -1, value);
				OnChanged();
			}
		}
		[NotifyParentProperty(true), Description("Gets or sets the location of the edit cell's caption."),
		DefaultValue(ASPxColumnCaptionLocation.Default)]
		public ASPxColumnCaptionLocation CaptionLocation {
			get { return (ASPxColumnCaptionLocation)GetIntProperty("CaptionLocation", (int)ASPxColumnCaptionLocation.Default); }
			set {
				if(CaptionLocation == value) return;
				SetIntProperty("CaptionLocation", (int)ASPxColumnCaptionLocation.Default, (int)value);
				OnChanged();
			}
		}
		[NotifyParentProperty(true), Description("Gets or sets the edit cell's caption."),
		DefaultValue("")]
		public string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set {
				// Null is folded into the empty string, so assigning null to an empty caption is
				// treated as no change.
				if(value == null) value = string.Empty;
				if(Caption == value) return;
				SetStringProperty("Caption", string.Empty, value);
				OnChanged();
			}
		}
		/// <summary>
		/// Copies through the public setters, so each differing property raises its own change
		/// notification. The source is dereferenced without a check and must not be null.
		/// </summary>
		public virtual void Assign(GridColumnEditFormSettings source) {
			this.CaptionLocation = source.CaptionLocation;
			this.Caption = source.Caption;
			this.ColumnSpan = source.ColumnSpan;
			this.RowSpan = source.RowSpan;
			this.Visible = source.Visible;
			this.VisibleIndex = source.VisibleIndex;
		}
	}
}
