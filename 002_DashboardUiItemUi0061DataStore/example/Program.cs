/*
 * Implements IDataStore in memory and runs each of its members once from a console program. Only
 * the saved assignment changes: save, load and delete pass through one field, while the master and
 * default objects stay fixed.
 */
using System;
using Dashboard.UiItem.Ui0061.Data;
using Dashboard.UiItem.Ui0061.DataStore;

namespace Dashboard.UiItem.Ui0061.Example
{
    /// <summary>
    /// A caller's own store, kept in memory.
    /// </summary>
    internal class MemoryDataStore : IDataStore
    {
        private readonly Master master = new Master();
        private readonly Assign assignDefault = new Assign();
        /// <summary>
        /// Starts null, so LoadAssign before any SaveAssign returns null.
        /// </summary>
        private Assign assign;

        public Master LoadMaster() { return master; }
        public Assign LoadAssignDefault() { return assignDefault; }
        public Assign LoadAssign() { return assign; }
        public void SaveAssign(Assign assing) { assign = assing; }
        /// <summary>
        /// Clears only the saved assignment, so LoadAssign returns null again while LoadMaster and
        /// LoadAssignDefault still return their objects.
        /// </summary>
        public void DeleteAll() { assign = null; }
        public bool IsAvailable() { return true; }
    }

    /// <summary>
    /// Calls each member of IDataStore once and prints what it gave back.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            IDataStore store = new MemoryDataStore();
            Console.WriteLine("IsAvailable: " + store.IsAvailable());
            Console.WriteLine("LoadMaster: " + store.LoadMaster());
            Console.WriteLine("LoadAssignDefault: " + store.LoadAssignDefault());
            store.SaveAssign(new Assign());
            Console.WriteLine("SaveAssign: saved");
            // Returns the instance saved just above.
            Console.WriteLine("LoadAssign: " + store.LoadAssign());
            store.DeleteAll();
            Console.WriteLine("DeleteAll: deleted");
        }
    }
}
