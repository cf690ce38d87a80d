/*
 * Walks a column tree depth first, and finds the first column whose IsEquals accepts a given
 * string.
 */
using System.Collections.Generic;

namespace DevExpress.Web.ASPxGridView.Internal {
	public class GridViewColumnHelper {
		// The columns in order, each band column followed by the columns it holds.
		public static List<GridViewColumn> GetColumnsRecursive(GridViewColumnCollection columns) {
			List<GridViewColumn> result = new List<GridViewColumn>();
			foreach(GridViewColumn column in columns) {
				result.Add(column);
				GridViewBandColumn band = column as GridViewBandColumn;
				if(band != null)
					result.AddRange(GetColumnsRecursive(band.Columns));
			}
			return result;
		}
		public static GridViewColumn FindColumnByStringRecursive(GridViewColumnCollection columns, string id_field_caption) {
			// The first column in walk order wins; no match gives null.
			foreach(GridViewColumn column in GetColumnsRecursive(columns)) {
				if(column.IsEquals(id_field_caption))
					return column;
			}
			return null;
		}
	}
}
