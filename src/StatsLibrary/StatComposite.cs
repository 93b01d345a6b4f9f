using System.Collections.Generic;

namespace StatsLibrary
{
    /// <summary>
    /// A stat made of other stats, whose sum is its own value plus theirs.
    /// </summary>
    public class StatComposite : Stat
    {
        private readonly List<Stat> _stats = new List<Stat>();

        public StatComposite(string name, int value)
            : base(name, value)
        {
        }

        /// <summary>
        /// No duplicate check: adding one stat twice counts it twice in Sum.
        /// </summary>
        public void Add(Stat stat) => _stats.Add(stat);

        public int Sum()
        {
            var sum = Value;

            foreach (var stat in _stats)
                sum += stat is StatComposite composite ? composite.Sum() : stat.Value;

            return sum;
        }
    }
}
