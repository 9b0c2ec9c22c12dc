/*
 * Builds a per-machine identifier from hardware serials. GetUniquePcId gathers the processor id,
 * the serial of physical disk 0, and the baseboard and BIOS serials, joins them with '|',
 * uppercases the text and hashes it with SHA-256. The disk serial comes from a native storage
 * property query, with a WMI lookup as fallback. The WMI readers catch any exception and return an
 * empty string, so a missing part leaves an empty field instead of stopping the id.
 */
using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace DrareMex
{
    public static class PcWindowsInfo
    {
        public static string GetWindowsUserName()
        {
            return WindowsIdentity.GetCurrent().Name;
        }
    }

    public static class PcHardwareInfo
    {
        #region ---Pc.Uuid---

        #region ---HARD DISK SERIAL NUMBER BALANCE NATIVE DEVICEIOCONTROL---

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern Microsoft.Win32.SafeHandles.SafeFileHandle CreateFile(
            string lpFileName,
            uint dwDesiredAccess,
            uint dwShareMode,
            IntPtr lpSecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(
            Microsoft.Win32.SafeHandles.SafeFileHandle hDevice,
            uint dwIoControlCode,
            ref STORAGE_PROPERTY_QUERY lpInBuffer,
            int nInBufferSize,
            IntPtr lpOutBuffer,
            int nOutBufferSize,
            out int lpBytesReturned,
            IntPtr lpOverlapped);

        private const uint IOCTL_STORAGE_QUERY_PROPERTY = 0x002D1400;

        /// <summary>
        /// Sequential layout lets the struct marshal as the native query; ByValArray marshals the
        /// array inline as exactly one byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct STORAGE_PROPERTY_QUERY
        {
            public int PropertyId;
            public int QueryType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] AdditionalParameters;
        }

        /// <summary>
        /// Returns the trimmed serial of the given physical drive, or an empty string if the drive
        /// cannot be opened, the query fails, or the reply has no usable serial offset.
        /// </summary>
        private static string GetHddSerial_DeviceIo(int diskIndex)
        {
            using (Microsoft.Win32.SafeHandles.SafeFileHandle handle = CreateFile(
                    $@"\\.\PhysicalDrive{diskIndex}",
                    0, 3, IntPtr.Zero, 3, 0, IntPtr.Zero))
            {
                if (handle.IsInvalid)
                    return string.Empty;

                STORAGE_PROPERTY_QUERY query = new STORAGE_PROPERTY_QUERY
                {
                    PropertyId = 0,
                    QueryType = 0,
                    AdditionalParameters = new byte[1]
                };

                // The reply goes to a 1024-byte unmanaged buffer, which finally releases whether
                // or not the query succeeds.
                int bufferSize = 1024;
                IntPtr buffer = Marshal.AllocHGlobal(bufferSize);

                try
                {
                    if (DeviceIoControl(handle,
                        IOCTL_STORAGE_QUERY_PROPERTY,
                        ref query,
                        Marshal.SizeOf(query),
                        buffer,
                        bufferSize,
                        out int bytesReturned,
                        IntPtr.Zero) && bytesReturned > 0)
                    {
                        // The int at byte 28 of the reply is read as the offset of the serial
                        // string. It is used only if it is positive and inside the bytes returned,
                        // and the string is read as null-terminated ANSI.
                        int serialNumberOffset = Marshal.ReadInt32(buffer, 28);
                        if (serialNumberOffset > 0 && serialNumberOffset < bytesReturned)
                            return Marshal.PtrToStringAnsi(buffer + serialNumberOffset)?.Trim();
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }

            return string.Empty;
        }

        #endregion

        #region ---HARD DISK SERIAL NUMBER BALANCE WMI MANAGEMENT---

        /// <summary>
        /// Queries Win32_DiskDrive by Index and returns the first non-blank serial, trimmed.
        /// </summary>
        private static string GetHddSerial_Wmi(int diskIndex)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher($"SELECT SerialNumber FROM Win32_DiskDrive WHERE Index = {diskIndex}"))
                foreach (var obj in searcher.Get())
                {
                    var serial = obj["SerialNumber"]?.ToString();
                    if (!string.IsNullOrWhiteSpace(serial))
                        return serial.Trim();
                }
            }
            catch { }

            return string.Empty;
        }

        #endregion

        #region --GEN ID SERIAL ADVANCED---

        /// <summary>
        /// Returns the first non-blank ProcessorId found; any later processors are ignored.
        /// </summary>
        public static string GetCpuSerial()
        {
            try
            {
                using (var mc = new ManagementClass("Win32_Processor"))
                using (var moc = mc.GetInstances())
                    foreach (var o in moc)
                    {
                        var id = ((ManagementObject)o)["ProcessorId"]?.ToString();
                        if (!string.IsNullOrWhiteSpace(id))
                            return id.Trim();
                    }
            }
            catch { }

            return string.Empty;
        }

        /// <summary>
        /// Whitespace-only results count as missing at both steps, so WMI is tried whenever the
        /// native query gives nothing usable, and no other id is made up when both fail.
        /// </summary>
        public static string GetHddSerial(int diskIndex = 0)
        {
            // 1) Primary: native DeviceIoControl
            string s = GetHddSerial_DeviceIo(diskIndex);
            if (!string.IsNullOrWhiteSpace(s))
                return s;

            // 2) Fallback: WMI (no Pinvoke)
            s = GetHddSerial_Wmi(diskIndex);
            if (!string.IsNullOrWhiteSpace(s))
                return s;

            // 3) Do NOT generate synthetic volume ID
            return string.Empty;
        }

        /// <summary>
        /// Returns the first non-blank baseboard serial, trimmed, or an empty string on any error.
        /// </summary>
        public static string GetBaseBoardSerial()
        {
            try
            {
                using (var searcher =
                       new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard"))
                {
                    foreach (var obj in searcher.Get())
                    {
                        var s = obj["SerialNumber"]?.ToString();
                        if (!string.IsNullOrWhiteSpace(s))
                            return s.Trim();
                    }
                }
            }
            catch { }

            return string.Empty;
        }

        public static string GetBiosSerial()
        {
            try
            {
                using (var searcher =
                       new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BIOS"))
                {
                    foreach (var obj in searcher.Get())
                    {
                        var s = obj["SerialNumber"]?.ToString();
                        if (!string.IsNullOrWhiteSpace(s))
                            return s.Trim();
                    }
                }
            }
            catch { }

            return string.Empty;
        }

        public static string GetUniquePcId()
        {
            string cpu   = GetCpuSerial();
            string hdd   = GetHddSerial(0);
            string board = GetBaseBoardSerial();
            string bios  = GetBiosSerial();

            // Uppercasing makes serials that differ only in letter case give the same id. An empty
            // part still keeps its separator, so each part stays in a fixed position.
            string raw = $"{cpu}|{hdd}|{board}|{bios}".ToUpperInvariant();

            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(raw));
                // BitConverter gives uppercase hex pairs joined by '-'; stripping the dashes
                // leaves 64 characters for the 32-byte hash.
                string hex = BitConverter.ToString(hash).Replace("-", "");

                // Split into 4-character blocks for readability
                var sb = new System.Text.StringBuilder();
                for (int i = 0; i < hex.Length; i++)
                {
                    sb.Append(hex[i]);
                    // A dash follows every fourth character except the last, giving 16 groups of
                    // four, 15 dashes and 79 characters in all.
                    if ((i + 1) % 4 == 0 && i < hex.Length - 1)
                        sb.Append("-");
                }

                return sb.ToString();
            }
        }

        #endregion

        #endregion
    }
}
