/*
 * Tests for the add-in's ribbon, each run against registry values it sets itself. Every test goes
 * through Start, which deletes the add-in's and its siblings' keys, writes the given values,
 * resets the recording Excel and creates a new Ribbon1. Each test then reads labels, images,
 * Checked, Enabled and Visible, or clicks a control. Clicks are checked against the values written
 * back to the registry and against the macro names RecordingExcel captured. The Excel and
 * ThisAddIn fields are static and shared, so each test's state comes from Start.
 */
namespace EZFreeRibbon.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Office.Tools.Ribbon;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// The add-in started as Excel starts it, on settings stored in the registry first. The tests
    /// share one class so that they never touch the registry in parallel.
    /// </summary>
    public class RibbonTests
    {
        /// <summary>
        /// Globals.ThisAddIn can be set once a process, so every test shares this add-in.
        /// </summary>
        private static readonly RecordingExcel Excel = new RecordingExcel();

        /// <summary>
        /// Static field initializers run in textual order, so Excel already holds its instance
        /// here; swapping these two fields would hand the add-in a null Application.
        /// </summary>
        private static readonly ThisAddIn AddIn = new ThisAddIn(Excel);

        [Fact]
        public void HostStartGivesTheEZFreeTab()
        {
            // Single throws unless there is exactly one tab, so this line also checks the tab
            // count.
            var tab = Start().Tabs.Single();

            Assert.Equal("EZ-Free", tab.Label);
            Assert.Equal(new[] { "group1", "group2" }, tab.Groups.Select(g => g.Name));
        }

        [Fact]
        public void SettingsAreShownAtLoad()
        {
            // All values are "1" here; the second Start writes "yes" instead, so only "1" gives
            // the checked box and the On filter.
            var on = Start(("EZFree", "CommandAddin", "1"), ("EZFree", "DoubleClickFilter", "1"), ("EZFree", "Version", "2.5"), ("EZFree", "Q", "S"));
            Assert.True(on.CheckAddin.Checked);
            Assert.Equal("DoubleClick Filter On", on.DoubleClickFilter.Label);
            Assert.Equal("PersonaStatusOnline", on.DoubleClickFilter.OfficeImageId);
            Assert.Equal("EZ-Free Version: 2.5", on.Version.Label);
            Assert.True(on.Sponsor.Enabled);
            Assert.Equal("Sponsored by", on.Sponsor.Label);

            // An empty Q value leaves the sponsor button disabled with the sample sponsor in its
            // label.
            var off = Start(("EZFree", "CommandAddin", "yes"), ("EZFree", "DoubleClickFilter", "yes"), ("EZFree", "Q", ""));
            Assert.False(off.CheckAddin.Checked);
            Assert.Equal("DoubleClick Filter Off", off.DoubleClickFilter.Label);
            Assert.Equal("PersonaStatusBusy", off.DoubleClickFilter.OfficeImageId);
            Assert.False(off.Sponsor.Enabled);
            Assert.Equal("Sponsored by: Sample Sponsor", off.Sponsor.Label);
        }

        [Fact]
        public void InstalledOrRegisteredSiblingsHideTheirPromotions()
        {
            // With two of three siblings installed, only their own promotions hide; XLSubtotal1
            // and group2 stay visible.
            var two = Start(("EZSplit", "Installfolder", "C:\\EZSplit"), ("EZFormat", "Installfolder", "C:\\EZFormat"));
            Assert.False(two.EZSplit1.Visible);
            Assert.False(two.EZFormat1.Visible);
            Assert.True(two.XLSubtotal1.Visible);
            Assert.True(two.group2.Visible);

            var all = Start(("EZSplit", "Installfolder", "C:\\EZSplit"), ("EZFormat", "Installfolder", "C:\\EZFormat"), ("EZFilter", "Installfolder", "C:\\EZFilter"));
            Assert.False(all.XLSubtotal1.Visible);
            Assert.False(all.group2.Visible);

            foreach (var sibling in new[] { "EZSplit", "EZFormat", "EZFilter" })
            {
                // A Status of "Registered" on any one sibling alone, with nothing installed, is
                // enough to hide group2.
                Assert.False(Start((sibling, "Status", "Registered")).group2.Visible);
            }
        }

        [Fact]
        public void DoubleClickFilterTogglesTheStoredSetting()
        {
            var ribbon = Start(("EZFree", "DoubleClickFilter", "1"));
            ribbon.DoubleClickFilter.PerformClick();
            Assert.Equal("DoubleClick Filter Off", ribbon.DoubleClickFilter.Label);
            Assert.Equal("PersonaStatusBusy", ribbon.DoubleClickFilter.OfficeImageId);
            Assert.Equal("0", RegistryUtils.ReadRegKeyR("DoubleClickFilter"));

            // Start deletes the EZFree key, so with nothing stored the first click turns the
            // filter on and stores "1".
            ribbon = Start();
            ribbon.DoubleClickFilter.PerformClick();
            Assert.Equal("DoubleClick Filter On", ribbon.DoubleClickFilter.Label);
            Assert.Equal("PersonaStatusOnline", ribbon.DoubleClickFilter.OfficeImageId);
            Assert.Equal("1", RegistryUtils.ReadRegKeyR("DoubleClickFilter"));
            // Start cleared Runs, so this covers only the click after the second Start: the toggle
            // asks Excel to run no macro.
            Assert.Empty(Excel.Runs);
        }

        [Fact]
        public void AddinCheckBoxStoresTheChoiceBeforeFreeIconMenuRuns()
        {
            var ribbon = Start();
            // The check box flips to checked before the handlers run; CommandAddinAtRun, read
            // inside Run, shows "1" was stored before the macro started.
            ribbon.CheckAddin.PerformClick();
            Assert.Equal("1", RegistryUtils.ReadRegKeyR("CommandAddin"));
            Assert.Equal("1", Excel.CommandAddinAtRun);

            ribbon.CheckAddin.PerformClick();
            Assert.Equal("0", RegistryUtils.ReadRegKeyR("CommandAddin"));
            Assert.Equal("0", Excel.CommandAddinAtRun);
            // Runs is not cleared between the two clicks, so both calls appear in order.
            Assert.Equal(new[] { "ezfree.xla!FreeIconMenu", "ezfree.xla!FreeIconMenu" }, Excel.Runs);
        }

        [Fact]
        public void EachMacroControlRunsItsMacroAndTurnsScreenUpdatingOn()
        {
            var macros = new Dictionary<string, string>
            {
                { "ExposeSubtotals", "XFAssociatedDetail1" },
                { "FixSub", "FixSubtotals" },
                { "UnFix", "UnFixSubtotals" },
                { "OnOffSubtotal", "ToggleSubtotals1" },
                { "ToggleTopBottom", "ToggleUpDown" },
                { "OptimizeOutlines", "ResetOutlineLevelFilter" },
                { "FindRelatedSheets", "RelatedSheets" },
                { "DeleteHiddenRows", "DeleteHiddenRows" },
                { "ResetScrollBar", "ResetScrollBars1" },
                { "Support", "SupportEZFree" },
                { "OpenSample", "RunDemoEZFree" },
                { "MoreInfo", "InfoEZFree" },
                { "GetLatestVersion", "DownloadEZFree" },
                { "Uninstall", "EZFreeUninstall" },
                { "Sponsor", "DisplaySponsorCode" },
                { "EZSplit1", "EZSplitInfo" },
                { "EZFormat1", "EZFormatInfo" },
                { "XLSubtotal1", "XLSubTotalInfo" },
            };
            var ribbon = Start();
            foreach (var pair in macros)
            {
                Excel.Runs.Clear();
                // The controls are non-public instance fields of Ribbon1, so each dictionary key
                // must match a field name exactly.
                var control = (RibbonComponent)typeof(Ribbon1).GetField(pair.Key, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ribbon);
                control.PerformClick();
                Assert.Equal(new[] { "ezfree.xla!" + pair.Value }, Excel.Runs);
                // RecordingExcel.Run leaves ScreenUpdating false, so true here means the handler
                // turned it back on after the macro; pair.Key names the failing control.
                Assert.True(Excel.ScreenUpdating, pair.Key);
            }
        }

        [Fact]
        public void FailingMacroEndsTheClickWithScreenUpdatingOn()
        {
            var ribbon = Start();
            // Fail is set after Start, because Start resets it to false. The test passes only if
            // the click lets no exception through and still turns ScreenUpdating back on.
            Excel.Fail = true;
            ribbon.FixSub.PerformClick();
            Assert.True(Excel.ScreenUpdating);
        }

        /// <summary>
        /// Clears the keys the add-in reads, stores the given values under Software\ + key, and
        /// starts the ribbon as Excel does.
        /// </summary>
        private static Ribbon1 Start(params (string Key, string Name, string Value)[] settings)
        {
            foreach (var key in new[] { "EZFree", "EZSplit", "EZFormat", "EZFilter" })
            {
                // With false as the second argument, a key that does not exist raises no
                // exception.
                Registry.CurrentUser.DeleteSubKeyTree(Constants.REGISTRY_KEYS.SOFTWARE + key, false);
            }

            foreach (var setting in settings)
            {
                RegistryUtils.WriteRegKy(setting.Key, setting.Name, setting.Value);
            }

            Excel.Runs.Clear();
            Excel.Fail = false;
            // Each call registers a new Ribbon1, and the collection keeps one ribbon per type, so
            // it replaces the one from the previous Start.
            AddIn.CreateRibbonObjects();
            return Globals.Ribbons.Ribbon1;
        }
    }
}
