namespace StatsLibrary
{
    /// <summary>
    /// The stealth stat that a race gives.
    /// </summary>
    public class RacialStealth : Stat
    {
        /// <summary>
        /// Fixes the stat name to "RacialStealth"; only the value varies.
        /// </summary>
        public RacialStealth(int value)
            : base("RacialStealth", value)
        {
        }
    }
}
