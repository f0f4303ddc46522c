/*
 * Declares the kernel32 functions that read and write key values in INI files, for use through
 * platform invoke.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Squirrel
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Writes at most nSize characters, counting the terminating null, into the caller's buffer
        /// and returns the count without the null.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Auto)]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
    }
}
