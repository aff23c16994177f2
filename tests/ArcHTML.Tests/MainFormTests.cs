using System.Windows.Forms;
using Xunit;

namespace Evvetix.App.Archtml.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainForm_opens_with_its_tabs_labels_icon_and_messages()
        {
            using (MainForm form = TestHelper.ShowMainForm())
            {
                Assert.True(form.Visible);
                Assert.NotNull(form.Icon);
                Assert.Equal("生成", TestHelper.Field<TabPage>(form, "tabPage1").Text);
                Assert.Equal("その他", TestHelper.Field<TabPage>(form, "tabPage2").Text);
                Assert.Equal("変換対象フォルダを指定してください。(&F)", TestHelper.Field<Label>(form, "labelTarget").Text);
                Assert.Equal("7-Zip実行モジュールが見つかりません", LocalData.Err7zipNotFound);
            }
        }
    }
}
