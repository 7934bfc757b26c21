/*
 * Does Excel's part for the add-in, and no more: starts it with the stand-in Excel, loads and
 * prints its ribbons, clicks the controls named on the command line as a user would, prints the
 * ribbons again and unloads them.
 */
namespace ExcelHost
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EZFreeRibbon;
    using Microsoft.Office.Tools.Ribbon;
    using Excel = Microsoft.Office.Interop.Excel;

    internal static class Program
    {
        private static void Main(string[] args)
        {
            var addIn = new ThisAddIn(new Excel.ApplicationClass());
            var ribbons = addIn.CreateRibbonObjects();
            foreach (var ribbon in ribbons)
            {
                ribbon.PerformLoad();
            }

            Print(ribbons);
            foreach (var name in args)
            {
                var found = ribbons.SelectMany(r => Controls(r, true)).Where(c => c.Control.Name == name).ToList();
                if (found.Count == 0)
                {
                    Console.WriteLine("No control is named " + name);
                }
                else if (!found[0].Usable)
                {
                    Console.WriteLine(name + " is hidden or disabled: not clicked");
                }
                else
                {
                    Console.WriteLine("Click " + name);
                    found[0].Control.PerformClick();
                }
            }

            Print(ribbons);
            foreach (var ribbon in ribbons)
            {
                ribbon.Dispose();
            }
        }

        /// <summary>
        /// The tabs, groups, controls and menu items below parent in order, each with whether a
        /// user can click it: shown, enabled and inside shown and enabled parents.
        /// </summary>
        private static IEnumerable<(RibbonComponent Control, bool Usable, int Depth)> Controls(RibbonComponent parent, bool usable, int depth = 0)
        {
            var children = parent is OfficeRibbon ribbon ? ribbon.Tabs
                : parent is RibbonTab tab ? tab.Groups
                : parent is RibbonGroup grp ? grp.Items
                : parent is RibbonMenu menu ? menu.Items
                : Enumerable.Empty<RibbonComponent>();
            foreach (var child in children)
            {
                var childUsable = usable && child.Visible && child.Enabled;
                yield return (child, childUsable, depth);
                foreach (var inner in Controls(child, childUsable, depth + 1))
                {
                    yield return inner;
                }
            }
        }

        private static void Print(IEnumerable<OfficeRibbon> ribbons)
        {
            foreach (var c in ribbons.SelectMany(r => Controls(r, true)))
            {
                Console.WriteLine(
                    "{0}{1} {2} \"{3}\"{4}{5}{6}",
                    new string(' ', 2 * c.Depth),
                    c.Control.GetType().Name.Replace("Ribbon", string.Empty),
                    c.Control.Name,
                    c.Control.Label,
                    c.Control.Visible ? string.Empty : " hidden",
                    c.Control.Enabled ? string.Empty : " disabled",
                    (c.Control as RibbonCheckBox)?.Checked == true ? " checked" : string.Empty);
            }
        }
    }
}
