using SeldeNor.Entity.Template;
using Xunit;

namespace SeldeNor.Entity.Tests
{
    public class FieldsTests
    {
        [Fact]
        public void TextFieldControlSurvivesXmlRoundTrip()
        {
            var ctrol = new clsTextFieldCtrol();
            var fields = new Fields("F1", "标题", enmFieldType.eTextBox, enmFieldValueType.eString, ctrol.ToXML());
            Assert.IsType<clsTextFieldCtrol>(fields.FieldCtrol);
            Assert.Equal("标题", fields.Clone().Name);
        }
    }
}
