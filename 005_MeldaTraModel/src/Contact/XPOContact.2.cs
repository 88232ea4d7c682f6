using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.Model.Contact {
	public enum AddressField { City, PostalCode, State, Country, Url };
	/// <summary>
	/// Tells where a change came from: the user interface, another copy through the file system, or
	/// a retry.
	/// </summary>
	public enum UpdateType { UI, FileSystem, Retry };
}
