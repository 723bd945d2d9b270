/*
 * Tests for groups, which the form shows as tab pages. They cover the default tab and the search
 * hint at start, name checks when a group is added, renaming, deleting a group with its faces
 * moved or deleted, and the labels and menus that change when another tab is selected. Dialogs
 * queued with Then are answered in the order they appear.
 */
using System.Drawing;
using System.IO;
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
                // The search box starts with a grey hint text and no typed keyword.
                Assert.Equal(Color.FromArgb(153, 153, 153), search.ForeColor);
                Assert.NotNull(ui.Main.Icon);
                Assert.NotNull(ui.Get<ToolStripButton>("TSB_ADD_PIC").Image);
            }
        }

        [Fact]
        public void AddGroupRefusesEmptyAndExistingName()
        {
            using (Ui ui = new Ui())
            {
                // One click on TSB_ADD_GROUP opens five dialogs in a row. The name dialog gets an
                // empty name, then the error box is closed, then the name dialog gets the existing
                // name 默认, then that error box is closed, then the dialog gets 新组. So a refused
                // name reopens the name dialog until a valid name is given or the dialog is
                // closed.
                ui.Then(f => Ui.Name(f, ""))
                  .Then(f => ui.Answer(f, DialogResult.OK))
                  .Then(f => Ui.Name(f, "默认"))
                  .Then(f => ui.Answer(f, DialogResult.OK))
                  .Then(f => Ui.Name(f, "新组"));
                ui.Click("TSB_ADD_GROUP");
                Assert.Equal(new[] { "分组名称不能为空！", "分组名称已存在！" }, ui.Messages);
                Assert.Equal(new[] { "默认", "新组" }, ui.TabTexts());
                Assert.Equal("新组", ui.Tabs.SelectedTab.Text);

                // Closing the name dialog without OK adds no group, so the tab count stays at 2.
                ui.Then(f => f.Close());
                ui.Click("ID_TSM_ADD_GROUP");
                Assert.Equal(2, ui.Tabs.TabCount);
            }
        }

        [Fact]
        public void RenameGroupIsPrefilledAndOffOnDefault()
        {
            using (Ui ui = new Ui())
            {
                // Renaming is disabled while the default group is selected. It is enabled once the
                // new group 甲 is created and becomes the current tab.
                Assert.False(ui.Get<ToolStripMenuItem>("tsm_SYS_EDIT_GROUP_NAME").Enabled);
                ui.Then(f => Ui.Name(f, "甲"));
                ui.Click("ts_Add_GROUP");
                Assert.True(ui.Get<ToolStripMenuItem>("tsm_SYS_EDIT_GROUP_NAME").Enabled);

                string prefilled = null;
                // The dialog's text box is read before the new name is entered, so prefilled
                // records what the rename dialog showed when it opened.
                ui.Then(f => { prefilled = Ui.Control<TextBox>(f, "txt_GroupName").Text; Ui.Name(f, "乙"); });
                ui.Click("tsm_SYS_EDIT_GROUP_NAME");
                Assert.Equal("甲", prefilled);
                Assert.Equal(new[] { "默认", "乙" }, ui.TabTexts());
            }
        }

        [Fact]
        public void DeleteGroupMovesOrDeletesItsFaces()
        {
            using (Ui ui = new Ui())
            {
                ui.AddGroup("甲");
                ui.AddFaces("TSB_ADD_PIC", ui.Image("a.png", Color.Red), ui.Image("b.png", Color.Blue));

                ui.Then(f =>
                {
                    // The option is set before the dialog's accept button is clicked. rdo_Move
                    // sends the group's faces back to the default group.
                    Ui.Control<RadioButton>(f, "rdo_Move").Checked = true;
                    ((Button)f.AcceptButton).PerformClick();
                });
                ui.Click("tsbtn_DELETE_GROUP");
                Assert.Equal(new[] { "默认" }, ui.TabTexts());
                TabPage page = ui.Tabs.TabPages[0];
                // The moved faces are laid out again from the first slot of the default grid.
                Assert.Equal(new[] { new Point(10, 10), new Point(96, 10) }, ui.Faces(page).Select(p => p.Location));
                Assert.True(File.Exists(Path.Combine(ui.Dir, "temp", "tab_I_Init", "bfixed.bmp")));
                // Once the group is deleted, its temp folder pic_TabPage0 is removed along with
                // it.
                Assert.False(Directory.Exists(Path.Combine(ui.Dir, "temp", "pic_TabPage0")));

                ui.AddGroup("乙");
                ui.AddFaces("TSB_ADD_PIC", ui.Image("c.png", Color.Green));
                ui.Then(f =>
                {
                    Ui.Control<RadioButton>(f, "rdo_Delete").Checked = true;
                    ((Button)f.AcceptButton).PerformClick();
                });
                ui.Click("tsm_SYS_DELETE_GROUP");
                Assert.Equal(new[] { "默认" }, ui.TabTexts());
                // The second group added gets pic_TabPage1 even though pic_TabPage0 no longer
                // exists. With rdo_Delete, the folder and the faces in it are removed.
                Assert.False(Directory.Exists(Path.Combine(ui.Dir, "temp", "pic_TabPage1")));

                ui.Messages.Clear();
                ui.Click("tsbtn_DELETE_GROUP");
                // Deleting is refused while the default group is selected, and that group stays in
                // place.
                Assert.Equal(new[] { "默认表情分组不能删除" }, ui.Messages);
            }
        }

        [Fact]
        public void SwitchingTabsUpdatesCountAndMenus()
        {
            using (Ui ui = new Ui())
            {
                ui.AddFaces("TSB_ADD_PIC", ui.Image("a.png", Color.Red), ui.Image("b.png", Color.Blue));
                ui.AddGroup("甲");
                ui.AddGroup("乙");
                // Adding a group switches to it, so the group label reads 0 for the empty 乙 while
                // the total still covers both faces.
                Assert.Equal("0个", ui.Get<Label>("lab_group").Text);
                Assert.True(ui.Get<ToolStripMenuItem>("tsm_DELETE_PANEL").Enabled);

                ui.Tabs.SelectedIndex = 0;
                Assert.Equal("2个", ui.Get<Label>("lab_group").Text);
                Assert.False(ui.Get<ToolStripMenuItem>("tsm_DELETE_PANEL").Enabled);
                Assert.False(ui.Get<ToolStripMenuItem>("tsm_SYS_DELETE_GROUP").Enabled);
                // The move and copy menus list only the other groups, in tab order. The selected
                // default group does not appear in them.
                Assert.Equal(new[] { "甲", "乙" }, ui.Get<ToolStripMenuItem>("tsm_Move_Pic").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal(new[] { "甲", "乙" }, ui.Get<ToolStripMenuItem>("tsm_Copy_Pic").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }
    }
}
