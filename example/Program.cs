/*
 * Builds a grid with a plain column, a date column, a band holding a phone column and a command
 * column with one custom button, then a grid lookup over Name and City columns. It prints what
 * these objects return: the column found for a string, the edit button's text before and after a
 * text setting, where the custom button shows, the refusal of a negative export width, the
 * lookup's default text format, its filter for typed text and its selection state. Nothing is
 * rendered, and no page is involved.
 */
using System;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridLookup;
using DevExpress.Web.ASPxGridView;

// Uses the grid and the grid lookup outside a page, and prints what they return.
class Program {
	static void Main() {
		ASPxGridView grid = new ASPxGridView();
		GridViewBandColumn band = new GridViewBandColumn { Caption = "Contact" };
		band.Columns.Add(new GridViewDataColumn { FieldName = "Phone", Caption = "Phone number" });
		GridViewCommandColumn commands = new GridViewCommandColumn("Actions");
		GridViewCommandColumnCustomButton copy = new GridViewCommandColumnCustomButton { ID = "copy", Text = "Copy" };
		commands.CustomButtons.Add(copy);
		grid.Columns.AddRange(new GridViewDataColumn { FieldName = "Name" }, new GridViewDataDateColumn { FieldName = "Born" }, band, commands);
		// A data column matches a string equal to its FieldName or its Caption, so 'Born' is
		// matched by field and 'Phone number' by caption; the second one sits inside the band, so
		// it is found only if the search reaches nested columns.
		PrintColumn("Column with the field name 'Born'", grid.Columns["Born"]);
		PrintColumn("Column with the caption 'Phone number'", grid.Columns["Phone number"]);

		// The localizer's built-in text for CommandEdit is "Edit"; the print after the next line
		// shows what the grid's text setting puts in its place.
		Console.WriteLine("Edit button text: " + commands.EditButton.GetText());
		grid.SettingsText.CommandEdit = "Change";
		Console.WriteLine("Edit button text after SettingsText.CommandEdit = \"Change\": " + commands.EditButton.GetText());
		Console.WriteLine("Custom button shows in a data cell: " + copy.IsVisible(GridViewTableCommandCellType.Data, false));
		Console.WriteLine("Custom button shows in a filter cell: " + copy.IsVisible(GridViewTableCommandCellType.Filter, false));
		try {
			// CommonUtils.CheckNegativeValue throws this exception type for any value below zero,
			// with the property name and the value in its message.
			grid.Columns["Name"].ExportWidth = -1;
		}
		catch(ArgumentOutOfRangeException e) {
			Console.WriteLine("ExportWidth = -1 is refused: " + e.Message);
		}

		ASPxGridLookup lookup = new ASPxGridLookup();
		lookup.GridView.Columns.Add(new GridViewDataColumn { FieldName = "Name" });
		lookup.GridView.Columns.Add(new GridViewDataColumn { FieldName = "City" });
		Console.WriteLine("Lookup's default TextFormatString: " + lookup.Properties.DefaultTextFormatString);
		lookup.Properties.IncrementalFilteringMode = IncrementalFilteringMode.StartsWith;
		// With the StartsWith mode, this gives StartsWith([Name], 'Ber') Or StartsWith([City],
		// 'Ber'). The creator keeps the mode it was built with, so the output shows which mode
		// that is.
		Console.WriteLine("Filter for the typed text 'Ber': " + lookup.GridView.ExpressionCreator.CreateExpression("Ber"));
		lookup.Properties.SelectionMode = GridLookupSelectionMode.Multiple;
		// Under single-row selection, selecting 2 clears 7 and the state is 2. Otherwise the keys
		// stay in select order and the multiple strategy serializes them as [7,2].
		lookup.GridView.Selection.SelectRowByKey(7);
		lookup.GridView.Selection.SelectRowByKey(2);
		Console.WriteLine("Selection state: " + lookup.Properties.GetSelectionStateJSON());
	}
	static void PrintColumn(string title, GridViewColumn column) {
		// The column must be a data column: any other kind fails this cast, and a null column
		// fails at GetType.
		GridViewDataColumn dataColumn = (GridViewDataColumn)column;
		Console.WriteLine("{0}: {1} (field {2}, in band {3})", title, column.GetType().Name, dataColumn.FieldName,
			column.ParentBand != null ? column.ParentBand.Caption : "none");
	}
}
