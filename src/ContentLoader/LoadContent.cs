/*
 * Reads the Classes and Items tables through the SQLite adapter and turns each row into a
 * PlayerClass or an Item, keyed by its Number column. Every object built from one table shares
 * that table's column collection.
 */
using ContentFramework;
using ContentLoader.ContentProperty;
using System.Collections.Generic;
using System.Data;

namespace ContentLoader
{
    public class LoadContent
    {
        public Dictionary<int, PlayerClass> LoadPlayerClasses()
        {
            var database = new SQLLiteDatabaseAdapter();
            var returnValue = new Dictionary<int, PlayerClass>();
            var table = database.GetDataTable("Classes");
            PlayerClass player;

            foreach (DataRow row in table.Rows)
            {
                player = new PlayerClass(row, table.Columns);
                // Dictionary.Add throws on a repeated key. Two rows with the same Number, or two
                // rows without a numeric one (both int.MinValue), stop the load with an exception.
                returnValue.Add(player.Properties.ValueOf("Number"), player);
            }

            return returnValue;
        }

        public Dictionary<int, Item> LoadItems()
        {
            var database = new SQLLiteDatabaseAdapter();
            var returnValue = new Dictionary<int, Item>();
            var table = database.GetDataTable("Items");
            Item item;

            foreach (DataRow row in table.Rows)
            {
                item = new Item(row, table.Columns);
                returnValue.Add(item.Properties.ValueOf("Number"), item);
            }

            return returnValue;
        }
    }
}
