/*
 * Checks settings classes across a program restart using AppFolder.Run with two actions. The first
 * action reads the shipped defaults, changes values and saves them. The second action only
 * asserts, so every value it sees must have come through a Save call in the first action.
 */
using System;
using Xunit;

namespace SeldeNor.Control.Tests
{
    /// <summary>
    /// 控件的设置：从随程序发布的设置文件读出，保存后重新启动的程序读到保存的值
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void DocumentSettings_SavedAndReadBack()
        {
            AppFolder.Run(() =>
            {
                // These defaults are read before anything is changed, so they come from the
                // settings files shipped with the program.
                Assert.Equal(120, DocumentSettings.ImageThumbSize);
                Assert.Equal("xdg-open", DocumentSettings.OpenDocExe("pdf"));
                DocumentSettings.ImageThumbSize = 200;
                // The entry is saved under "pdf" but read back below with "PDF", so OpenDocExe
                // must match the extension regardless of case.
                DocumentSettings.FileOpenExes["pdf"] = "evince";
                DocumentSettings.Version.CheckOutSavePath = "/tmp/签出";
                DocumentSettings.Version.UsedCheckOutSaveOptiond = true;
                Assert.True(DocumentSettings.Save());
            }, () =>
            {
                Assert.Equal(200, DocumentSettings.ImageThumbSize);
                Assert.Equal("evince", DocumentSettings.OpenDocExe("PDF"));
                Assert.True(DocumentSettings.Version.UsedCheckOutSaveOptiond);
                Assert.Equal("/tmp/签出", DocumentSettings.Version.CheckOutSavePath);
            });
        }

        [Fact]
        public void DateFormatAndIndexFieldsCount_SavedAndReadBack()
        {
            AppFolder.Run(() =>
            {
                // DateTimeFormat is the date format followed by a time part, so setting DateFormat
                // to dd.MM.yyyy yields dd.MM.yyyy HH:mm:ss after the restart.
                Assert.Equal("yyyy-MM-dd HH:mm:ss", GeneralSettings.DateTimeFormat);
                Assert.Equal(10, IndexTemplateSettings.IndexFieldsCount);
                GeneralSettings.DateFormat = "dd.MM.yyyy";
                GeneralSettings.Save();
                // IndexTemplateSettings is saved by its own call, separately from GeneralSettings.
                IndexTemplateSettings.IndexFieldsCount = 12;
                IndexTemplateSettings.Save();
            }, () =>
            {
                Assert.Equal("dd.MM.yyyy HH:mm:ss", GeneralSettings.DateTimeFormat);
                Assert.Equal(12, IndexTemplateSettings.IndexFieldsCount);
            });
        }

        /// <summary>
        /// 同一索引模板的自动保存、自动索引设置再次保存时替换原来的一项；设置文件不存在时保存即新建它
        /// </summary>
        [Fact]
        public void TemplateSettings_SavedTwice_LastOneReadBack()
        {
            const string id = "0c6d1f3e-5b7a-4e2c-9d41-2a8f6e3b7c10";
            AppFolder.Run(() =>
            {
                // File.Delete does nothing when the file is already absent, so these lines simply
                // make sure the loop's first Save starts with no file.
                System.IO.File.Delete(GeneralFunction.ApplicationPath + "AutoSaveSetting.xml");
                System.IO.File.Delete(GeneralFunction.ApplicationPath + "Config.xml");
                // Both passes save under the same template ID, so the second pass must replace the
                // first entry rather than add to it; exactly one entry, holding 文件夹二, should
                // remain.
                foreach (string folder in new[] { "文件夹一", "文件夹二" })
                {
                    AutoSaveSetting.SetAutoSaveTemplate(new AutoSaveTemplate { IndexTemplateID = id, SpecifyFolderID = folder });
                    AutoSaveSetting.Save();
                    AutoIndexTemplate auto = new AutoIndexTemplate { IndexTemplateID = id, AutoIndexFields = new System.Collections.Generic.List<AutoIndexField>() };
                    auto.AutoIndexFields.Add(new AutoIndexField { IndexFieldID = "F1", SearchIndexKey = folder, CaptureEnd = enmCaptureEnd.eNextLine });
                    AutoIndexSetting.SetAutoIndexTemplate(auto);
                    AutoIndexSetting.Save();
                }
            }, () =>
            {
                // Assert.Single returns the only element, so its fields can be checked directly.
                Assert.Equal("文件夹二", Assert.Single(AutoSaveSetting.AutoSaveTemplates).SpecifyFolderID);
                AutoIndexField field = Assert.Single(AutoIndexSetting.AutoIndexTemplates).GetAutoIndexField("F1");
                Assert.Equal("文件夹二", field.SearchIndexKey);
                Assert.Equal(enmCaptureEnd.eNextLine, field.CaptureEnd);
            });
        }
    }
}
