using System.Collections.Generic;
using System.Threading.Tasks;
using Flashy3.Models;
using SQLite;

namespace Flashy3.DAL
{
    /// <summary>
    /// Keeps the user's annotations in a SQLite file; the table is created when the database is
    /// opened, so the first query on a new device finds it empty rather than missing.
    /// </summary>
    public class FlashyDatabase
    {
        readonly SQLiteAsyncConnection database;

        public FlashyDatabase(string dbPath)
        {
            database = new SQLiteAsyncConnection(dbPath);
            database.CreateTableAsync<UserFlashyStructure>().Wait();
        }

        /// <summary>Returns every saved annotation.</summary>
        public Task<List<UserFlashyStructure>> GetItemsAsync()
        {
            return database.Table<UserFlashyStructure>().ToListAsync();
        }

        /// <summary>Updates the annotation when it already has an id, else inserts it as a new row.</summary>
        public Task<int> SaveItemAsync(UserFlashyStructure item)
        {
            if (item.FlashId != 0)
            {
                return database.UpdateAsync(item);
            }
            return database.InsertAsync(item);
        }

        public Task<int> DeleteItemAsync(UserFlashyStructure item)
        {
            return database.DeleteAsync(item);
        }
    }
}
