/*
 * Checks the embedded string table in three ways. First, specific IDs must return the texts their
 * screens use. Second, the pairs of accessors used to write and to read the same registry setting
 * must give equal strings. Third, every ID used anywhere in the listed projects' sources must be
 * present in the table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using SeldeNor.Utility;
using Xunit;

namespace SeldeNor.Utility.Tests
{
    public class StringTableTests
    {
        [Fact]
        public void CallSitesGetTheTextsTheirScreensNeed()
        {
            // 单证扫描面板：提交时的提示框标题，扫描文档的类型（DocumentHelper 按 ".amp" 识别扫描文档）
            Assert.Equal("提交单证", Module.Cmile_96_CA96B813E2<string>(999077252u));
            Assert.Equal(".amp", Module.Cmile_96_CA96B813E2<string>(499670255u));
            // 启动画面：版本号格式串
            Assert.Equal("版本：5.6", string.Format(Cmile.Decode(2453002717u), "5.6"));
            // 文件夹列表：列标题；文件夹说明中的换行
            Assert.Equal("文件夹名称", Language.Cmile_96_E65BC236DD<string>(3283517259u));
            Assert.Equal("\r\n", Module1.Cmile_96_E65BC236DD<string>(2907109715u));
            // Nested static members of Coordinator are expected to give fixed captions as well.
            Assert.Equal("档案袋", Coordinator.RJResult.Document.List.Title);
            Assert.Equal("文档管理系统", Coordinator.RJLog.System.System);
        }

        [Fact]
        public void RegistryKeysWrittenAndReadBackAreTheSame()
        {
            // 快速扫描设置：写入键与读取键、写入值与比较值
            Assert.Equal(Module.Cmile_96_A90241DC06<string>(3237473814u), Module.Cmile_96_1D2C15806B<string>(743347321u));
            Assert.Equal(Module.Cmile_96_1D2C15806B<string>(3697408514u), Module.Cmile_96_8B1B0D4E5D<string>(1840290639u));
            // 文档列表显示方式：“常规信息”与“大图标”菜单写入的键就是读取的键
            Assert.Equal(Module1.Cmile_96_83AAD33E1D<string>(2087324144u), Module1.Cmile_96_C8DD2DF4E0<string>(1306875354u));
            Assert.Equal(Module1.Cmile_96_E2F0622090<string>(1998330296u), Module1.Cmile_96_83AAD33E1D<string>(1031009080u));
        }

        [Fact]
        public void EveryIdTheSourcesUseIsInTheTable()
        {
            HashSet<string> keys = new HashSet<string>();
            // The resource name must match the assembly's embedded name exactly. If it does not,
            // GetManifestResourceStream returns null and the StreamReader constructor throws
            // ArgumentNullException.
            using (StreamReader reader = new StreamReader(typeof(Cmile).Assembly.GetManifestResourceStream("SeldeNor.Utility.Strings.StringTable.txt"), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Lines starting with # are skipped. A line gives a key only if it has a tab
                    // after at least one character, so a line with a leading tab or with no tab is
                    // ignored. For example, "12\tabc" adds the key "12".
                    if (!line.StartsWith("#") && line.IndexOf('\t') > 0)
                    {
                        keys.Add(line.Substring(0, line.IndexOf('\t')));
                    }
                }
            }
            // There are three alternatives, and each captures the ID in its own group:
            // Cmile_96_…<string>(12u) fills group 1, Cmile.Decode(12u) fills group 2, and
            // GetMessage("Name") or GetMessageString("Name") fills group 3.
            Regex call = new Regex(@"Cmile_96_[0-9A-F]+<\w+>\((\d+)u?\)|Cmile\.Decode\((\d+)u?\)|GetMessage(?:String)?\(""(\w+)""\)");
            // The project folders must lie three directories above the output directory. If a
            // listed folder is missing there, Directory.GetFiles throws
            // DirectoryNotFoundException.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
            List<string> missing = new List<string>();
            int found = 0;
            foreach (string dir in Array.ConvertAll(new[] { "SeldeNor.Office.Service", "SeldeNor.Control", "SeldeNor.DataManage", "SeldeNor.Entity", "LaJiFenLei.ElementComp", "SeldeNor.Office", "SeldeNor.OperateImp", "SeldeNor.OperateWebProxy", "SeldeNor.Office.TelneDex", "ZALRAREX.TwainFast" }, name => Path.Combine(root, name)))
            {
                foreach (string file in Directory.GetFiles(dir, "*.cs", SearchOption.AllDirectories))
                {
                    foreach (Match m in call.Matches(File.ReadAllText(file)))
                    {
                        // Only one group takes part in any match, and the groups that do not match
                        // have an empty Value. Joining all three therefore yields the single
                        // captured ID.
                        string key = m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value;
                        found++;
                        if (!keys.Contains(key))
                        {
                            // Each entry records the file name and the matched call, so a failure
                            // shows where the unknown ID is used.
                            missing.Add(Path.GetFileName(file) + ": " + m.Value);
                        }
                    }
                }
            }
            // The count guards against a wrong root or a regex that matches nothing, either of
            // which would make the empty-list check pass without checking anything.
            Assert.True(found > 500);
            Assert.Empty(missing);
        }
    }
}
