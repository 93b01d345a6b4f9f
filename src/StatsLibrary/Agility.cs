namespace StatsLibrary
{
    /// <summary>
    /// The agility stat.
    /// </summary>
    public class Agility : Stat
    {
        /// <summary>
        /// Fixes the stat name to "Agility"; only the value varies.
        /// </summary>
        public Agility(int value)
            : base("Agility", value)
        {
        }
    }
}
