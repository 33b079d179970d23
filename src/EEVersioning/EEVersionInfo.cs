/*
 * Holds the application's external and internal version strings and three product name constants,
 * and builds a registry key path from a fixed root, the internal version and a fixed sub-path.
 * RegistryHelper reads its settings from that path.
 */
using System;

namespace EEVersioning
{
    /// <summary>
    /// The *working* external and internal version of the cost estimator, and the product names.
    /// </summary>
    class EEVersionInfo
    {
        public const string EE_APP_EXTERNAL_VERSION = "V12.0";
        public const string EE_APP_INTERNAL_VERSION = "40.0";

        public const string EE_ACCE_APP_NAME = "Aspen Capital Cost Estimator";
        public const string EE_AICE_APP_NAME = "Aspen In-Plant Cost Estimator";
        public const string EE_APEA_APP_NAME = "Aspen Process Economic Analyzer";


        private const string _strBaseRegRoot = @"HKEY_CURRENT_USER\Software\BelneLia\Aspen Tortadex Products\";
        private static string _version = string.Empty;

        public static string Version
        {
            get
            {
                // The path is built on first read and cached in _version. Both parts are
                // constants, so every read returns the same string, ending in a backslash.
                if(string.IsNullOrEmpty(_version))
                {
                    _version = _strBaseRegRoot + EE_APP_INTERNAL_VERSION + @"\Reporter\InstallDir\";
                }
                return _version;
            }
        }


    }
}
