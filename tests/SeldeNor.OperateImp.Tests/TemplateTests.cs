/*
 * xUnit round trips for fields, index templates, per-object index values, search view templates,
 * schedules, the document log, web links and user logon. Each class gets a fresh database from
 * DataBaseTest. The tests write through the Imp operation classes and read back through the same
 * classes. Tables the class under test only reads, such as COR_RECEIVE, Doc_Documents and
 * COR_USER, are seeded with raw SQL first. Within a test the asserts depend on the state left by
 * the calls before them, so the steps must stay in order.
 */
using System;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.Entity.UserAndGroup;
using Xunit;

namespace SeldeNor.OperateImp.Tests
{
    public class IndexTemplateTests : DataBaseTest
    {
        /// <summary>
        /// Every field built here is a text box holding a string value, so the only thing that
        /// differs between fields is the ID and name.
        /// </summary>
        private static Fields NewField(string id, string name)
        {
            return new Fields(id, name, enmFieldType.eTextBox, enmFieldValueType.eString, new clsTextFieldCtrol());
        }

        [Fact]
        public void FieldsAndIndexTemplateRoundTrip()
        {
            ImpFields fields = new ImpFields();
            Assert.True(fields.CreateField(NewField("x1", "合同号")));
            Assert.True(fields.CreateField(NewField("x2", "签订日期")));
            Assert.True(fields.IsExistField("合同号"));
            // GetField looks a field up by its name, not its ID. That is why the later lookups use
            // the current names, including 合同编号 after the rename.
            Fields read = fields.GetField("合同号");
            Assert.Equal("x1", read.ID);
            Assert.Equal(enmFieldType.eTextBox, read.FieldCtrolType);
            read.Name = "合同编号";
            Assert.True(fields.UpdateField(read));
            // The rename updates field x1 in place rather than adding a field, so the total stays
            // at 2.
            Assert.Equal(2, fields.GetAllFields().Length);

            ImpTemplate templates = new ImpTemplate();
            IndexTemplate template = new IndexTemplate("t1", "合同");
            template.AddField(fields.GetField("合同编号"));
            template.AddField(fields.GetField("签订日期"));
            Assert.True(templates.CreateIndexTemplate(template));
            Assert.True(templates.IsExistIndexTemplate("t1"));
            Assert.Equal("合同", templates.GetIndexTemplateInfo("t1").Name);
            FieldList indexFields = templates.GetIndexFields("t1");
            // Index fields come back in the order they were added, so x1 is first and 签订日期 is
            // second.
            Assert.Equal("x1", indexFields[0].ID);
            Assert.Equal("签订日期", indexFields[1].Name);
            // x2 counts as used only while a template holds it. The same check turns false once t1
            // is deleted.
            Assert.True(fields.IsUsedField("x2", 16));

            template.Name = "合同档案";
            // UpdateIndexTemplate takes the same 16 that IsUsedField takes.
            Assert.True(templates.UpdateIndexTemplate(template, 16));
            Assert.Equal("合同档案", templates.GetAllIndexTemplates()[0].Name);
            Assert.Equal(1, templates.GetIndexTemplateCount());
            Assert.True(templates.DeleteIndexTemplate("t1"));
            Assert.False(fields.IsUsedField("x2", 16));
            // DeleteField also takes the field name. It is called after the template is deleted,
            // once the field is no longer in use.
            Assert.True(fields.DeleteField("签订日期"));
            Assert.False(fields.IsExistField("签订日期"));
        }

        [Fact]
        public void ObjectIndexTemplateKeepsFieldValues()
        {
            // The fields are built in memory and never saved through ImpFields. Only the object's
            // template and its values are stored.
            ImpObjectTemplate imp = new ImpObjectTemplate();
            IndexTemplate template = new IndexTemplate("t1", "合同");
            template.AddField(NewField("x1", "合同号"));
            template.AddField(NewField("x2", "甲方"));
            template[0].Value = "HT-001";
            template[1].Value = "某公司";
            // Stores template t1 with its current values against object d1.
            Assert.True(imp.CreateObjectIndexTemplate("d1", template));
            // Unlike the other calls here, this existence check takes the template ID, not the
            // object ID.
            Assert.True(imp.IsExistObjectIndexTemplate("t1"));
            // Reading back by object ID gives the template that was stored for it.
            Assert.Equal("t1", imp.GetObjectIndexTemplate("d1").ID);
            template[1].Value = "另一公司";
            Assert.True(imp.UpdateObjectIndexTemplate("d1", template));
            // Asks for 2 values, one per field, which come back in field order. The second value
            // is the one written by the update, not the original 某公司.
            Assert.Equal(new[] { "HT-001", "另一公司" }, imp.FullIndexTemplateValue("d1", 2));
            Assert.True(imp.DeleteObjectIndexTemplate("d1"));
            // Once d1's template is deleted, t1 no longer exists.
            Assert.False(imp.IsExistObjectIndexTemplate("t1"));
        }

