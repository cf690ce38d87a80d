// Stand-in for the outside framework's web classes library (its Web, Web.ASPxClasses and
// Web.ASPxClasses.Internal namespaces): only the members that src/ calls, written from those
// callers. The two marker attributes and WebColumnCollectionBase sit where the files of src/ see
// them without a using directive of their own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	/// <summary>
	/// Imitates the framework classes that the grid code builds on. StateManager keeps named values
	/// in a StateBag made on first use and drives tracking, saving and loading of child state
	/// through ViewStateUtils, which stores the own state first and then one entry per child.
	/// PropertiesBase and Collection report changes to their owner or to OnChanged, and an
	/// UpdateLock holds these reports back between BeginUpdate and EndUpdate. Collection sets each
	/// item's back reference when the item is added or removed. WebColumnCollectionBase refuses
	/// items of the wrong type. CommonUtils checks for negative values and lists the properties
	/// that differ from their defaults.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AutoFormatDisableAttribute : Attribute {
	}
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AutoFormatEnableAttribute : Attribute {
	}
}

namespace DevExpress.Web.ASPxClasses {
	using DevExpress.Web.ASPxClasses.Internal;

	public interface IPropertiesOwner {
		void Changed(PropertiesBase properties);
	}
	public interface IWebControlObject {
	}
	public enum PopupHorizontalAlign { NotSet, LeftSides, Center, RightSides }
	public enum PopupVerticalAlign { NotSet, TopSides, Middle, BottomSides }

	public class StateManager : IStateManager {
		StateBag viewState;
		bool isTrackingViewState;
		protected StateBag ViewState {
			get {
				if(viewState == null) {
					viewState = new StateBag();
					if(isTrackingViewState)
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}
		object GetObjectProperty(string name, object defaultValue) {
			object value = ViewState[name];
			return value != null ? value : defaultValue;
		}
		void SetObjectProperty(string name, object defaultValue, object value) {
			if(object.Equals(value, defaultValue))
				ViewState.Remove(name);
			else
				ViewState[name] = value;
		}
		protected bool GetBoolProperty(string name, bool defaultValue) {
			return (bool)GetObjectProperty(name, defaultValue);
		}
		protected void SetBoolProperty(string name, bool defaultValue, bool value) {
			SetObjectProperty(name, defaultValue, value);
		}
		protected int GetIntProperty(string name, int defaultValue) {
			return (int)GetObjectProperty(name, defaultValue);
		}
		protected void SetIntProperty(string name, int defaultValue, int value) {
			SetObjectProperty(name, defaultValue, value);
		}
		protected string GetStringProperty(string name, string defaultValue) {
			return (string)GetObjectProperty(name, defaultValue);
		}
		protected void SetStringProperty(string name, string defaultValue, string value) {
			SetObjectProperty(name, defaultValue, value);
		}
		protected object GetEnumProperty(string name, object defaultValue) {
			return GetObjectProperty(name, defaultValue);
		}
		protected void SetEnumProperty(string name, object defaultValue, object value) {
			SetObjectProperty(name, defaultValue, value);
		}
		protected Unit GetUnitProperty(string name, Unit defaultValue) {
			return (Unit)GetObjectProperty(name, defaultValue);
		}
		protected void SetUnitProperty(string name, Unit defaultValue, Unit value) {
			SetObjectProperty(name, defaultValue, value);
		}
		protected virtual IStateManager[] GetStateManagedObjects() {
			return new IStateManager[0];
		}
		bool IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }
		void IStateManager.TrackViewState() {
			isTrackingViewState = true;
			if(viewState != null)
				((IStateManager)viewState).TrackViewState();
			ViewStateUtils.TrackViewState(GetStateManagedObjects());
		}
		object IStateManager.SaveViewState() {
			object state = viewState != null ? ((IStateManager)viewState).SaveViewState() : null;
			return ViewStateUtils.SaveViewState(state, GetStateManagedObjects());
		}
		void IStateManager.LoadViewState(object savedState) {
			object state = ViewStateUtils.LoadViewState(savedState, GetStateManagedObjects());
			if(state != null)
				((IStateManager)ViewState).LoadViewState(state);
		}
	}

