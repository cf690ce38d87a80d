/*
 * Holds the editor-level settings of the grid lookup, building on the drop-down editor base. Plain
 * values are kept through the base class's keyed Get/Set property calls, each with its own
 * default. The selection mode is not stored here: it is read from the owning ASPxGridLookup's grid
 * and written through the lookup. Changing the filtering mode pushes a new expression creator to
 * the grid, and the selection strategy is built on first use and then cached.
 */
using System;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace DevExpress.Web.ASPxGridLookup.Internal {
	public class GridLookupProperties : DropDownEditPropertiesBase {
		internal const int DefaultIncrementalFilteringDelay = 500;
		internal const IncrementalFilteringMode DefaultIncrementalFilteringMode = IncrementalFilteringMode.Contains;
		internal const string MultiTextSeparatorDefault = ";";
		SelectionStrategyOwner selectionStrategyOwner;
		/// <summary>
		/// The owner must be an ASPxGridLookup, because GridLookup casts it directly; any other
		/// owner throws InvalidCastException on the first member that goes through GridLookup.
		/// </summary>
		public GridLookupProperties(IPropertiesOwner owner) : base(owner) {
		}
		public DropDownWindowStyle DropDownWindowStyle {
			get { return DropDownWindowStyleInternal; }
		}
		public int IncrementalFilteringDelay {
			get { return GetIntProperty("IncrementalFilteringDelay", DefaultIncrementalFilteringDelay); }
			set {
				// The getter and setter share one key and one default constant, so both must
				// change together.
				SetIntProperty("IncrementalFilteringDelay", DefaultIncrementalFilteringDelay, value);
			}
		}
		public IncrementalFilteringMode IncrementalFilteringMode {
			get { return (IncrementalFilteringMode)GetEnumProperty("IncrementalFilteringMode", DefaultIncrementalFilteringMode); }
			set {
				SetEnumProperty("IncrementalFilteringMode", DefaultIncrementalFilteringMode, value);
				OnIncrementalFilteringModeChanged();
			}
		}
		public string TextFormatString {
			get { return GetStringProperty("TextFormatString", ""); }
			set { SetStringProperty("TextFormatString", "", value); }
		}
		/// <summary>
		/// Returns Single when the grid allows only one selected row and Multiple otherwise. The
		/// setter hands the change to the lookup, so the grid's settings remain the only place this
		/// mode is held.
		/// </summary>
		public GridLookupSelectionMode SelectionMode {
			get {
				return GridView.SettingsBehavior.AllowSelectSingleRowOnly ?
					GridLookupSelectionMode.Single :
					GridLookupSelectionMode.Multiple;
			}
			set {
				GridLookup.SetGridViewSelectionMode(value);
			}
		}
		public GridLookupClientSideEvents ClientSideEvents {
			get {
				// The as cast yields null if the base holds events of another type;
				// CreateClientSideEvents supplies GridLookupClientSideEvents.
				return base.ClientSideEvents as GridLookupClientSideEvents;
			}
		}
		public string MultiTextSeparator {
			get { return GetStringProperty("MultiTextSeparator", MultiTextSeparatorDefault); }
			set { SetStringProperty("MultiTextSeparator", MultiTextSeparatorDefault, value); }
		}
		protected internal ASPxGridLookup GridLookup { get { return (ASPxGridLookup)Owner; } }
		protected internal GridViewWrapper GridView { get { return GridLookup.GridView; } }
		protected internal SelectionStrategyBase SelectionStrategy {
			get {
				// The strategy is created on first access and reused afterwards, so every caller
				// shares one strategy object for this properties instance.
				if(selectionStrategyOwner == null)
					selectionStrategyOwner = new SelectionStrategyOwner(this);
				return selectionStrategyOwner.SelectionStrategy;
			}
		}
		protected internal bool MultiSelect { get { return SelectionMode == GridLookupSelectionMode.Multiple; } }
		protected override ASPxEditBase CreateEditInstance() {
			return new ASPxGridLookup();
		}
		protected override EditClientSideEventsBase CreateClientSideEvents() {
			return new GridLookupClientSideEvents(this);
		}
		protected void OnIncrementalFilteringModeChanged() {
			GridLookup.AssignNewExpressionCreatorToGridView(GridView);
		}
		/// <summary>
		/// An unset or empty TextFormatString falls back to a default built from the grid's data
		/// column count and right-to-left setting.
		/// </summary>
		protected internal string GetTextFormatString() {
			if(!string.IsNullOrEmpty(TextFormatString))
				return TextFormatString;
			return DefaultTextFormatString;
		}
		protected internal string DefaultTextFormatString { get { return CommonUtils.GetDefaultTextFormatString(GridView.DataColumns.Count, this.IsRightToLeft()); } }
		protected internal AppearanceStyleBase GetDefaultDropDownWindowStyle() {
			return GetDefaultDropDownWindowStyleInternal();
		}
		protected internal string GetSelectionStateJSON() {
			return SelectionStrategy.GetSelectionStateJSON();
		}
	}
}
