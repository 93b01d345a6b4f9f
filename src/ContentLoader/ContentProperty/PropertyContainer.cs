/*
 * Holds a content object's named properties as Property structs, each keeping an integer Value or
 * a Text according to its column type. Constructors fill it from a row, from bare columns with
 * empty defaults, or from another dictionary. Lookups give int.MinValue or an empty string for
 * missing keys instead of throwing. Because Property is a struct, each setter reads a copy,
 * changes it and stores it back under the same key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace ContentLoader.ContentProperty
{
    /// <summary>
    /// Property container, was made to enable easier adding, as well as getting
    /// values in a list, and that can be copied.
    /// </summary>
    public class PropertyContainer
    {
        /// <summary>
        /// Both lock objects are static, so every container instance shares them. ValueOf takes the
        /// read lock, and the two integer setters take the write lock.
        /// </summary>
        private static readonly object _lockWrite = new object();
        private static readonly object _lockRead = new object();

        private Dictionary<string, Property> _properties;
        public Dictionary<string, Property> Properties => _properties;

        /// <summary>
        /// Adds one entry per property in dictionary enumeration order. Properties typed exactly as
        /// int add their nullable Value, and every other type adds its Text.
        /// </summary>
        public ArrayList ConvertForSave()
        {
            var list = new ArrayList(_properties.Count);

            foreach (var v in _properties)
            {
                if (v.Value.Type.Equals(typeof(int)))
                    list.Add(v.Value.Value);
                else
                    list.Add(v.Value.Text);
            }

            return list;
        }

        public void DebugPrint()
        {
            foreach (var v in _properties)
            {
                if (v.Value.Type.Equals(typeof(int)))
                    Console.WriteLine($"Property = {v.Key} with value = {v.Value.Value}");
                else
                    Console.WriteLine($"Property = {v.Key} with value = {v.Value.Text}");
            }
        }

        /// <summary>
        /// Maps each key to a string and prefers Value when it is set. For example, Value 42 gives
        /// "42", and a text property gives its Text.
        /// </summary>
        public Dictionary<string, string> Columns
        {
            get
            {
                var returnValue = new Dictionary<string, string>(_properties.Count);

                foreach (var v in _properties)
                {
                    if (v.Value.Value.HasValue)
                        returnValue.Add(v.Key, v.Value.Value.Value.ToString());
                    else
                        returnValue.Add(v.Key, v.Value.Text);
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Replaces any existing properties with one default entry per column. String columns get
        /// empty Text, and other columns get a null Value because an empty string does not parse.
        /// </summary>
        public void AddProperties(DataColumnCollection columns)
        {
            _properties = new Dictionary<string, Property>(columns.Count);

            foreach (DataColumn column in columns)
                _properties.Add(column.ColumnName, new Property(column.DataType, string.Empty));
        }

        public Type TypeOf(string key) => _properties[key].Type;

        /// <summary>
        /// Rebuilds each entry through the Property constructor, passing Value when it is set and
        /// Text otherwise, so the returned dictionary is separate from this one.
        /// </summary>
        public Dictionary<string, Property> Copy()
        {
            var container = new Dictionary<string, Property>(_properties.Count);

            foreach (var prop in _properties)
            {
                if (prop.Value.Value.HasValue)
                    container.Add(prop.Key, new Property(prop.Value.Type, prop.Value.Value.Value));
                else
                    container.Add(prop.Key, new Property(prop.Value.Type, prop.Value.Text));
            }

            return container;
        }

        /// <summary>
        /// Adds a new key, or overwrites the property already stored under that key.
        /// </summary>
        public void AddProperty(string key, Property stat)
        {
            if (_properties.ContainsKey(key) == false)
                _properties.Add(key, stat);
            else
                _properties[key] = stat;
        }

        /// <summary>
        /// Copies the entries into a new dictionary, so later adds here do not change the caller's
        /// dictionary.
        /// </summary>
        public PropertyContainer(Dictionary<string, Property> properties) =>
            _properties = new Dictionary<string, Property>(properties);

        public PropertyContainer(DataRow row, DataColumnCollection columns)
        {
            _properties = new Dictionary<string, Property>(columns.Count);

            foreach (DataColumn column in columns)
                _properties.Add(column.ColumnName, new Property(column.DataType, row[column.ColumnName]));
        }

        public PropertyContainer(DataColumnCollection columns)
        {
            _properties = new Dictionary<string, Property>(columns.Count);

            foreach (DataColumn column in columns)
                _properties.Add(column.ColumnName, new Property(column.DataType, string.Empty));
        }

        /// <summary>
        /// A missing key and a null Value both return int.MinValue, so this result alone cannot
        /// tell them apart.
        /// </summary>
        public int ValueOf(string key)
        {
            lock (_lockRead)
            {
                if (_properties.ContainsKey(key))
                    return _properties[key].Value ?? int.MinValue;
            }

            return int.MinValue;
        }

        public void AddToValueOf(string key, int value)
        {
            lock (_lockWrite)
            {
                if (_properties.ContainsKey(key))
                {
                    // This reads a copy of the struct, so the change is lost unless it is written
                    // back below. A null Value starts from the added amount: null plus 5 gives 5,
                    // and 5 plus 3 gives 8.
                    var tempStat = _properties[key];

                    if (tempStat.Value != null)
                        tempStat.Value += value;
                    else
                        tempStat.Value = value;

                    _properties[key] = tempStat;
                }
            }
        }

        public void SetValueOf(string key, int value)
        {
            lock (_lockWrite)
            {
                if (_properties.ContainsKey(key))
                {
                    var tempStat = _properties[key];

                    tempStat.Value = value;

                    _properties[key] = tempStat;
                }
            }
        }

        public string TextOf(string key)
        {
            if (_properties.ContainsKey(key))
                return _properties[key].Text;

            return string.Empty;
        }

        public bool HasProperty(string key) => _properties.ContainsKey(key);

        public void SetTextOf(string key, string value)
        {
            if (_properties.ContainsKey(key))
            {
                var tempStat = _properties[key];

                tempStat.Text = value;

                _properties[key] = tempStat;
            }
        }
    }
}