	// Holds a change back between BeginUpdate and EndUpdate, so that it is told once at the end.
	internal class UpdateLock {
		int lockCount;
		bool changedInUpdate;
		public void Begin() {
			lockCount++;
		}
		// True when the last update ends with a change held back.
		public bool End() {
			lockCount--;
			if(lockCount > 0 || !changedInUpdate) return false;
			changedInUpdate = false;
			return true;
		}
		// True when the change may be told now.
		public bool Change() {
			if(lockCount == 0) return true;
			changedInUpdate = true;
			return false;
		}
	}

	public class PropertiesBase : StateManager, IPropertiesOwner {
		IPropertiesOwner owner;
		UpdateLock updateLock = new UpdateLock();
		public PropertiesBase() : this(null) {
		}
		public PropertiesBase(IPropertiesOwner owner) {
			this.owner = owner;
		}
		protected IPropertiesOwner Owner { get { return owner; } }
		public void BeginUpdate() {
			updateLock.Begin();
		}
		public void EndUpdate() {
			if(updateLock.End())
				Changed();
		}
		protected void Changed() {
			if(updateLock.Change() && owner != null)
				owner.Changed(this);
		}
		public virtual void Assign(PropertiesBase source) {
		}
		void IPropertiesOwner.Changed(PropertiesBase properties) {
			Changed();
		}
	}

	public class CollectionItem : StateManager {
		Collection collection;
		[Browsable(false)]
		public Collection Collection { get { return collection; } }
		internal void SetCollection(Collection collection) {
			this.collection = collection;
		}
		public virtual void Assign(CollectionItem source) {
		}
	}

	public class Collection : CollectionBase, IStateManager {
		IWebControlObject owner;
		UpdateLock updateLock = new UpdateLock();
		bool isTrackingViewState;
		public Collection() : this(null) {
		}
		public Collection(IWebControlObject owner) {
			this.owner = owner;
		}
		[Browsable(false)]
		public IWebControlObject Owner { get { return owner; } }
		public void BeginUpdate() {
			updateLock.Begin();
		}
		public void EndUpdate() {
			if(updateLock.End())
				OnChanged();
		}
		protected virtual void OnChanged() {
		}
		void Changed() {
			if(updateLock.Change())
				OnChanged();
		}
		public void Assign(Collection source) {
			BeginUpdate();
			try {
				Clear();
				foreach(CollectionItem item in source) {
					CollectionItem copy = (CollectionItem)Activator.CreateInstance(item.GetType());
					copy.Assign(item);
					List.Add(copy);
				}
			}
			finally {
				EndUpdate();
			}
		}
		protected override void OnInsertComplete(int index, object value) {
			((CollectionItem)value).SetCollection(this);
			if(isTrackingViewState)
				((IStateManager)value).TrackViewState();
			Changed();
		}
		protected override void OnRemoveComplete(int index, object value) {
			((CollectionItem)value).SetCollection(null);
			Changed();
		}
		protected override void OnClear() {
			foreach(CollectionItem item in InnerList)
				item.SetCollection(null);
		}
		protected override void OnClearComplete() {
			Changed();
		}
		IStateManager[] GetItems() {
			IStateManager[] items = new IStateManager[Count];
			InnerList.CopyTo(items);
			return items;
		}
		bool IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }
		void IStateManager.TrackViewState() {
			isTrackingViewState = true;
			ViewStateUtils.TrackViewState(GetItems());
		}
		object IStateManager.SaveViewState() {
			return ViewStateUtils.SaveViewState(null, GetItems());
		}
		void IStateManager.LoadViewState(object savedState) {
			ViewStateUtils.LoadViewState(savedState, GetItems());
		}
	}

