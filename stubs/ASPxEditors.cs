// Stand-in for the outside framework's editors library (its Web.ASPxEditors and
// Web.ASPxEditors.Internal namespaces): only the members that src/ calls, written from
// those callers. The editor settings classes carry no settings of their own.
using System.ComponentModel;
using System.Globalization;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors.Internal;

namespace DevExpress.Web.ASPxEditors.Internal {
	/// <summary>
	/// Column items keep their caption, name and customization-form flag in the collection item's
	/// property store. A setter that changes a value, or a change reported by an owned properties
	/// object, notifies the owning collection's owner through IWebColumnsOwner when that owner
	/// implements it. Editor settings create their client-side events and drop-down window style on
	/// first read and reuse them afterwards, while the default-style getter builds a new style on
	/// each call. An editor told of a settings change marks its child controls for rebuilding.
	/// </summary>
	public interface IWebColumnsOwner {
		void OnColumnCollectionChanged();
		void OnColumnChanged(WebColumnBase column);
	}
}

namespace DevExpress.Web.ASPxEditors {
	public enum IncrementalFilteringMode { Contains, StartsWith, None }
	public enum ASPxColumnCaptionLocation { Default, Left, Top, Right, Bottom }

	public class WebColumnBase : CollectionItem, IPropertiesOwner {
		[DefaultValue(""), Localizable(true), NotifyParentProperty(true)]
		public string Caption {
			get { return GetStringProperty("Caption", string.Empty); }
			set {
				if(value == Caption) return;
				SetStringProperty("Caption", string.Empty, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(""), NotifyParentProperty(true)]
		public string Name {
			get { return GetStringProperty("Name", string.Empty); }
			set {
				if(value == Name) return;
				SetStringProperty("Name", string.Empty, value);
				OnColumnChanged();
			}
		}
		[DefaultValue(true), NotifyParentProperty(true)]
		public bool ShowInCustomizationForm {
			get { return GetBoolProperty("ShowInCustomizationForm", true); }
			set {
				if(value == ShowInCustomizationForm) return;
				SetBoolProperty("ShowInCustomizationForm", true, value);
				OnColumnChanged();
			}
		}
		public virtual bool IsClickable() {
			return false;
		}
		protected internal void OnColumnChanged() {
			IWebColumnsOwner owner = Collection != null ? Collection.Owner as IWebColumnsOwner : null;
			if(owner != null)
				owner.OnColumnChanged(this);
		}
		protected void TemplatesChanged() {
			OnColumnChanged();
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) {
			OnColumnChanged();
		}
		public override void Assign(CollectionItem source) {
			base.Assign(source);
			WebColumnBase column = source as WebColumnBase;
			if(column == null) return;
			Caption = column.Caption;
			Name = column.Name;
			ShowInCustomizationForm = column.ShowInCustomizationForm;
		}
	}

	public class EditClientSideEventsBase : PropertiesBase {
		public EditClientSideEventsBase(IPropertiesOwner owner) : base(owner) {
		}
	}

	public class EditPropertiesBase : PropertiesBase {
		EditClientSideEventsBase clientSideEvents;
		public EditPropertiesBase(IPropertiesOwner owner) : base(owner) {
		}
		public EditClientSideEventsBase ClientSideEvents {
			get {
				if(clientSideEvents == null)
					clientSideEvents = CreateClientSideEvents();
				return clientSideEvents;
			}
		}
		protected virtual EditClientSideEventsBase CreateClientSideEvents() {
			return new EditClientSideEventsBase(this);
		}
		public bool IsRightToLeft() {
			return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
		}
	}

	public class DropDownWindowStyle : AppearanceStyleBase {
	}

	public abstract class DropDownEditPropertiesBase : EditPropertiesBase {
		DropDownWindowStyle dropDownWindowStyle;
		protected DropDownEditPropertiesBase(IPropertiesOwner owner) : base(owner) {
		}
		protected DropDownWindowStyle DropDownWindowStyleInternal {
			get {
				if(dropDownWindowStyle == null)
					dropDownWindowStyle = new DropDownWindowStyle();
				return dropDownWindowStyle;
			}
		}
		protected DropDownWindowStyle GetDefaultDropDownWindowStyleInternal() {
			return new DropDownWindowStyle();
		}
		protected abstract ASPxEditBase CreateEditInstance();
	}

	// An editor control; changing its properties makes it rebuild its child controls before it renders next.
	public class ASPxEditBase : WebControl, IPropertiesOwner {
		void IPropertiesOwner.Changed(PropertiesBase properties) {
			ChildControlsCreated = false;
		}
	}

	public class ButtonEditProperties : EditPropertiesBase {
		public ButtonEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class MemoProperties : EditPropertiesBase {
		public MemoProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class HyperLinkProperties : EditPropertiesBase {
		public HyperLinkProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class CheckBoxProperties : EditPropertiesBase {
		public CheckBoxProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class DateEditProperties : EditPropertiesBase {
		public DateEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class SpinEditProperties : EditPropertiesBase {
		public SpinEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class ComboBoxProperties : EditPropertiesBase {
		public ComboBoxProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class DropDownEditProperties : EditPropertiesBase {
		public DropDownEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class ProgressBarProperties : EditPropertiesBase {
		public ProgressBarProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class ColorEditProperties : EditPropertiesBase {
		public ColorEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
	public class TimeEditProperties : EditPropertiesBase {
		public TimeEditProperties(IPropertiesOwner owner) : base(owner) { }
	}
}
