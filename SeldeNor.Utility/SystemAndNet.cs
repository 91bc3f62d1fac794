/*
 * Reads and writes string values under one subkey of the current user's registry hive, and finds
 * an IPv4 address for this machine. Registry failures are logged through Log.AddErrorLog and
 * swallowed. A failed read falls back to an empty string, and a failed write leaves nothing
 * stored. Coormswinregistry.GetConfigValue only passes through to the same read.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;

namespace SeldeNor.Utility
{
    /// <summary>
    /// 注册表与网络
    /// </summary>
    public class SystemAndNet
    {
        /// <summary>
        /// 程序设置所在的注册表项
        /// </summary>
        public const string RegistryPath = @"Software\SeldeNor";

        /// <summary>
        /// 读注册表中的设置，没有时返回空串
        /// </summary>
        public static string ReadRegistry(string key)
        {
            try
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegistryPath))
                {
                    // OpenSubKey gives null when the subkey does not exist yet, and that case is
                    // treated like a missing value.
                    object value = (regKey == null) ? null : regKey.GetValue(key);
                    return (value == null) ? "" : value.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "SystemAndNet", "ReadRegistry", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 写设置到注册表
        /// </summary>
        public static void WriteRegistry(string key, string value)
        {
            try
            {
                // CreateSubKey opens the subkey with write access, creating it first if needed.
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(RegistryPath))
                {
                    // Every value is stored as a string, and null is stored as empty.
                    regKey.SetValue(key, value ?? "");
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "SystemAndNet", "WriteRegistry", ex.Message);
            }
        }

        /// <summary>
        /// 本机IP地址
        /// </summary>
        public static string GetLocalHostIP()
        {
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                // The first IPv4 address in the order DNS returns them is used, and IPv6 entries
                // are skipped; if none is left, the loopback address is returned.
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address.ToString();
                }
            }
            return IPAddress.Loopback.ToString();
        }
    }

    /// <summary>
    /// 服务读取的注册表设置（与 SystemAndNet 同一处）
    /// </summary>
    public class Coormswinregistry
    {
        public static string GetConfigValue(string key)
        {
            return SystemAndNet.ReadRegistry(key);
        }
    }
}
