/*
 * Groups of grid settings, each made with the grid as its owner; the behavior and display groups
 * hold flags that the grid's columns and selection read. Each flag setter returns early when the
 * value is unchanged. Otherwise it stores the value and calls Changed, so the grid learns of the
 * change and marks its layout for rebuilding.
 */
namespace DevExpress.Web.ASPxGridView {
	using System.ComponentModel;
	using DevExpress.Web.ASPxClasses;

	public class ASPxGridViewBaseSettings : PropertiesBase {
		public ASPxGridViewBaseSettings(ASPxGridView grid) : base(grid) { }
	}

	public class ASPxGridViewBehaviorSettings : ASPxGridViewBaseSettings {
		public ASPxGridViewBehaviorSettings(ASPxGridView grid) : base(grid) { }

		/// <summary>
		/// GridViewSelection reads this on each SelectRowByKey, and the lookup sets it from its own
		/// selection mode.
		/// </summary>
		[
		DefaultValue(false), NotifyParentProperty(true), AutoFormatDisable,
		Description("Gets or sets whether only one data row can be selected at a time.")
		]
		public bool AllowSelectSingleRowOnly {
			get { return GetBoolProperty("AllowSelectSingleRowOnly", false); }
			set {
				// The early return keeps a repeated assignment from raising a change notice and a
				// layout rebuild. The default false appears in the attribute, the getter and the
				// setter, and all three must agree, because CommonUtils.GetObjectText compares a
				// value with the attribute's default.
				if (value == AllowSelectSingleRowOnly) return;
				SetBoolProperty("AllowSelectSingleRowOnly", false, value);
				Changed();
			}
		}
		[
		DefaultValue(true), NotifyParentProperty(true), AutoFormatDisable,
		Description("Gets or sets whether end-users can drag column headers.")
		]
		public bool AllowDragDrop {
			// A data column whose own AllowDragDrop setting is Default takes this value.
			get { return GetBoolProperty("AllowDragDrop", true); }
			set {
				if (value == AllowDragDrop) return;
				SetBoolProperty("AllowDragDrop", true, value);
				Changed();
			}
		}
		[
		DefaultValue(true), NotifyParentProperty(true), AutoFormatDisable,
		Description("Gets or sets whether end-users can sort data.")
		]
		public bool AllowSort {
			// A data column whose AllowSort is Default takes this value; a column outside any grid
			// takes true instead.
			get { return GetBoolProperty("AllowSort", true); }
			set {
				if (value == AllowSort) return;
				SetBoolProperty("AllowSort", true, value);
				Changed();
			}
		}
		[
		DefaultValue(true), NotifyParentProperty(true), AutoFormatDisable,
		Description("Gets or sets whether end-users can group data.")
		]
		public bool AllowGroup {
			// A data column whose AllowGroup is Default takes this value.
			get { return GetBoolProperty("AllowGroup", true); }
			set {
				if (value == AllowGroup) return;
				SetBoolProperty("AllowGroup", true, value);
				Changed();
			}
		}
	}

	public class ASPxGridViewSettings : ASPxGridViewBaseSettings {
		public ASPxGridViewSettings(ASPxGridView grid) : base(grid) { }

		[
		DefaultValue(false), NotifyParentProperty(true), AutoFormatDisable,
		Description("Gets or sets whether the auto filter row is displayed.")
		]
		public bool ShowFilterRow {
			// A data column whose AllowAutoFilter is Default takes this value; a column outside
			// any grid takes false.
			get { return GetBoolProperty("ShowFilterRow", false); }
			set {
				if (value == ShowFilterRow) return;
				SetBoolProperty("ShowFilterRow", false, value);
				Changed();
			}
		}
		[
		DefaultValue(false), NotifyParentProperty(true), AutoFormatDisable,
		Description("Gets or sets whether filter buttons are displayed within column headers.")
		]
		public bool ShowHeaderFilterButton {
			// A data column whose AllowHeaderFilter is Default takes this value.
			get { return GetBoolProperty("ShowHeaderFilterButton", false); }
			set {
				if (value == ShowHeaderFilterButton) return;
				SetBoolProperty("ShowHeaderFilterButton", false, value);
				Changed();
			}
		}
	}

	public class ASPxGridViewPagerSettings : ASPxGridViewBaseSettings {
		public ASPxGridViewPagerSettings(ASPxGridView grid) : base(grid) { }
	}

	public class ASPxGridViewEditingSettings : ASPxGridViewBaseSettings {
		public ASPxGridViewEditingSettings(ASPxGridView grid) : base(grid) { }
	}

	public class ASPxGridViewCookiesSettings : ASPxGridViewBaseSettings {
		public ASPxGridViewCookiesSettings(ASPxGridView grid) : base(grid) { }
	}

	public class ASPxGridViewDetailSettings : ASPxGridViewBaseSettings {
		public ASPxGridViewDetailSettings(ASPxGridView grid) : base(grid) { }
	}
}
