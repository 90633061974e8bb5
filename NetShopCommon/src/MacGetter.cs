/*
 * Returns the MAC of the first network interface, in enumeration order, that is not loopback and
 * reports a non-empty physical address. BitConverter formats the bytes as hyphen-separated hex
 * pairs.
 */
using System;
using System.Net.NetworkInformation;

namespace NetShop.Common
{
    /// <summary>
    /// 取本机网卡的MAC地址
    /// </summary>
    public class MacGetter
    {
        /// <summary>
        /// 第一块非回环网卡的MAC地址，形如00-1A-2B-3C-4D-5E；没有时为空串
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
                if (bytes.Length > 0)
                {
                    return BitConverter.ToString(bytes);
                }
            }
            return string.Empty;
        }
    }
}
