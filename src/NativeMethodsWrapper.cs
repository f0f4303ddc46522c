/*
 * Reads and writes single INI entries through the Windows private-profile string calls, so callers
 * pass plain strings and get plain results.
 */
using System.Text;

namespace Squirrel
{
    public static class NativeMethodsWrapper
    {
        public static string IniReadValue(string section, string key, string @default, string file)
        {
            // Values longer than this 4096-character buffer come back truncated.
            var resultBuilder = new StringBuilder(4096);
            NativeMethods.GetPrivateProfileString(section, key, @default, resultBuilder, 4096, file);
            return resultBuilder.ToString();
        }

        public static bool IniWriteValue(string section, string key, string value, string file)
        {
            // Returns whether the write succeeded.
            return NativeMethods.WritePrivateProfileString(section, key, value, file);
        }
    }
}
