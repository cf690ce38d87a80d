/*
 * Holds the grid's customization window options (whether it is enabled, its popup alignment and
 * offsets, and its size). Each option is read and written through the base settings' typed helpers
 * under a string key with a default value. The setters for the enabled flag, the alignments and
 * the offsets call Changed() after storing. Width and Height only store their values. Assign
 * copies every option from another instance of this type between BeginUpdate and EndUpdate.
 */
namespace DevExpress.Web.ASPxGridView {
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using DevExpress.Web.ASPxClasses;

	public class ASPxGridViewCustomizationWindowSettings : ASPxGridViewBaseSettings {
		/// <summary>
		/// Default size constants. The int literals convert implicitly to pixel Units, so 150
		/// becomes 150px and 170 becomes 170px.
		/// </summary>
		internal static readonly Unit DefaultWidth = 150;
		internal static readonly Unit DefaultHeight = 170;
		public ASPxGridViewCustomizationWindowSettings(ASPxGridView grid) : base(grid) { }

		[
		DefaultValue(false),
		AutoFormatDisable,
		NotifyParentProperty(true),
		Description("Gets or sets whether the Customization Window is enabled.")
		]
		public bool Enabled {
			// Reads the value kept under the key "Enabled" and falls back to false. The fallback
			// matches the DefaultValue attribute, so designers treat false as the unchanged
			// default.
			get { return GetBoolProperty("Enabled", false); }
			set {
				SetBoolProperty("Enabled", false, value);
				Changed();
			}
		}
		[
		DefaultValue(PopupHorizontalAlign.RightSides),
		AutoFormatDisable, 
		NotifyParentProperty(true),
		Description("Gets or sets the Customization Window's horizontal position relative to the ASPxGridView's borders.")
		]
		public PopupHorizontalAlign PopupHorizontalAlign {
			// The enum helper's result is cast back to PopupHorizontalAlign. RightSides is used
			// both as the fallback and as the DefaultValue.
			get { return (PopupHorizontalAlign)GetEnumProperty("PopupHorizontalAlign", PopupHorizontalAlign.RightSides); }
			set {
				SetEnumProperty("PopupHorizontalAlign", PopupHorizontalAlign.RightSides, value);
				Changed();
			}
		}
		[
		DefaultValue(0), 
		AutoFormatDisable,
		NotifyParentProperty(true),
		Description("Gets or sets the Customization Window's horizontal offset. ")
		]
		public int PopupHorizontalOffset {
			// The offset defaults to 0 here and in the attribute. Negative values are passed to
			// storage unchecked.
			get { return GetIntProperty("PopupHorizontalOffset", 0); }
			set {
				SetIntProperty("PopupHorizontalOffset", 0, value);
				Changed();
			}
		}
		[
		DefaultValue(PopupVerticalAlign.BottomSides),
		AutoFormatDisable, 
		NotifyParentProperty(true),
		Description("Gets or sets the Customization Window's vertical position relative to the ASPxGridView's borders.")
		]
		public PopupVerticalAlign PopupVerticalAlign {
			get { return (PopupVerticalAlign)GetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.BottomSides); }
			set {
				SetEnumProperty("PopupVerticalAlign", PopupVerticalAlign.BottomSides, value);
				Changed();
			}
		}
		[
		DefaultValue(0),
		AutoFormatDisable,
		NotifyParentProperty(true),
		Description("Gets or sets the Customization Window's vertical offset. ")
		]
		public int PopupVerticalOffset {
			get { return GetIntProperty("PopupVerticalOffset", 0); }
			set {
				SetIntProperty("PopupVerticalOffset", 0, value);
				Changed();
			}
		}
		[
		DefaultValue(typeof(Unit), ""),
		AutoFormatDisable,
		NotifyParentProperty(true),
		Description("Gets or sets the Customization Window's width.")
		]
		public Unit Width {
			// Unit.Empty is the fallback, consistent with DefaultValue(typeof(Unit), "") because
			// an empty string converts to Unit.Empty.
			get { return GetUnitProperty("Width", Unit.Empty); }
			set {
				// Unlike the other setters in this class, no Changed() call follows the store.
				SetUnitProperty("Width", Unit.Empty, value);
			}
		}
		[
		DefaultValue(typeof(Unit), ""),
		AutoFormatDisable, 
		NotifyParentProperty(true),
		Description("Gets or sets the Customization Window's height.")
		]
		public Unit Height {
			get { return GetUnitProperty("Height", Unit.Empty); }
			set {
				SetUnitProperty("Height", Unit.Empty, value);
			}
		}
		public override void Assign(DevExpress.Web.ASPxClasses.PropertiesBase source) {
			// The finally block closes the BeginUpdate bracket even if base.Assign or one of the
			// setters throws.
			BeginUpdate();
			try {
				base.Assign(source);
				// For a source of any other PropertiesBase type the as-cast yields null, so only
				// the base-class part is copied.
				ASPxGridViewCustomizationWindowSettings customWindowSettings = source as ASPxGridViewCustomizationWindowSettings;
				if(customWindowSettings != null) {
					Enabled = customWindowSettings.Enabled;
					PopupHorizontalAlign = customWindowSettings.PopupHorizontalAlign;
					PopupHorizontalOffset = customWindowSettings.PopupHorizontalOffset;
					PopupVerticalAlign = customWindowSettings.PopupVerticalAlign;
					PopupVerticalOffset = customWindowSettings.PopupVerticalOffset;
					Width = customWindowSettings.Width;
					Height = customWindowSettings.Height;
				}
			} finally {
				EndUpdate();
			}
		}
	}
}
