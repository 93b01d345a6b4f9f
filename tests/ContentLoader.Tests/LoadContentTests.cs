/*
 * Builds a real Content.db in a temporary folder from the Content.sql schema beside the test
 * binary, points ContentManager at it, and checks that LoadContent returns items and player
 * classes keyed by number.
 */
using System;
using System.Data.SQLite;
using System.IO;
using ContentFramework;
using Xunit;

namespace ContentLoader.Tests
{
    /// <summary>
    /// Loads items and player classes from a Content.db made from Content.sql.
    /// </summary>
    public class LoadContentTests
    {
        [Fact]
        public void LoadsItemsAndPlayerClassesFromTheContentFolder()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            var schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Content.sql"));

            using (var connection = new SQLiteConnection($"Data Source={Path.Combine(folder, "Content.db")}"))
            {
                connection.Open();
                using var command = new SQLiteCommand(schema +
                    "INSERT INTO Items VALUES (7, 'Sword'), (9, 'Bow');" +
                    "INSERT INTO Classes VALUES (3, 'Rogue');", connection);
                command.ExecuteNonQuery();
            }

            // The constructor sets the static ContentPath that SQLLiteDatabaseAdapter reads when
            // it is created, so this call must come before loading, and the instance itself is not
            // kept.
            new ContentManager(folder);
            var loader = new LoadContent();
            var items = loader.LoadItems();
            var classes = loader.LoadPlayerClasses();

            Assert.Equal(new[] { 7, 9 }, items.Keys);
            Assert.Equal("Bow", items[9].Name);
            Assert.Equal(new[] { 3 }, classes.Keys);
            Assert.Equal("Rogue", classes[3].Name);
            Assert.IsType<int>(items[7].Save()[0]);
        }
    }
}
