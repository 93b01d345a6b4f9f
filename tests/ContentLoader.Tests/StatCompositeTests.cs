/*
 * Checks that StatComposite.Sum adds its own value to its stats, going into nested composites.
 */
using StatsLibrary;
using Xunit;

namespace ContentLoader.Tests
{
    /// <summary>
    /// The composite stat that the program sums.
    /// </summary>
    public class StatCompositeTests
    {
        [Fact]
        public void SumsItsOwnValueAndItsStats()
        {
            var composite = new StatComposite("Stealth", 0);
            composite.Add(new RacialStealth(1000));
            composite.Add(new Agility(100));

            Assert.Equal(1100, composite.Sum());

            var outer = new StatComposite("Outer", 5);
            outer.Add(composite);

            // The outer 5 plus the inner composite's 0 + 1000 + 100 gives 1105.
            Assert.Equal(1105, outer.Sum());
        }
    }
}
