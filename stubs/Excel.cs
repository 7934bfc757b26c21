/*
 * Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel) and for Excel itself,
 * which neither a registry serves nor runs here. Application is an interface, as in the interop;
 * ApplicationClass plays Excel for the example host: it runs no VBA (the macros of ezfree.xla live
 * in Excel) and writes one line for each macro it is asked to run and each set of ScreenUpdating.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;

    public interface Application
    {
        bool ScreenUpdating { get; set; }

        object Run(object Macro, object Arg1, object Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10, object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20, object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30);
    }

    public class ApplicationClass : Application
    {
        private bool screenUpdating = true;

        public bool ScreenUpdating
        {
            get
            {
                return this.screenUpdating;
            }

            set
            {
                this.screenUpdating = value;
                Console.WriteLine("Excel: ScreenUpdating = " + value);
            }
        }

        public object Run(object Macro, object Arg1, object Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10, object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20, object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30)
        {
            Console.WriteLine("Excel: Run " + Macro);
            return null;
        }
    }
}
