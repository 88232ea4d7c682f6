namespace MeldaTra.Interfaces.Contact
{
    /// <summary>
    /// Order matters: InfoEdit casts the gender combo's index to this enum.
    /// </summary>
    public enum Gender
    {
        Unspecified,
        Male,
        Female
    }

    public enum EmailType
    {
        Home,
        Work
    }

    public enum AddressType
    {
        Home,
        Work
    }

    /// <summary>
    /// A change a record waits to have written out to its contact file.
    /// </summary>
    public enum ChangeType
    {
        None,
        New,
        Changed,
        Deleted
    }

    /// <summary>
    /// E-mail row of a contact.
    /// </summary>
    public interface IXPOEmail<TContact>
    {
    }

    /// <summary>
    /// Phone row of a contact.
    /// </summary>
    public interface IXPOPhone<TContact>
    {
    }

    /// <summary>
    /// Address row of a contact.
    /// </summary>
    public interface IXPOAddress<TContact>
    {
    }
}
