/*
 * Declares a storage contract: loading master data, loading default or stored assignments, saving,
 * deleting, availability checks.
 */
using Dashboard.UiItem.Ui0061.Data;

namespace Dashboard.UiItem.Ui0061.DataStore
{
    public interface IDataStore
    {
        Master LoadMaster();
        Assign LoadAssignDefault();
        Assign LoadAssign();
        void SaveAssign(Assign assing);
        void DeleteAll();
        bool IsAvailable();
    }
}
