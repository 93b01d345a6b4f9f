/*
 * Console entry point that sets up a content manager from the first argument or a default folder.
 * It loads items and player classes, prints their combined count, and then prints the Sum of a
 * Stealth composite holding two stat parts.
 */
using StatsLibrary;
using System;

namespace ContentLoader
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            var cfm = new ContentFramework.ContentManager(args.Length > 0 ? args[0] : @"C:\Temp\Dats");
            var lc = new LoadContent();
            var items = lc.LoadItems();
            var classes = lc.LoadPlayerClasses();

            Console.WriteLine(items.Count + classes.Count);

            var composite = new StatComposite("Stealth", 0);
            var agility = new Agility(100);
            var stealth = new RacialStealth(1000);

            composite.Add(stealth);
            composite.Add(agility);
            Console.WriteLine(composite.Sum());
        }
    }
}
