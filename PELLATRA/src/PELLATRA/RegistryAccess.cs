/*
 * Reads and writes string values under HKEY_CURRENT_USER\Temp, inside a company subkey and then an
 * application subkey. Get returns the default whenever a key level or the value name is missing,
 * and Set creates any absent levels before writing.
 */
using Microsoft.Win32;

namespace PELLATRA
{
    public class RegistryAccess
    {
        //very useful to be able to see and edit this values manually
        //HKEY_CURRENT_USER\Temp\Beldevan S.p.A.\BrataTra
        private const string SOFTWARE_KEY       = "Temp";
        /// <summary>
        /// Get and Set both build the path from these three names, so changing one moves every
        /// stored value.
        /// </summary>
        private const string COMPANY_NAME       = "Beldevan S.p.A.";
        private const string APPLICATION_NAME   = "BrataTra";

        public static string GetStringRegistryValue(string key, string defaultValue)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey(SOFTWARE_KEY, false);

            if (rkSoftware != null)
            {
                RegistryKey rkCompany = rkSoftware.OpenSubKey(COMPANY_NAME, false);

                if (rkCompany != null)
                {
                    RegistryKey rkApplication = rkCompany.OpenSubKey(APPLICATION_NAME, true);

                    if (rkApplication != null)
                    {
                        string[] originalKeys = rkApplication.GetValueNames();
                        foreach (string originalKey in originalKeys)
                        {
                            if (originalKey == key)
                            {
                                // A value stored as a non-string type makes this cast throw
                                // InvalidCastException.
                                return (string)rkApplication.GetValue(originalKey);
                            }
                        }
                    }
                }
            }

            return defaultValue;
        }

        public static void SetStringRegistryValue(string key, string stringValue)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey(SOFTWARE_KEY, true);
            if (rkSoftware == null) rkSoftware = Registry.CurrentUser.CreateSubKey(SOFTWARE_KEY);

            // CreateSubKey opens the key when it already exists, so repeated calls reuse the same
            // path.
            RegistryKey rkCompany = rkSoftware.CreateSubKey(COMPANY_NAME);
           
            if (rkCompany != null)
            {
                RegistryKey rkApplication = rkCompany.CreateSubKey(APPLICATION_NAME);
               
                if (rkApplication != null)
                {
                    // Stores a string value, replacing any earlier value of that name.
                    rkApplication.SetValue(key, stringValue);
                }
            }
        }
        
    }
}
