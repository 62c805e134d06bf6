/*
 * Saves and reads string settings under HKEY_CURRENT_USER, using the same key layout as Visual
 * Basic's SaveSetting and GetSetting.
 */
using Microsoft.Win32;
namespace Consulta_DJAI
{
    class Registro
    {
        public static void SaveSetting(string appName, string section, string key, string setting)
        {
            // CreateSubKey opens the key if it exists and creates the whole path otherwise.
            RegistryKey cu = Registry.CurrentUser.CreateSubKey("Software\\VB and VBA Program Settings\\" + appName + "\\" + section);
            cu.SetValue(key, setting);
            cu.Close();

        }

        public static string GetSetting(string appName, string section, string key, string sDefault)
        {

            RegistryKey cu = Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + appName + "\\" + section);
            string result = sDefault;
            if (cu != null)
            {
                // Returns sDefault when the value is absent.
                result = (string)cu.GetValue(key, sDefault);
                cu.Close();
            }
            return result;
        }
    }
}
