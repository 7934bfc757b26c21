namespace EZFreeRibbon.Tests
{
    using System.Linq;
    using Xunit;
    using Excel = Microsoft.Office.Interop.Excel;

    public class RibbonTests
    {
        /// <summary>
        /// Globals.ThisAddIn can be set once a process, so every test shares this add-in.
        /// </summary>
        private static readonly ThisAddIn AddIn = new ThisAddIn(new Excel.ApplicationClass());

        [Fact]
        public void HostStartGivesTheEZFreeTab()
        {
            AddIn.CreateRibbonObjects();

            var tab = Globals.Ribbons.Ribbon1.Tabs.Single();
            Assert.Equal("EZ-Free", tab.Label);
            Assert.Equal(new[] { "group1", "group2" }, tab.Groups.Select(g => g.Name));
        }
    }
}
