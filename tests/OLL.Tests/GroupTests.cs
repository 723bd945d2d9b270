using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OLL.Tests
{
    public class GroupTests
    {
        [Fact]
        public void StartShowsDefaultGroupAndGreyHint()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("默认", ui.Tabs.SelectedTab.Text);
                TextBox search = ui.Get<TextBox>("txtUserSearchText");
                Assert.Equal("请输入QQ表情、QQ头像关键字！", search.Text);
                Assert.Equal(153, search.ForeColor.R);
            }
        }

        [Fact]
        public void AddGroupRefusesEmptyAndExistingName()
        {
            using (Ui ui = new Ui())
            {
                ui.Then(f => ((Button)f.AcceptButton).PerformClick())
                  .Then(f => ui.Answer(f, DialogResult.OK))
                  .Then(f => { Ui.Control<TextBox>(f, "txt_GroupName").Text = "默认"; ((Button)f.AcceptButton).PerformClick(); })
                  .Then(f => ui.Answer(f, DialogResult.OK))
                  .Then(f => { Ui.Control<TextBox>(f, "txt_GroupName").Text = "新组"; ((Button)f.AcceptButton).PerformClick(); });
                ui.Click("TSB_ADD_GROUP");
                Assert.Equal(new[] { "分组名称不能为空！", "分组名称已存在！" }, ui.Messages);
                Assert.Equal(new[] { "默认", "新组" }, ui.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("新组", ui.Tabs.SelectedTab.Text);
            }
        }
    }
}