	public class Collection<T> : Collection where T : CollectionItem {
		public Collection() {
		}
		public T this[int index] { get { return (T)List[index]; } }
		public void Add(T item) {
			List.Add(item);
		}
	}

	public abstract class WebColumnCollectionBase : Collection {
		protected WebColumnCollectionBase(IWebControlObject owner) : base(owner) {
		}
		public DevExpress.Web.ASPxEditors.WebColumnBase this[int index] { get { return (DevExpress.Web.ASPxEditors.WebColumnBase)List[index]; } }
		protected abstract Type GetKnownType();
		protected override void OnInsert(int index, object value) {
			if(!GetKnownType().IsInstanceOfType(value))
				throw new ArgumentException("The collection accepts " + GetKnownType().Name + " items only.");
			base.OnInsert(index, value);
		}
	}

	public class ImageProperties : PropertiesBase {
		public ImageProperties() {
		}
		public ImageProperties(IPropertiesOwner owner) : base(owner) {
		}
		[DefaultValue(""), NotifyParentProperty(true)]
		public string Url {
			get { return GetStringProperty("Url", string.Empty); }
			set {
				SetStringProperty("Url", string.Empty, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			ImageProperties image = source as ImageProperties;
			if(image != null)
				Url = image.Url;
		}
	}

	public class SettingsLoadingPanel : PropertiesBase {
		public SettingsLoadingPanel(IPropertiesOwner owner) : base(owner) {
		}
		[DefaultValue(true), NotifyParentProperty(true)]
		public virtual bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set {
				SetBoolProperty("Enabled", true, value);
				Changed();
			}
		}
		public override void Assign(PropertiesBase source) {
			SettingsLoadingPanel settings = source as SettingsLoadingPanel;
			if(settings != null)
				Enabled = settings.Enabled;
		}
	}

	public class AppearanceStyleBase : Style {
		public virtual void Assign(Style source) {
			CopyFrom(source);
		}
	}
}

namespace DevExpress.Web.ASPxClasses.Internal {
	public static class CommonUtils {
		public static void CheckNegativeValue(int value, string propertyName) {
			if(value < 0)
				throw new ArgumentOutOfRangeException(propertyName, value, "The value of " + propertyName + " cannot be negative.");
		}
		// Lists the settable properties whose value differs from their DefaultValue.
		public static string GetObjectText(object obj) {
			List<string> texts = new List<string>();
			foreach(PropertyInfo property in obj.GetType().GetProperties()) {
				DefaultValueAttribute defaultValue = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
				if(defaultValue == null || !property.CanWrite) continue;
				object value = property.GetValue(obj, null);
				if(!object.Equals(value, defaultValue.Value))
					texts.Add(property.Name + " = " + value);
			}
			return string.Join(", ", texts.ToArray());
		}
	}

	public static class ViewStateUtils {
		public static IStateManager[] GetMergedStateManagedObjects(IStateManager[] baseObjects, params IStateManager[] objects) {
			IStateManager[] result = new IStateManager[baseObjects.Length + objects.Length];
			baseObjects.CopyTo(result, 0);
			objects.CopyTo(result, baseObjects.Length);
			return result;
		}
		public static void TrackViewState(IStateManager[] objects) {
			foreach(IStateManager obj in objects)
				obj.TrackViewState();
		}
		// The own state first, then one state for each object, in order.
		public static object SaveViewState(object ownState, IStateManager[] objects) {
			object[] states = new object[objects.Length + 1];
			states[0] = ownState;
			for(int i = 0; i < objects.Length; i++)
				states[i + 1] = objects[i].SaveViewState();
			return states;
		}
		// Loads each object's state and returns the own state.
		public static object LoadViewState(object savedState, IStateManager[] objects) {
			object[] states = savedState as object[];
			if(states == null) return null;
			for(int i = 0; i < objects.Length && i + 1 < states.Length; i++)
				objects[i].LoadViewState(states[i + 1]);
			return states[0];
		}
	}
}
