/*
 * Opens a SQLite database on first use and reads, inserts, updates and deletes Configuration rows
 * in it. Each public method awaits Init first, which opens the connection and creates the
 * Configuration table once, then keeps reusing the connection held in the Database field.
 * DeleteConfiguration catches errors and returns -1, while the other methods let exceptions reach
 * the caller.
 */
using Kiosko.Services.Database.Models;
using Kiosko.Utils;
using SQLite;

namespace Kiosko.Services.Database;

public class KioskDatabase
{
    SQLiteAsyncConnection Database;
    public KioskDatabase() { }

    async Task Init()
    {
        // The connection is opened only on the first call that finds the field unset.
        if (Database is not null)
            return;

        try
        {
            Database = new SQLiteAsyncConnection(KioskConstants.DatabasePath, KioskConstants.Flags);
            await Database.CreateTableAsync<Configuration>();
        }
        catch (Exception ex)
        {
            // Errors are written out and Database is left null, so this call fails with a null
            // reference and the next call opens the database again.
            Console.WriteLine(ex);
            Database = null;
        }
    }

    public async Task<Configuration> GetConfiguration()
    {
        await Init();
        // Returns the first stored row, or null when the table is empty.
        return await Database.Table<Configuration>().FirstOrDefaultAsync();
    }
    public async Task<int> SaveConfiguration(Configuration item)
    {
        await Init();
        return await Database.InsertAsync(item);
    }

    public async Task<int> UpdateConfiguration(Configuration item)
    {
        await Init();
        return await Database.UpdateAsync(item);
    }

    public async Task<int> DeleteConfiguration(Configuration item)
    {
        try
        {
            await Init();
            return await Database.DeleteAsync(item);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            // -1 separates a failure from a delete that matched 0 rows.
            return -1;
        }
    }
}
