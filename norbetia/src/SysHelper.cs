/*
 * Maps Environment.OSVersion to an OsType value. The platform ID picks the Windows 9x or NT
 * branch, and then the major and minor version numbers pick the release. Any combination not
 * listed falls through the nested switches to OsType.none.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace norbetia
{
    /// <summary>
    /// 系统Helper类
    /// </summary>
    public class SysHelper
    {
        public static OsType GetOsVersion()
        {
            OperatingSystem os = Environment.OSVersion;

            // Only the Win32Windows and Win32NT platforms are examined; any other PlatformID goes
            // straight to none.
            switch (os.Platform)
            {
                case PlatformID.Win32Windows:
                    //1998,1995,Me  
                    switch (os.Version.Minor)
                    {
                        case 0:
                            return OsType.Windows95;
                        case 10:
                            if (os.Version.Build == 2222)
                                return OsType.Windows98第二版;
                            else
                                return OsType.Windows98;
                        case 90:
                            return OsType.WindowsMe;
                    }
                    // Minor versions other than 0, 10 and 90 on the 9x branch break out to none.
                    break;
                case PlatformID.Win32NT:
                    // NT major versions 3 and 4 map directly, while 5 and 6 also need the minor
                    // number.
                    switch (os.Version.Major)//NT,2000,2003,XP,Vista,Win7,Win8
                    {
                        case 3:
                            return OsType.WindowsNT351;
                        case 4:
                            return OsType.WindowsNT40;
                        // For example, 5.1 gives WindowsXP and 5.2 gives Windows2003, while 5.3
                        // breaks out to none.
                        case 5:
                            switch (os.Version.Minor)
                            { 
                                case 0:
                                    return OsType.Windows2000;
                                case 1:
                                    return OsType.WindowsXP;
                                case 2:
                                    return OsType.Windows2003;
                            
                            }
                            break;
                        // 6.0, 6.1 and 6.2 are mapped; 6.3 or a major version such as 10 reaches
                        // none.
                        case 6:
                            switch (os.Version.Minor)
                            {
                                case 0:
                                    return OsType.WindowsVista;
                                case 1:
                                    return OsType.Windows7; 
                                case 2:
                                    return OsType.Windows8;
                            }
                            break;
                    }
                    break;

            }
            return OsType.none;//未知操作系统
        }//获取操作系统版本号

        /// <summary>
        /// 获取本机网卡物理地址，如00-1A-2B-3C-4D-5E；没有网卡时为空
        /// </summary>
        public static string GetMacAddressBySendARP()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] address = adapter.GetPhysicalAddress().GetAddressBytes();
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && address.Length == 6)
                {
                    return BitConverter.ToString(address);
                }
            }
            return string.Empty;
        }
    }
}
