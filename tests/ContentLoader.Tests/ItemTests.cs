/*
 * Checks how an Item built from a DataRow and its columns reads, changes, copies and saves values
 * by column name, including missing, malformed and null ones.
 */
using System.Data;
using ContentLoader.ContentProperty;
using Xunit;

namespace ContentLoader.Tests
{
    /// <summary>
    /// The rules of a content object made from a table row.
    /// </summary>
    public class ItemTests
    {
        [Fact]
        public void ReadsChangesAndCopiesValuesByColumnName()
        {
            var table = new DataTable();
            table.Columns.Add("Number", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Slots", typeof(string));
            table.Columns.Add("Tags", typeof(string));
            // The "1,x" entry holds a non-number, so no Tags array is expected.
            table.Rows.Add(7, "Sword", "1,2,3", "1,x");

            var item = new Item(table.Rows[0], table.Columns);

            Assert.Equal(new[] { 1, 2, 3 }, item.ContentArrays["Slots"]);
            Assert.False(item.ContentArrays.ContainsKey("Tags"));
            Assert.Equal(int.MinValue, item.Properties.ValueOf("Missing"));
            Assert.Equal(string.Empty, item.Properties.TextOf("Missing"));

            // Taken before the changes, so it must still hold 7 and "Sword".
            var copy = item.Properties.Copy();
            item.Properties.AddToValueOf("Number", 5);
            item.Properties.SetTextOf("Name", "Axe");

            // Number saves as 7 + 5 = 12, and values come back in column order.
            Assert.Equal(new object[] { 12, "Axe", "1,2,3", "1,x" }, item.Save().ToArray());
            Assert.Equal(7, copy["Number"].Value);
            Assert.Equal("Sword", copy["Name"].Text);

            // In this row of null cells, the int column saves as null and the string columns save
            // as empty text.
            table.Rows.Add(null, "Blank", null, null);
            var blank = new Item(table.Rows[1], table.Columns);

            Assert.Equal(int.MinValue, blank.Number);
            Assert.Equal(int.MinValue, blank.Properties.ValueOf("Name"));
            Assert.Equal(new object[] { null, "Blank", "", "" }, blank.Save().ToArray());
        }
    }
}
