namespace EZFreeRibbon.Tests
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Excel as the tests see it: records each macro it is asked to run with the CommandAddin
    /// value stored at that moment, leaves screen updating off as a macro may, and throws when
    /// Fail is set.
    /// </summary>
    internal sealed class RecordingExcel : Excel.Application
    {
        internal readonly List<string> Runs = new List<string>();

        internal string CommandAddinAtRun;

        internal bool Fail;

        public bool ScreenUpdating { get; set; }

        public object Run(object Macro, object Arg1, object Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10, object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20, object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30)
        {
            this.Runs.Add((string)Macro);
            this.CommandAddinAtRun = RegistryUtils.ReadRegKeyR("CommandAddin");
            this.ScreenUpdating = false;
            if (this.Fail)
            {
                throw new COMException("The macro failed.");
            }

            return null;
        }
    }
}
