/*
 * Designer types: a plain string converter that FieldName names as its TypeConverter, and a column
 * collection editor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.Web.ASPxGridView.Design {
	public class GridViewFieldConverter : StringConverter {
	}

	public class GridViewColumnsCollectionEditor : CollectionEditor {
		public GridViewColumnsCollectionEditor(Type type) : base(type) {
		}
	}
}
