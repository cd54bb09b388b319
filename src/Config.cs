/*
 * Keeps string settings as values under a per-user registry key, returning the given default when
 * a value is absent.
 */
using Microsoft.Win32;

namespace Brarivel
{
    class Config
    {
        public static void set(string key, string value) {
            rk.SetValue(key, value);
        }

        public static string get(string key, string def)
        {
            return "" + rk.GetValue(key, def);
        }

        private static RegistryKey rk = Registry.CurrentUser.CreateSubKey("Brarivel");
    }
}
