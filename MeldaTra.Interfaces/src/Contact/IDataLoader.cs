/*
 * Two single-method contracts, each passed an IContactData and returning nothing.
 */
namespace MeldaTra.Interfaces.Contact
{
    public interface IDataLoader
    {
        void LoadInfo(IContactData dataSource);
    }

    public interface IDataSaver
    {
        void SaveInfo(IContactData dataStore);
    }
}