        [Fact]
        public void SearchViewTemplateRoundTrip()
        {
            // The search view fields refer to the FIELD values seeded in COR_RECEIVE, TITLE and
            // AUTHOR.
            Db.ExecuteUpdateSql(new[] { "insert into COR_RECEIVE(FIELD,VIEWINDEX,CHINESENAME) values('TITLE',0,'标题')",
                                        "insert into COR_RECEIVE(FIELD,VIEWINDEX,CHINESENAME) values('AUTHOR',1,'作者')" });
            ImpSvTemplate imp = new ImpSvTemplate();
            SearchViewIndexTemplate template = new SearchViewIndexTemplate("s1");
            foreach (string name in new[] { "TITLE", "AUTHOR" })
            {
                SearchViewField field = new SearchViewField();
                field.FieldName = name;
                // Uses the count before adding, so TITLE gets view index 0 and AUTHOR gets 1.
                field.FieldViewIndex = template.SearchViewFieldsCount;
                // Only TITLE starts out visible, which the first read-back checks.
                field.IsView = name == "TITLE";
                template.AddSearchViewField(field);
            }
            Assert.True(imp.CreateSvTemplate(template));
            SearchViewIndexTemplate read = imp.GetSvTemplateInfo("s1");
            Assert.True(read["TITLE"].IsView);
            Assert.False(read["AUTHOR"].IsView);
            // The update swaps the two view indexes and makes AUTHOR visible. The reads after the
            // update check that both changes were stored.
            template["AUTHOR"].IsView = true;
            template["AUTHOR"].FieldViewIndex = 0;
            template["TITLE"].FieldViewIndex = 1;
            Assert.True(imp.UpdateSvTemplate(template));
            Assert.True(imp.GetSvTemplateInfo("s1")["AUTHOR"].IsView);
            Assert.Equal(1, imp.GetSvTemplateInfo("s1")["TITLE"].FieldViewIndex);
            // The data table has one row per search view field, so two rows here.
            Assert.Equal(2, imp.GetSvTemplateDataTable("s1").Rows.Count);
        }
    }

    public class ScheduleAndLogTests : DataBaseTest
    {
        [Fact]
        public void ScheduleRoundTrip()
        {
            // Schedules point at documents in Doc_Documents, which the document-joined listing
            // reads, so d1 is seeded there.
            Db.ExecuteUpdateSql(new[] { "insert into Doc_Documents(DocumentId,Name,Title,CreateDate,ModifyDate) values('d1','报告','年度报告','2024-01-02 08:00:00','2024-01-02 08:00:00')" });
            ImpScheduleOperate imp = new ImpScheduleOperate();
            ScheduleProperty schedule = new ScheduleProperty();
            schedule.ID = "s1";
            schedule.DocumentID = "d1";
            schedule.PlanDate = new DateTime(2024, 6, 10, 9, 0, 0);
            schedule.Meno = "审阅";
            Assert.True(imp.AddSchedule(schedule));
            Assert.True(imp.IsExistSchedule("s1"));
            schedule.Meno = "审阅并签字";
            Assert.True(imp.UpdateScheduleMeno(schedule));
            Assert.Equal("审阅并签字", imp.GetScheduleDesc("s1"));

            // The range starts and ends at midnight on the same day, yet it finds the 09:00 plan,
            // so the range takes in that whole day. The next day's range finds nothing.
            DateTime day = new DateTime(2024, 6, 10);
            Assert.Equal(schedule.PlanDate, imp.GetScheduleList(day, day)[0].PlanDate);
            Assert.Empty(imp.GetScheduleList(day.AddDays(1), day.AddDays(1)));
            // Raising d1's read count once is what makes ReadCount 1 in the joined listing.
            imp.AddReadNums("d1");
            ScheduleProperty withDocument = imp.GetScheduleDocumentList(day, day)[0];
            Assert.Equal("报告", withDocument.OpDoc.Name);
            Assert.Equal(1, withDocument.ReadCount);

            schedule.FinishDate = new DateTime(2024, 6, 11, 17, 0, 0);
            Assert.True(imp.FinishSchedule(schedule));
            // A finished schedule no longer appears in the open document listing. It is then found
            // through GetFinishScheduleDocumentMemo with its finish date.
            Assert.Empty(imp.GetScheduleDocumentList(day, day));
            Assert.Equal(schedule.FinishDate, imp.GetFinishScheduleDocumentMemo("d1")[0].FinishDate);
            Assert.True(imp.RemoveSchedule("s1"));
            Assert.False(imp.IsExistSchedule("s1"));
        }

