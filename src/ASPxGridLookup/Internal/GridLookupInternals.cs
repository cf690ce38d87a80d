/*
 * Holds the helpers behind the lookup. One builds a default text format with one placeholder per
 * column. Another turns typed text into a filter expression over every data column of the embedded
 * grid. The selection strategies turn the grid's selected keys into JSON. SelectionStrategyOwner
 * picks the single or multiple strategy from the MultiSelect flag of the lookup properties, and
 * replaces it when that flag changes. The strategies keep no selection of their own and read it
 * from the grid each time.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridView;

namespace DevExpress.Web.ASPxGridLookup.Internal {
	internal static class CommonUtils {
		// "{0} {1} {2}" for three columns, "{2} {1} {0}" when the text reads right to left.
		public static string GetDefaultTextFormatString(int columnCount, bool rightToLeft) {
			// Zero columns gives an empty string; a negative count throws when the array is made.
			string[] placeholders = new string[columnCount];
			for(int i = 0; i < columnCount; i++)
				placeholders[rightToLeft ? columnCount - 1 - i : i] = "{" + i + "}";
			return string.Join(" ", placeholders);
		}
	}

	// Builds the grid's filter expression for a text typed into the lookup.
	public class GridLookupExpressionCreator {
		GridViewWrapper gridView;
		IncrementalFilteringMode mode;
		public GridLookupExpressionCreator(GridViewWrapper gridView, IncrementalFilteringMode mode) {
			this.gridView = gridView;
			this.mode = mode;
		}
		/// <summary>
		/// Each data column, band children included, gets one condition, and all conditions are
		/// joined with Or. A single quote in the text is doubled, so O'Brien becomes 'O''Brien'.
		/// Any mode other than None and StartsWith uses Contains. A grid with no data columns gives
		/// an empty string.
		/// </summary>
		public string CreateExpression(string text) {
			if(string.IsNullOrEmpty(text) || mode == IncrementalFilteringMode.None)
				return string.Empty;
			string function = mode == IncrementalFilteringMode.StartsWith ? "StartsWith" : "Contains";
			List<string> conditions = new List<string>();
			foreach(GridViewDataColumn column in gridView.DataColumns)
				conditions.Add(string.Format("{0}([{1}], '{2}')", function, column.FieldName, text.Replace("'", "''")));
			return string.Join(" Or ", conditions.ToArray());
		}
	}

	public class SelectionStrategyOwner {
		GridLookupProperties properties;
		SelectionStrategyBase selectionStrategy;
		public SelectionStrategyOwner(GridLookupProperties properties) {
			this.properties = properties;
		}
		// Made anew when the selection mode has changed since the last one was made.
		public SelectionStrategyBase SelectionStrategy {
			get {
				// Replacing the strategy loses no selection, since the strategies only read the
				// grid's keys.
				if(selectionStrategy == null || selectionStrategy.MultiSelect != properties.MultiSelect) {
					if(properties.MultiSelect)
						selectionStrategy = new MultipleSelectionStrategy(properties.GridView);
					else
						selectionStrategy = new SingleSelectionStrategy(properties.GridView);
				}
				return selectionStrategy;
			}
		}
	}

	public abstract class SelectionStrategyBase {
		GridViewWrapper gridView;
		protected SelectionStrategyBase(GridViewWrapper gridView) {
			this.gridView = gridView;
		}
		protected GridViewWrapper GridView { get { return gridView; } }
		public abstract bool MultiSelect { get; }
		protected abstract object GetSelectionState();
		public string GetSelectionStateJSON() {
			// The single strategy gives one key or null, serialized as that value or as null; the
			// multiple strategy gives a list, serialized as an array such as [7,2].
			return new JavaScriptSerializer().Serialize(GetSelectionState());
		}
	}

	public class SingleSelectionStrategy : SelectionStrategyBase {
		public SingleSelectionStrategy(GridViewWrapper gridView) : base(gridView) {
		}
		public override bool MultiSelect { get { return false; } }
		// The one selected key, or null when no row is selected.
		protected override object GetSelectionState() {
			// The keys come in select order, so this is the earliest key kept; under single-row
			// selection there is at most one.
			List<object> keys = GridView.Selection.GetSelectedKeys();
			return keys.Count > 0 ? keys[0] : null;
		}
	}

	public class MultipleSelectionStrategy : SelectionStrategyBase {
		public MultipleSelectionStrategy(GridViewWrapper gridView) : base(gridView) {
		}
		public override bool MultiSelect { get { return true; } }
		protected override object GetSelectionState() {
			return GridView.Selection.GetSelectedKeys();
		}
	}
}
