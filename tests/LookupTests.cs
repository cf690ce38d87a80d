/*
 * Exercises the grid lookup through its public members: the lookup settings and how they reach the
 * embedded grid, the filter expression built from the grid's columns, the default text format, the
 * selection written as JSON, and the grid-view settings that forward to the grid. Each test builds
 * its own lookup, so the tests share no state.
 */
using System.Globalization;
using System.Threading;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxGridLookup;
using DevExpress.Web.ASPxGridLookup.Internal;
using DevExpress.Web.ASPxGridView;
using Xunit;

public class LookupTests {
	/// <summary>
	/// Index 0 is Name and index 1 is City, so the filter and format assertions can name fields by
	/// position.
	/// </summary>
	static ASPxGridLookup NewLookup() {
		ASPxGridLookup lookup = new ASPxGridLookup();
		lookup.GridView.Columns.Add(new GridViewDataColumn { FieldName = "Name" });
		lookup.GridView.Columns.Add(new GridViewDataColumn { FieldName = "City" });
		return lookup;
	}

	[Fact]
	public void GridLookupProperties() {
		ASPxGridLookup lookup = NewLookup();
		GridLookupProperties properties = lookup.Properties;
		Assert.Equal(500, properties.IncrementalFilteringDelay);
		properties.IncrementalFilteringDelay = 300;
		Assert.Equal(300, properties.IncrementalFilteringDelay);
		Assert.Equal(";", properties.MultiTextSeparator);
		// With two data columns and no format assigned, the default has one placeholder per
		// column, joined by spaces.
		Assert.Equal("{0} {1}", properties.GetTextFormatString());
		properties.TextFormatString = "{1} ({0})";
		Assert.Equal("{1} ({0})", properties.GetTextFormatString());
		Assert.Equal(GridLookupSelectionMode.Single, properties.SelectionMode);
		properties.SelectionMode = GridLookupSelectionMode.Multiple;
		// Multiple selection is expected to lift the grid's single-row-only restriction.
		Assert.False(lookup.GridView.SettingsBehavior.AllowSelectSingleRowOnly);
		Assert.True(properties.MultiSelect);
		Assert.IsType<GridLookupClientSideEvents>(properties.ClientSideEvents);
		Assert.Same(properties.DropDownWindowStyle, properties.DropDownWindowStyle);
		// The drop-down style is created once and then reused, but the default style is new on
		// every call.
		Assert.NotSame(properties.GetDefaultDropDownWindowStyle(), properties.GetDefaultDropDownWindowStyle());
	}

	[Fact]
	public void ANewFilteringModeGivesTheGridANewExpressionCreator() {
		ASPxGridLookup lookup = NewLookup();
		GridLookupExpressionCreator first = lookup.GridView.ExpressionCreator;
		// Contains is the default mode, and the expression ORs one test per column.
		Assert.Equal("Contains([Name], 'an') Or Contains([City], 'an')", first.CreateExpression("an"));
		lookup.Properties.IncrementalFilteringMode = IncrementalFilteringMode.StartsWith;
		// Changing the mode replaces the grid's creator, so a creator read earlier is no longer
		// the current one.
		Assert.NotSame(first, lookup.GridView.ExpressionCreator);
		// A single quote in the typed text is doubled inside the literal: O'N becomes 'O''N'.
		Assert.Equal("StartsWith([Name], 'O''N') Or StartsWith([City], 'O''N')", lookup.GridView.ExpressionCreator.CreateExpression("O'N"));
		Assert.Equal("", lookup.GridView.ExpressionCreator.CreateExpression(""));
		lookup.Properties.IncrementalFilteringMode = IncrementalFilteringMode.None;
		// Once the mode is None, even non-empty text yields an empty expression.
		Assert.Equal("", lookup.GridView.ExpressionCreator.CreateExpression("an"));
	}

