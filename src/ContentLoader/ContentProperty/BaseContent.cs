/*
 * Shared base for content objects whose values come from a database row or from a property
 * dictionary. Each constructor builds a PropertyContainer, and Name, Number and Save all read
 * through it. The row-based path also scans string properties for comma-separated integer lists
 * and caches each list in ContentArrays under its column name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ContentLoader.ContentProperty
{
    /// <summary>
    /// A base content object.
    /// </summary>
    public abstract class BaseContent
    {
        public enum WhereOperation
        {
            Equals,
            Contains,
        }

        /// <summary>
        /// Properties and ContentArrays are filled only when both row and columns are non-null.
        /// </summary>
        protected BaseContent(DataRow row, DataColumnCollection columns, int abilityCount = 0)
        {
            ContentDataBaseEntry = row;
            ContentColumnBaseEntry = columns;

            if (row != null && columns != null)
            {
                Properties = new PropertyContainer(row, columns);

                foreach (var stat in Properties.Properties)
                {
                    // The type check matches on the type's name, ignoring case. A text such as
                    // "3,7,12" becomes {3, 7, 12}, while "3,x" fails to parse and adds nothing.
                    if (stat.Value.Type.Name.ToLower().Contains("string"))
                    {
                        if (stat.Value.Text.Contains(","))
                        {
                            int[] results;

                            if(ConvertStringToArray(stat.Value.Text, out results))
                            {
                                ContentArrays.Add(stat.Key, results);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a DataTable only to get a column collection, with one column per property key,
        /// so ColumnNames works without a row. ContentDataBaseEntry is left unset here.
        /// </summary>
        protected BaseContent(Dictionary<string, Property> properties)
        {
            Properties = new PropertyContainer(properties);

            var table = new DataTable();

            ContentColumnBaseEntry = table.Columns;

            foreach (var propText in Properties.Columns)
            {
                ContentColumnBaseEntry.Add(propText.Key);
            }
        }

        protected BaseContent()
        {
            
        }

        /// <summary>
        /// Returns false at the first piece that is not an int, leaving the array partly filled. An
        /// empty piece, as in "1,,2" or after a trailing comma, also counts as a failure.
        /// </summary>
        private static bool ConvertStringToArray(string data, out int[] array)
        {
            string[] tempSplit = data.Split(',');
            array = new int[tempSplit.Length];

            for (int i = 0; i < array.Length; i++)
            {
                int Value = 0;
                if (Int32.TryParse(tempSplit[i], out Value))
                    array[i] = Value;
                else
                    return false;
            }

            return true;
        }
        public Dictionary<string, int[]> ContentArrays = new Dictionary<string, int[]>();

        public PropertyContainer Properties { get; protected set; }
        public DataRow ContentDataBaseEntry { get; protected set; }
        public DataColumnCollection ContentColumnBaseEntry { get; protected set; }
        public string Description { get; protected set; }
        protected int _updateCount;
        /// <summary>
        /// A missing key gives an empty Name, and a missing key or unset value gives int.MinValue
        /// for Number, following the container's lookups.
        /// </summary>
        public string Name => Properties.TextOf("Name");
        public int Number => Properties.ValueOf("Number");

        public string[] ColumnNames
        {
            get
            {
                var names = new string[ContentColumnBaseEntry.Count];

                for (int i = 0; i < names.Length; i++)
                    names[i] = ContentColumnBaseEntry[i].ColumnName;

                return names;
            }
        }

        public virtual System.Collections.ArrayList Save()
        {
            var returnValue = Properties.ConvertForSave();

            return returnValue;
        }
    }
}
