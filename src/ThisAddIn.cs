/*
 * The add-in's start: Excel creates ThisAddIn with its Application, then asks it for its ribbons.
 */
namespace EZFreeRibbon
{
    using Microsoft.Office.Tools.Ribbon;
    using Excel = Microsoft.Office.Interop.Excel;

    public class ThisAddIn
    {
        public ThisAddIn(Excel.Application application)
        {
            this.Application = application;
            Globals.ThisAddIn = this;
        }

        public Excel.Application Application { get; private set; }

        public OfficeRibbon[] CreateRibbonObjects()
        {
            var ribbon = new Ribbon1();
            Globals.Ribbons.Register(ribbon);
            return new OfficeRibbon[] { ribbon };
        }
    }
}
