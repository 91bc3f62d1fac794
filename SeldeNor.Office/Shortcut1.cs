/*
 * Writes a Windows shortcut file in the Shell Link binary layout: a header, then a LinkInfo block
 * holding the target path, then three UTF-16 strings from the public fields, and finally four zero
 * bytes. Save builds the whole file in one pass.
 */
using System;
using System.IO;
using System.Text;

namespace SeldeNor.Office
{
    /// <summary>
    /// Windows 快捷方式（.lnk，Shell Link 二进制格式）：指向 Path 的程序，带工作目录、参数与说明
    /// </summary>
    public class Shortcut1
    {
        public string Path = "";
        public string Arguments = "";
        public string WorkingDirectory = "";
        public string Description = "";

        /// <summary>
        /// 把快捷方式写入文件
        /// </summary>
        public void Save(string fileName)
        {
            // File.Create truncates any existing file, and the using block closes it even when a
            // write throws.
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                // ShellLinkHeader：HasLinkInfo | HasName | HasWorkingDir | HasArguments | IsUnicode
                writer.Write(0x4C);
                writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                writer.Write(0x02 | 0x04 | 0x10 | 0x20 | 0x80);
                writer.Write(0x20);
                writer.Write(new byte[24]);
                writer.Write(0);
                writer.Write(0);
                writer.Write(1);
                writer.Write(new byte[12]);

                // LinkInfo：卷信息（固定磁盘）与本地路径
                byte[] basePath = Encoding.Default.GetBytes(Path + "\0");
                int volumeIdSize = 17;
                // Sizes are in bytes: 28 for the seven ints written next, 17 for the volume
                // fields, then the path and one closing zero byte. For a Path of "C:\a.exe" in a
                // single-byte code page, basePath is 9 bytes and size is 28 + 17 + 9 + 1 = 55.
                int size = 28 + volumeIdSize + basePath.Length + 1;
                writer.Write(size);
                writer.Write(28);
                writer.Write(1);
                writer.Write(28);
                writer.Write(28 + volumeIdSize);
                writer.Write(0);
                // size - 1 is the offset of the zero byte written last in the block.
                writer.Write(size - 1);
                writer.Write(volumeIdSize);
                writer.Write(3);
                writer.Write(0);
                writer.Write(16);
                writer.Write((byte)0);
                writer.Write(basePath);
                writer.Write((byte)0);

                // StringData：说明、工作目录、参数（UTF-16）
                foreach (string text in new string[] { Description, WorkingDirectory, Arguments })
                {
                    // Each string is a character count followed by that many UTF-16 units with no
                    // terminator; the ushort cast wraps for strings over 65535 characters.
                    writer.Write((ushort)text.Length);
                    writer.Write(Encoding.Unicode.GetBytes(text));
                }
                writer.Write(0);
            }
        }
    }
}