	[Fact]
	public void TheDefaultTextFormatStringCountsDataColumnsAndFollowsTheReadingOrder() {
		ASPxGridLookup lookup = new ASPxGridLookup();
		Assert.Equal("", lookup.Properties.GetTextFormatString());
		GridViewBandColumn band = new GridViewBandColumn();
		band.Columns.Add(new GridViewDataColumn());
		lookup.GridView.Columns.AddRange(new GridViewDataColumn(), new GridViewCommandColumn(), new GridViewDataColumn(), band);
		// The command column adds no placeholder and the band adds its nested data column, so two
		// top-level data columns plus one in the band give three.
		Assert.Equal("{0} {1} {2}", lookup.Properties.GetTextFormatString());
		CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		// A right-to-left UI culture reverses the placeholder order. The culture is restored in
		// finally so that later code on this thread keeps the original culture.
		Thread.CurrentThread.CurrentUICulture = new CultureInfo("he-IL");
		try {
			Assert.Equal("{2} {1} {0}", lookup.Properties.GetTextFormatString());
		}
		finally {
			Thread.CurrentThread.CurrentUICulture = culture;
		}
	}

	[Fact]
	public void TheSelectionStateAsJson() {
		ASPxGridLookup lookup = NewLookup();
		GridViewSelection selection = lookup.GridView.Selection;
		Assert.Equal("null", lookup.Properties.GetSelectionStateJSON());
		selection.SelectRowByKey(3);
		selection.SelectRowByKey(1);
		// In single mode one bare key is reported, here the last one selected.
		Assert.Equal("1", lookup.Properties.GetSelectionStateJSON());
		lookup.Properties.SelectionMode = GridLookupSelectionMode.Multiple;
		selection.SelectRowByKey(3);
		selection.SelectRowByKey("a");
		selection.SelectRowByKey(1);
		// Multiple mode gives an array, with numeric keys written bare and string keys quoted.
		Assert.Equal("[1,3,\"a\"]", lookup.Properties.GetSelectionStateJSON());
		selection.UnselectRowByKey(1);
		Assert.Equal("[3,\"a\"]", lookup.Properties.GetSelectionStateJSON());
		lookup.Properties.SelectionMode = GridLookupSelectionMode.Single;
		// After returning to single mode, the first remaining key, 3, is reported.
		Assert.Equal("3", lookup.Properties.GetSelectionStateJSON());
	}

	[Fact]
	public void GridViewPropertiesReadAndWriteTheLookupsGrid() {
		ASPxGridLookup lookup = new ASPxGridLookup();
		GridViewProperties properties = lookup.GridViewProperties;
		ASPxGridView grid = lookup.GridView;
		Assert.Equal("", properties.ToString());
		properties.EnableRowsCache = false;
		properties.EnableCallbackCompression = false;
		properties.EnableCallBacks = false;
		properties.AccessibilityCompliant = true;
		properties.Caption = "Orders";
		properties.SummaryText = "All orders";
		properties.PreviewFieldName = "Notes";
		properties.DataSourceForceStandardPaging = true;
		Assert.False(grid.EnableRowsCache || grid.EnableCallbackCompression || grid.EnableCallBacks);
		Assert.True(grid.AccessibilityCompliant && grid.DataSourceForceStandardPaging);
		Assert.Equal("Orders", grid.Caption);
		Assert.Equal("All orders", grid.SummaryText);
		Assert.Equal("Notes", grid.PreviewFieldName);
		// The object-valued settings are the grid's own instances, so a change made through either
		// one is seen through the other.
		Assert.Same(grid.Templates, properties.Templates);
		Assert.Same(grid.JSProperties, properties.JSProperties);
		Assert.Same(grid.TotalSummary, properties.TotalSummary);
		Assert.Same(grid.GroupSummary, properties.GroupSummary);
		Assert.Same(grid.SettingsBehavior, properties.SettingsBehavior);
		Assert.Same(grid.SettingsPager, properties.SettingsPager);
		Assert.Same(grid.SettingsEditing, properties.SettingsEditing);
		Assert.Same(grid.Settings, properties.Settings);
		Assert.Same(grid.SettingsText, properties.SettingsText);
		Assert.Same(grid.SettingsCustomizationWindow, properties.SettingsCustomizationWindow);
		Assert.Same(grid.SettingsLoadingPanel, properties.SettingsLoadingPanel);
		Assert.Same(grid.SettingsCookies, properties.SettingsCookies);
		Assert.Same(grid.SettingsDetail, properties.SettingsDetail);
		// ToString lists each assigned setting as Name = Value, separated by a comma and a space.
		Assert.Equal("EnableRowsCache = False, EnableCallbackCompression = False, EnableCallBacks = False, AccessibilityCompliant = True, " +
			"Caption = Orders, SummaryText = All orders, PreviewFieldName = Notes, DataSourceForceStandardPaging = True", properties.ToString());
	}
}
