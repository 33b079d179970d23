/*
 * Wraps the Registry read and write calls, and checks that three named values exist under the key
 * path from EEVersionInfo.Version.
 */
using Microsoft.Win32;
using System;

namespace Utility
{
    /// <summary>
    /// Just wraps the Registry class for now...
    /// </summary>
    public static class RegistryHelper
    {
        public static string GetValue(string keyName, string valueName, object defaultValue)
        {
            // The cast passes null through but throws if the stored value is not a string, such as
            // a DWORD.
            return (string)Registry.GetValue(keyName, valueName, defaultValue);
        }
        public static void SetValue(string keyName, string valueName, Object value, RegistryValueKind valueKind)
        {
            Registry.SetValue(keyName, valueName, value, valueKind);
        }

        public static bool CheckRegistryEntries()
        {
            string strRegPath = EEVersioning.EEVersionInfo.Version;
            // Returns true only when all three values are present; && stops at the first missing
            // one. The result is also false when the key itself is absent.
            return ((GetValue(strRegPath, "DatabaseDir", null) != null) && (GetValue(strRegPath, "ExcelTemplateDir", null) != null) && (GetValue(strRegPath, "StadardReportDir", null) != null));
        }
    }
}
