namespace StatsLibrary
{
    /// <summary>
    /// A named stat with an integer value.
    /// </summary>
    public class Stat
    {
        /// <summary>
        /// Name and value are set once here and never change.
        /// </summary>
        public Stat(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public int Value { get; }
    }
}
