/*
 * Provides static helpers for checking file-name characters, for storing settings as key/value
 * pairs in the Setting section of Config.ini through kernel32 profile-string calls, and for
 * reading and writing values under HKLM SOFTWARE\SDYTWAIN. WriteRegistry and ReadRegistry go to
 * the ini file, while the methods ending in 0 use the registry.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Text;

namespace ZALRAREX.TwainFast
{
	/// <summary>
	/// 常用的操作方法
	/// </summary>
	public class Utility
	{
		#region 属性变量
        /// <summary>
        /// Set once when the type initializes, from the executable's folder; both ini methods use
        /// this path.
        /// </summary>
        public static string inipath = Application.StartupPath + "\\Config.ini";
		#endregion

		#region 判检文件名称是否合法

		/// <summary>
		/// 判检文件名称是否合法
		/// </summary>
		/// <param name="fileName">文件名</param>
		public static bool CheckName(string fileName)
		{
			bool result;
			char[] array = new char[]
			{
				'\\',
				'/',
				':',
				'*',
				'?',
				'"',
				'<',
				'>',
				'|'
			};
			// IndexOfAny gives -1 when none of the nine characters occur, so "a.txt" returns true
			// and "a:b" returns false; an empty name returns true.
			int index = fileName.IndexOfAny(array);
			if(index < 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		#endregion

		#region ini文件操作

		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key,
			string val, string filePath);

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key,
			string def, StringBuilder retVal, int size, string filePath);

		public static void WriteRegistry(string Key, string Value)
		{
			Utility.WritePrivateProfileString("Setting", Key, Value, inipath);
		}

		public static string ReadRegistry(string Key)
		{
			StringBuilder stringBuilder = new StringBuilder(255);
			// A missing key yields the "" default, and values longer than the 255-character buffer
			// come back truncated.
			int num = Utility.GetPrivateProfileString("Setting", Key, "", stringBuilder, 255, inipath);
			return stringBuilder.ToString();
		}

		#endregion
        

		#region 注册表操作

		/// <summary>
		/// 读取注册表
		/// </summary>
		/// <param name="name">表名</param>
		public static string ReadRegistry0(string name)
		{
			RegistryKey registryKey = null;
			string text = null;
			try
			{
				// The key is opened read-only, and null is returned when the key or the value is
				// absent.
				registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\SDYTWAIN", false);
				if(registryKey != null)
				{
					if(registryKey.GetValue(name) != null)
					{
						text = registryKey.GetValue(name).ToString();
					}
					registryKey.Close();
				}
				else
				{
					registryKey = null;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return text;
		}

		/// <summary>
		/// 写注册表
		/// </summary>
		/// <param name="valueName">名称</param>
		/// <param name="value">值</param>
		public static void WriteRegistry0(string valueName, string value)
		{
			try
			{
				string name = "SOFTWARE\\SDYTWAIN";
				RegistryKey registryKey;
				// When the key is absent, it is created and then reopened writable so that
				// SetValue can write to it.
				if(Registry.LocalMachine.OpenSubKey(name) != null)
				{
					registryKey = Registry.LocalMachine.OpenSubKey(name, true);
				}
				else
				{
					Registry.LocalMachine.CreateSubKey(name);
					registryKey = Registry.LocalMachine.OpenSubKey(name, true);
				}
				registryKey.SetValue(valueName, value);
				registryKey.Close();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		#endregion
	}
}
