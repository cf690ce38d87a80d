/*
 * Builds a lookup editor from an embedded grid, the editor's own properties and a second
 * properties object over that grid. The constructor makes the grid first, because both properties
 * objects and the two setup calls read it. It then maps the lookup's selection mode onto the
 * grid's single-row rule. Last, it gives the grid an expression creator that holds the filtering
 * mode current at that moment.
 */
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridLookup.Internal;

namespace DevExpress.Web.ASPxGridLookup {
	/// <summary>
	/// Single corresponds to the grid's AllowSelectSingleRowOnly being true, Multiple to false.
	/// </summary>
	public enum GridLookupSelectionMode { Single, Multiple }

	public class GridLookupClientSideEvents : EditClientSideEventsBase {
		public GridLookupClientSideEvents(IPropertiesOwner owner) : base(owner) {
		}
	}

	// An editor that drops down a grid and takes its text from the grid's selected rows.
	public class ASPxGridLookup : ASPxEditBase {
		GridViewWrapper gridView;
		GridLookupProperties properties;
		GridViewProperties gridViewProperties;
		public ASPxGridLookup() {
			this.gridView = new GridViewWrapper();
			this.properties = new GridLookupProperties(this);
			this.gridViewProperties = new GridViewProperties(gridView);
			// The lookup starts in Single mode, so the grid's AllowSelectSingleRowOnly starts out
			// true.
			SetGridViewSelectionMode(GridLookupSelectionMode.Single);
			// This call must follow the creation of properties, because the creator reads
			// Properties.IncrementalFilteringMode.
			AssignNewExpressionCreatorToGridView(gridView);
		}
		[Browsable(false)]
		public GridViewWrapper GridView { get { return gridView; } }
		[Category("Properties"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridLookupProperties Properties { get { return properties; } }
		[Category("Properties"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridViewProperties GridViewProperties { get { return gridViewProperties; } }
		protected internal void SetGridViewSelectionMode(GridLookupSelectionMode mode) {
			GridView.SettingsBehavior.AllowSelectSingleRowOnly = mode == GridLookupSelectionMode.Single;
		}
		/// <summary>
		/// The creator keeps its own copy of the mode. A later change of IncrementalFilteringMode
		/// therefore reaches filtering only after this method runs again.
		/// </summary>
		protected internal void AssignNewExpressionCreatorToGridView(GridViewWrapper gridView) {
			gridView.ExpressionCreator = new GridLookupExpressionCreator(gridView, Properties.IncrementalFilteringMode);
		}
	}

	// The grid that a lookup embeds.
	public class GridViewWrapper : ASPxGridView.ASPxGridView {
		GridLookupExpressionCreator expressionCreator;
		[Browsable(false)]
		public GridLookupExpressionCreator ExpressionCreator {
			get { return expressionCreator; }
			// Only code in this assembly can replace the creator; the lookup's constructor sets
			// it.
			internal set { expressionCreator = value; }
		}
	}
}
