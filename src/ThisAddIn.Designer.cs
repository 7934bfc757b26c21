namespace EZFreeRibbon
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonReadOnlyCollection {
        
        internal Ribbon1 Ribbon1 {
            get {
                return this.GetRibbon<Ribbon1>();
            }
        }
    }
    internal class RegistryUtils
    {
        public static bool isHKLM;

        public static void setHKLM()
        {
        }

        public static string ReadRegKey(string value)
        {

            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            string val;
            try
            {
                using (Microsoft.Win32.RegistryKey sk1 = regkey.OpenSubKey(Constants.REGISTRY_KEYS.SOFTWARE1))
                    val = (string)sk1.GetValue(value);
            }
            catch
            {
                return null;
            }
            return val;
        }
        public static string ReadRegKeyR(string value)
        {
            setHKLM();

            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            string val;
            try
            {
                using (Microsoft.Win32.RegistryKey sk1 = regkey.OpenSubKey(Constants.REGISTRY_KEYS.SOFTWARE1))
                    val = (string)sk1.GetValue(value);
            }
            catch
            {
                return null;
            }
            return val;
        }

        public static string ReadRegKy(string pkg, string value)
        {
            setHKLM();
            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            string val;
            try
            {
                Microsoft.Win32.RegistryKey sk1 = regkey.OpenSubKey(Constants.REGISTRY_KEYS.SOFTWARE + pkg);
                val = (string)sk1.GetValue(value);
            }
            catch
            {
                return "";
            }
            if (val == null)
                val = "";
            return val;
        }

        public static void WriteRegKey(string key, string Value)
        {
            setHKLM();

            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                using (Microsoft.Win32.RegistryKey sk1 = regkey.CreateSubKey(Constants.REGISTRY_KEYS.SOFTWARE1))
                    sk1.SetValue(key, Value);
            }
            catch
            {
            }
        }
        public static void WriteRegKeyR(string key, string Value)
        {
            setHKLM();

            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                using (Microsoft.Win32.RegistryKey sk1 = regkey.CreateSubKey(Constants.REGISTRY_KEYS.SOFTWARE1))
                    sk1.SetValue(key, Value);
            }
            catch
            {
            }
        }
        public static void WriteRegKy(string pkg, string key, string Value)
        {
            setHKLM();

            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                using (Microsoft.Win32.RegistryKey sk1 = regkey.CreateSubKey(Constants.REGISTRY_KEYS.SOFTWARE + pkg))
                    sk1.SetValue(key, Value);
            }
            catch
            {
            }
        }
        public static void DeleteRegKey(string Value)
        {
            setHKLM();
            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            using (Microsoft.Win32.RegistryKey sk1 = regkey.CreateSubKey(Constants.REGISTRY_KEYS.SOFTWARE1))
                sk1.DeleteValue(Value, false);
        }
        public static void DeleteRegKy(string pkg, string Value)
        {
            setHKLM();
            Microsoft.Win32.RegistryKey regkey;
            if (isHKLM)
                regkey = Microsoft.Win32.Registry.LocalMachine;
            else
                regkey = Microsoft.Win32.Registry.CurrentUser;
            using (Microsoft.Win32.RegistryKey sk1 = regkey.CreateSubKey(Constants.REGISTRY_KEYS.SOFTWARE + pkg))
                sk1.DeleteValue(Value, false);
        }
    }
}

namespace EZFreeRibbon.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}


namespace EZFreeRibbon
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "9.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Globals
    {

        private static ThisRibbonCollection _ThisRibbonCollection;

        private Globals()
        {
        }

        private static ThisAddIn _ThisAddIn;
        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return _ThisAddIn;
            }
            set
            {
                if ((_ThisAddIn == null))
                {
                    _ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }

        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if ((_ThisRibbonCollection == null))
                    _ThisRibbonCollection = new ThisRibbonCollection();
                return _ThisRibbonCollection;
            }
        }
    }
}
