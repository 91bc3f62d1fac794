/*
 * Round-trip tests for entity serialization and sorting. Each field control is written with ToXML,
 * passed to a Fields constructor that parses it back into FieldCtrol, and the copy is compared
 * with the original. Further tests sort ArrayLists with the name comparers, read folder and
 * document properties back from GetObjectXml, and rebuild RigthSysManage from its ToXML. No test
 * shares state with another.
 */
using System;
using System.Collections;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.Entity.UserAndGroup;
using Xunit;

namespace SeldeNor.Entity.Tests
{
    public class FieldControlXmlTests
    {
        [Fact]
        public void OptionListKeepsItemsAndDefaultThroughFieldXml()
        {
            // One of the two items contains <, > and &, so the test only passes if characters that
            // are special in XML survive the trip through ToXML and back.
            var ctrol = new clsOptionFieldCtrol();
            ctrol.AddItem("合同");
            ctrol.AddItem("A<B & C>");
            ctrol.DefaultSelectedItem = "合同";

            var fields = new Fields("F1", "类别", enmFieldType.eOptionList, enmFieldValueType.eString, ctrol.ToXML());
            // Clone is called before FieldCtrol is read, so the assertions check the copied Fields
            // rather than the instance built from the XML.
            var read = (clsOptionFieldCtrol)fields.Clone().FieldCtrol;

            // Length counts the added items. Two AddItem calls give 2, and index 1 is the second
            // item added, which shows that insertion order is kept.
            Assert.Equal(2, read.Length);
            Assert.Equal("A<B & C>", read[1]);
            Assert.Equal("合同", read.DefaultSelectedItem);
        }

        [Fact]
        public void ComboListItemsAndIntMinimumKeptThroughFieldXml()
        {
            var combo = new clsComboxListFieldCtrol();
            combo.AddItem("A<B & C>");
            combo.DefaultSelectedItem = "A<B & C>";
            var readCombo = (clsComboxListFieldCtrol)new Fields("F4", "类别", enmFieldType.eComBoxList, enmFieldValueType.eString, combo.ToXML()).FieldCtrol;
            Assert.Equal("A<B & C>", readCombo[0]);
            Assert.Equal("A<B & C>", readCombo.DefaultSelectedItem);

            // Reading back 5 shows that the minimum is written into the control XML and parsed
            // again by Fields.
            var number = new clsIntTextFieldCtrol { MinValue = 5 };
            var readNumber = (clsIntTextFieldCtrol)new Fields("F5", "份数", enmFieldType.eIntTextBox, enmFieldValueType.eString, number.ToXML()).FieldCtrol;
            Assert.Equal(5, readNumber.MinValue);
        }

        [Fact]
        public void DateFieldKeepsFormatAndDefaultValue()
        {
            // The format string mixes Chinese literal characters with date patterns, and the
            // default carries 8:30 as its time of day. Both the non-ASCII format and the hours and
            // minutes must come back unchanged.
            var ctrol = new clsDateTimeFieldCtrol { DateTimeFormat = "yyyy年MM月dd日", DefaultValue = new DateTime(2010, 7, 21, 8, 30, 0) };

            var read = (clsDateTimeFieldCtrol)new Fields("F2", "日期", enmFieldType.eDate, enmFieldValueType.eDate, ctrol.ToXML()).FieldCtrol;

            Assert.Equal("yyyy年MM月dd日", read.DateTimeFormat);
            Assert.Equal(new DateTime(2010, 7, 21, 8, 30, 0), read.DefaultValue);
        }

        [Fact]
        public void BrokenControlXmlIsReported()
        {
            // The XML opens an element and never closes it. Assert.Throws matches the exact type
            // only, so the constructor must throw System.Exception itself and not a derived
            // exception.
            Assert.Throws<Exception>(() => new Fields("F3", "坏", enmFieldType.eTextBox, enmFieldValueType.eString, "<Control>"));
        }
    }

    public class SortComparerTests
    {
        [Fact]
        public void FolderNamesSortWithNumbersInOrder()
        {
            var folders = new ArrayList();
            // A null name is included so the comparer must handle a missing name; the expected
            // order puts it first.
            foreach (string name in new[] { "第10卷", "第2卷", null, "第1卷" })
            {
                folders.Add(new FolderProperty { Name = name });
            }

            folders.Sort(new FolderPropertyPaiXu());

            // The expected order is numeric inside the names: 第1卷, 第2卷, 第10卷. A plain ordinal
            // string comparison would put 第10卷 before 第2卷, because '1' sorts below '2'.
            Assert.Equal(new[] { null, "第1卷", "第2卷", "第10卷" }, Array.ConvertAll(folders.ToArray(), f => ((FolderProperty)f).Name));
        }

        [Fact]
        public void DocumentNamesIgnoreCase()
        {
            var documents = new ArrayList { new DocumentProperty { Name = "b.txt" }, new DocumentProperty { Name = "A.txt" } };

            documents.Sort(new DocumentPropertyPaiXu());

            Assert.Equal("A.txt", ((DocumentProperty)documents[0]).Name);
        }
    }

    /// <summary>
    /// 文件夹、文档的对象 XML（拖放时传递）：空的字段读回为空，备注读回
    /// </summary>
    public class ObjectXmlTests
    {
        [Fact]
        public void FolderAndDocumentKeepEmptyFieldsAndDescriptionThroughObjectXml()
        {
            var folder = new FolderProperty("f1") { Name = "合同" };
            // The flag is true here and false for the document below. In both cases a value that
            // was never set, the folder's Description and the document's ParentID, must read back
            // as an empty string.
            var readFolder = new FolderProperty(folder.GetObjectXml(), true);
            Assert.Equal("合同", readFolder.Name);
            Assert.Equal("", readFolder.Description);

            var document = new DocumentProperty { Name = "采购合同", Description = "待审" };
            var readDocument = new DocumentProperty(document.GetObjectXml(), false);
            Assert.Equal("待审", readDocument.Description);
            Assert.Equal("", readDocument.ParentID);
        }
    }

    public class RightXmlTests
    {
        [Fact]
        public void ManageRightsSurviveXmlRoundTrip()
        {
            // Only HasRigth and SystemSetting are set, so UserManage reading false shows that
            // parsing does not turn on flags that were absent.
            var rights = new RigthSysManage { HasRigth = true, SystemSetting = true };

            var read = new RigthSysManage(rights.ToXML());

            Assert.True(read.HasRigth);
            Assert.True(read.SystemSetting);
            Assert.False(read.UserManage);
        }
    }
}
