/*
 * Tests for exporting images, the search box, the About dialog and exiting. Each test drives the
 * main form through Ui, fills in the dialog the click opens, and checks the files written, the
 * collected messages, or the state of the form and its temp folder.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OLL.Tests
{
    public class MainTests
    {
        /// <summary>
        /// This fills in the export dialog. prefix null selects rdo_OldName, which keeps the
        /// original file names. Otherwise the files get new names built from prefix plus a counter,
        /// and roman chooses Roman numerals instead of Arabic ones.
        /// </summary>
        private static void OutPic(Form dialog, string folder, string prefix, bool roman)
        {
            Ui.Control<TextBox>(dialog, "txt_SavePath").Text = folder;
            Ui.Control<RadioButton>(dialog, prefix == null ? "rdo_OldName" : "rdo_NewName").Checked = true;
            Ui.Control<TextBox>(dialog, "txt_Z_name").Text = prefix;
            Ui.Control<RadioButton>(dialog, roman ? "rdo_Roman" : "rdo_Number").Checked = true;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static string[] Files(string folder)
        {
            // The names are sorted so the comparison does not depend on the order in which the
            // directory lists them.
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void ExportImagesKeepsNamesOrNumbersThem()
        {
            using (Ui ui = new Ui())
            {
                // b is a GIF, so the renamed exports must keep each file's own extension.
                ui.AddFaces("TSB_ADD_PIC", ui.Image("a.png", Color.Red), ui.Image("b.gif", Color.Blue), ui.Image("c.png", Color.Green));
                ui.AddGroup("甲");
                ui.Tabs.SelectedIndex = 0;
                ui.Messages.Clear();

                string kept = Path.Combine(ui.Dir, "kept");
                ui.Then(f => OutPic(f, kept, null, false));
                ui.Click("tsm_OUT_GROUP_PIC");
                // The exported images go into a subfolder named after the group, here 默认.
                Assert.Equal(new[] { "a.png", "b.gif", "c.png" }, Files(Path.Combine(kept, "默认")));

                string numbered = Path.Combine(ui.Dir, "numbered");
                ui.Then(f => OutPic(f, numbered, "p", false));
                ui.Click("TSM_OUT_PIC_ALL");
                // The counter starts at 1 and follows the order of the faces. With 甲 empty, no 甲
                // folder is created even though all groups are exported.
                Assert.Equal(new[] { "p1.png", "p2.gif", "p3.png" }, Files(Path.Combine(numbered, "默认")));
                Assert.False(Directory.Exists(Path.Combine(numbered, "甲")));

                string roman = Path.Combine(ui.Dir, "roman");
                ui.Then(f => OutPic(f, roman, "q", true));
                ui.Click("ID_TSM_OUT_PIC_GROUP");
                // With the Roman option, the numbers 1, 2 and 3 become I, II and III after the
                // prefix.
                Assert.Equal(new[] { "qI.png", "qII.gif", "qIII.png" }, Files(Path.Combine(roman, "默认")));

                ui.Then(f => OutPic(f, "", null, false));
                ui.Click("TSM_OUT_PIC_GROUP");
                // The three exports each end with 导出完成！. The empty path is refused with 保存路径异常！
                // and no export happens.
                Assert.Equal(new[] { "导出完成！", "导出完成！", "导出完成！", "保存路径异常！" }, ui.Messages);
            }
        }

        [Fact]
        public void SearchRefusesEmptyOrHintAndOpensTheKeyword()
        {
            using (Ui ui = new Ui())
            {
                TextBox search = ui.Get<TextBox>("txtUserSearchText");
                // Pressing Enter while the grey hint is still in the box counts as an empty
                // search, the same as clicking with cleared text.
                ui.Call("txtUserSearchText_KeyUp", search, new KeyEventArgs(Keys.Enter));
                search.Text = "";
                ui.Get<Button>("btnSearch").PerformClick();
                Assert.Equal(new[] { "请输入QQ表情或QQ头像等搜索关键字！", "请输入QQ表情或QQ头像等搜索关键字！" }, ui.Messages);

                //Debian的Mono 6.8不能把网址交给浏览器，打开搜索页时抛出Win32Exception
                search.Text = "哈哈";
                Assert.Throws<Win32Exception>(() => ui.Get<Button>("btnSearch").PerformClick());
                // No new message is added, because the keyword passes the check before opening the
                // page fails.
                Assert.Equal(2, ui.Messages.Count);
            }
        }

        [Fact]
        public void AboutShowsHelp()
        {
            using (Ui ui = new Ui())
            {
                string title = null;
                // The About dialog's title is recorded, and then the dialog is closed with its
                // accept button.
                ui.Then(f => { title = f.Text; ((Button)f.AcceptButton).PerformClick(); });
                ui.Click("TSM_SYSTEM_ABOUTOLL");
                Assert.Equal("关于表情管理器", title);
            }
        }

        [Fact]
        public void ExitAsksAndYesRemovesTemp()
        {
            using (Ui ui = new Ui())
            {
                ui.AddFaces("TSB_ADD_PIC", ui.Image("a.png", Color.Red));
                ui.Messages.Clear();
                // Answering No to the exit question keeps the form open and leaves the temp folder
                // in place.
                ui.Then(f => ui.Answer(f, DialogResult.No));
                ui.Click("退出ToolStripMenuItem1");
                Assert.True(ui.Main.Visible);
                Assert.True(Directory.Exists(Path.Combine(ui.Dir, "temp")));

                ui.Then(f => ui.Answer(f, DialogResult.Yes));
                // Close asks the same question again. Answering Yes disposes the form and deletes
                // temp.
                ui.Main.Close();
                Assert.Equal(new[] { "您确定要退出程序吗？", "您确定要退出程序吗？" }, ui.Messages);
                Assert.True(ui.Main.IsDisposed);
                Assert.False(Directory.Exists(Path.Combine(ui.Dir, "temp")));
            }
        }
    }
}