        [Fact]
        public void DocumentLogKeepsEntries()
        {
            ImpLog imp = new ImpLog();
            Assert.True(imp.InsertObjectLog("l1", "d1", "打开", "u1", "张三", "pc1", "127.0.0.1"));
            Assert.True(imp.InsertObjectLog("l2", "d1", "修改", "u1", "张三", "pc1", "127.0.0.1"));
            Assert.True(imp.InsertObjectLog("l3", "d2", "打开", "u1", "张三", "pc1", "127.0.0.1"));
            // Three entries are written but two of them are for d1, so GetDocLog filters by object
            // ID and returns 2 rows.
            Assert.Equal(2, imp.GetDocLog("d1").Rows.Count);
        }
    }

    public class WebLinkAndUserTests : DataBaseTest
    {
        [Fact]
        public void WebLinkRoundTrip()
        {
            ImpHTMLDocOperate imp = new ImpHTMLDocOperate();
            HTMLDocumentProperty link = new HTMLDocumentProperty("h1");
            link.Name = "内网首页";
            link.WWW = "http://127.0.0.1/index.html";
            link.LogonName = "user";
            link.LogonPws = "pass";
            link.CreateDate = new DateTime(2024, 5, 6, 7, 8, 9);
            Assert.True(imp.AddHTMLDocumentInfo(link));
            // The existence check takes the address, not the link's ID.
            Assert.True(imp.IsExistHTMLDocument("http://127.0.0.1/index.html"));
            imp.AddReadNums("h1");
            HTMLDocumentProperty read = imp.GetHTMLDocumentInfo("h1");
            Assert.Equal("内网首页", read.Name);
            Assert.Equal("user", read.LogonName);
            Assert.Equal(1, read.ReadCount);
            // The creation time comes back equal to the second.
            Assert.Equal(link.CreateDate, read.CreateDate);

            read.WWW = "http://127.0.0.1/new.html";
            Assert.True(imp.UpdateHTMLDocumentInfo(read));
            // With one link stored, the first entry of the full list is the updated one.
            Assert.Equal("http://127.0.0.1/new.html", imp.GetAllHTMLDocumentInfo()[0].WWW);
            Assert.Equal(1, imp.GetHTMLDocumentCount());
            Assert.True(imp.DeleteHTMLDocument("h1"));
            Assert.Equal(0, imp.GetHTMLDocumentCount());
        }

        [Fact]
        public void OperatorLogonAndUpdate()
        {
            // The user row is seeded directly, and ImpOperator only logs on and updates.
            Db.ExecuteUpdateSql(new[] { "insert into COR_USER(ID,NAME,PASSWORD,DESCRIPTION) values('u1','admin','123','管理员')" });
            ImpOperator imp = new ImpOperator();
            // A wrong password gives null rather than throwing.
            Assert.Null(imp.LogonSystem("admin", "999"));
            User user = imp.LogonSystem("admin", "123");
            Assert.Equal("管理员", user.Description);
            user.Password = "456";
            Assert.True(imp.UpdateUserInfo(user));
            // After the password update, the old password no longer logs on and the new one
            // returns the same user u1.
            Assert.Null(imp.LogonSystem("admin", "123"));
            Assert.Equal("u1", imp.LogonSystem("admin", "456").ID);
        }
    }
}
