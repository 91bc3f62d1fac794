using System.Configuration;
using System.IO;

namespace SeldeNor.DataManage
{
    /// <summary>
    /// 本机的驱动器
    /// </summary>
    public static class cReg
    {
        /// <summary>
        /// 取得驱动器的根目录，从下标 0 起依次存放，其余为 null。
        /// 设置 UsbDrive（程序的 .config）指向的文件夹存在时，也作为一个移动存储设备列出。
        /// </summary>
        /// <param name="isFixed">true：本地硬盘；false：U盘、移动硬盘等移动存储设备</param>
        public static string[] GetDrivers(bool isFixed)
        {
            // There are 26 slots, one per drive letter. Unused slots stay null, so callers stop at
            // the first null.
            string[] drivers = new string[26];
            int count = 0;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (count < drivers.Length && drive.IsReady && drive.DriveType == (isFixed ? DriveType.Fixed : DriveType.Removable))
                {
                    drivers[count++] = drive.RootDirectory.FullName;
                }
            }
            // The configured folder goes after the physical drives, only for removable listings,
            // and only while a slot is free.
            string usbDrive = ConfigurationManager.AppSettings["UsbDrive"];
            if (!isFixed && count < drivers.Length && !string.IsNullOrEmpty(usbDrive) && Directory.Exists(usbDrive))
            {
                drivers[count] = usbDrive;
            }
            return drivers;
        }
    }
}
