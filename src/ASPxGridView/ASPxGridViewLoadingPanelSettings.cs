/*
 * Loading panel settings for the grid. They add a display Mode, stored under the key "Mode" with
 * ShowAsPopup as the default, and hide the inherited Enabled flag from designers and code
 * completion. Assign copies the base settings first and then Mode when the source has this type.
 */
namespace DevExpress.Web.ASPxGridView {
	using System.ComponentModel;
	using DevExpress.Web.ASPxClasses;

	public class ASPxGridViewLoadingPanelSettings : SettingsLoadingPanel {
		public ASPxGridViewLoadingPanelSettings(ASPxGridView grid) : base(grid) { }

		[
		DescriptionAttribute("Gets or sets a value that specifies how a Loading Panel is displayed within the ASPxGridView."),
		NotifyParentProperty(true), DefaultValue(GridViewLoadingPanelMode.ShowAsPopup),
		AutoFormatDisable
		]
		public GridViewLoadingPanelMode Mode {
			// The stored enum is cast back to GridViewLoadingPanelMode. ShowAsPopup is returned
			// when nothing has been stored.
			get { return (GridViewLoadingPanelMode)GetEnumProperty("Mode", GridViewLoadingPanelMode.ShowAsPopup); }
			set { 
				SetEnumProperty("Mode", GridViewLoadingPanelMode.ShowAsPopup, value);
				Changed();
			}
		}
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public override bool Enabled {
			// Only forwards to the base property. The attributes above remove it from the property
			// grid, designer serialization and editor completion.
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
		public override void Assign(PropertiesBase source) {
			// Unlike the other settings classes here, there is no BeginUpdate/EndUpdate bracket.
			// Setting Mode therefore calls Changed() directly.
			base.Assign(source);
			ASPxGridViewLoadingPanelSettings settings = source as ASPxGridViewLoadingPanelSettings;
			if(settings != null)
				Mode = settings.Mode;
		}
	}
}
