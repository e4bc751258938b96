using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace antimalware
{
    static class Program
    {
        /// <summary>
        /// Applies the interface language saved by the settings window, then opens the reference
        /// guide for the argument "guide" and the settings window for anything else, such as the
        /// file path that the Explorer command passes.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Read by the rules of Form6.LoadSettings: only a DWORD of 0..2 counts, anything else
            // leaves Russian.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\AntimalwareSystem"))
            {
                if (key?.GetValue("AppLanguage") is int lang && lang >= 0 && lang <= 2)
                    LanguageManager.SetLanguage((AppLanguage)lang);
            }

            Application.EnableVisualStyles();
            if (args.Length > 0 && args[0] == "guide") Application.Run(new FormGuide());
            else Application.Run(new Form6());
        }
    }
}
