/*
 * Logs off, reboots or powers off Windows through Win32 calls. Reboot, PowerOff and LogOff each
 * pass their own ExitWindowsEx flag to one shared helper. The helper opens the current process
 * token, looks up the shutdown privilege, enables it and only then calls ExitWindowsEx. If any
 * step fails it returns false and skips the rest.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Torvoza.Eip.BusinessControl;

namespace Dorvitec.PosOne
{
    public class ServerRoot
    {
        /// <summary>
        /// Holds a single privilege entry; Pack = 1 lays PrivilegeCount, the 64-bit Luid and
        /// Attributes out back to back with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokenPrivileges
        {
            public int PrivilegeCount;

            public long Luid;

            public int Attributes;
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr p0, int p1, ref IntPtr p2);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string p0, string p1, ref long p2);

        [DllImport("advapi32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr p0, bool p1, ref TokenPrivileges p2, int p3, IntPtr p4, IntPtr p5);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("user32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int p0, int p1);

        private static bool DoExitWindows(int c)
        {
            // 先为本进程的令牌启用关机特权（TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY = 0x28，SE_PRIVILEGE_ENABLED = 2），再退出 Windows。
            IntPtr token = IntPtr.Zero;
            if (!OpenProcessToken(GetCurrentProcess(), 0x28, ref token))
            {
                return false;
            }
            TokenPrivileges privileges = new TokenPrivileges();
            privileges.PrivilegeCount = 1;
            privileges.Attributes = 2;
            // A null system name looks the privilege up on the local machine, and the LUID is
            // written straight into the struct field.
            if (!LookupPrivilegeValue(null, "SeShutdownPrivilege", ref privileges.Luid))
            {
                return false;
            }
            // Passing false leaves other privileges unchanged; zero length and null pointers skip
            // returning the previous state.
            if (!AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero))
            {
                return false;
            }
            return ExitWindowsEx(c, 0);
        }


        public static bool Reboot()
        {
            return DoExitWindows(2);
        }


        public static bool PowerOff()
        {
            return DoExitWindows(8);
        }


        public static bool LogOff()
        {
            return DoExitWindows(0);
        }
    }
}
