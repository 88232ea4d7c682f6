using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.Model.Contact {
	public enum AddressField { City, PostalCode, State, Country, Url };
	/// <summary>
	/// Tells where a change came from: the user interface, another copy through the file system, a
	/// retry, or a forced regeneration of the contacts (the regencontact switch).
	/// </summary>
	public enum UpdateType { UI, FileSystem, Retry, Forced };
}
