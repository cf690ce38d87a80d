// Stand-in for the outside framework's utility library (its Utils and Utils.Design namespaces):
// only the members that src/ calls, written from those callers.
using System.ComponentModel;

namespace DevExpress.Utils {
	public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.Utils.Design {
	public class UniversalCollectionTypeConverter : CollectionConverter {
	}
}
