/*
 * Stand-in for office.dll (Microsoft.Office.Core), which no registry serves: only the control
 * sizes that the ribbon sets.
 */
namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }
}
