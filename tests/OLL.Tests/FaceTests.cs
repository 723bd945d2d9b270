/*
 * Tests for adding, previewing, copying, moving, saving and deleting faces in the main form. Each
 * test opens a fresh form through Ui, queues answers for the dialogs a click will open, clicks a
 * menu item, and then checks the reply messages, the files under temp and where each PictureBox
 * sits. The layout checks assume one grid: the first face is at (10,10), each later column is 86
 * pixels to the right, each row is 75 pixels lower, and a row holds ten faces.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OLL.Tests
{
    public class FaceTests
    {
        /// <summary>
        /// 记下右击的表情（菜单打开时 cms_TAB_PIC_Opening 所做的），再点击表情菜单中的一项
        /// </summary>
        private static void FaceMenu(Ui ui, PictureBox face, ToolStripItem item)
        {
            // GetField returns null if the field is renamed or removed, and the SetValue call then
            // throws NullReferenceException, so this line fails before any menu item is clicked.
            typeof(main).GetField("_mouseRightClickSelectPic", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ui.Main, face);
            item.PerformClick();
        }

        private static ToolStripItem Target(Ui ui, string menu, string group)
        {
            // The copy and move menus list the other groups by tab text. First throws
            // InvalidOperationException when no entry has that text, for example when the target
            // is the group that is currently shown.
            return ui.Get<ToolStripMenuItem>(menu).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == group);
        }

        [Fact]
        public void AddFacesMakesThumbnailsTenARowAndSkipsDuplicates()
        {
            using (Ui ui = new Ui())
            {
                // This builds eleven images, f1 to f11, each with its own red value from 20 to
                // 220. f2 is saved as a GIF so the test can see that a copied face keeps its
                // extension.
                string[] files = Enumerable.Range(1, 11).Select(i => ui.Image("f" + i + (i == 2 ? ".gif" : ".png"), Color.FromArgb(20 * i, 0, 0))).ToArray();
                Assert.Equal("本次成功添加11个表情！", ui.AddFaces("TSB_ADD_PIC", files));

                // Faces in the default group are copied into temp/tab_I_Init under Dir, because Ui
                // made Dir the working directory. Each original keeps its name, and a BMP
                // thumbnail named with a "fixed" suffix is written next to it.
                string folder = Path.Combine(ui.Dir, "temp", "tab_I_Init");
                Assert.True(File.Exists(Path.Combine(folder, "f2.gif")));
                using (Image thumbnail = Image.FromFile(Path.Combine(folder, "f2fixed.bmp")))
                {
                    // The source images are 40x30, so a 60x60 result shows that thumbnails are
                    // scaled to a fixed square.
                    Assert.Equal(new Size(60, 60), thumbnail.Size);
                }
                PictureBox[] faces = ui.Faces(ui.Tabs.SelectedTab);
                // The tenth face ends the first row at x = 10 + 9 × 86 = 784. The eleventh face
                // wraps to the next row at (10, 85).
                Assert.Equal(new Point(10 + 9 * 86, 10), faces[9].Location);
                Assert.Equal(new Point(10, 85), faces[10].Location);

                // f1 is already in the group, so only g.png is counted as added.
                Assert.Equal("本次成功添加1个表情！", ui.AddFaces("ts_IN_PIC", files[0], ui.Image("g.png", Color.Blue)));
                // The twelfth face goes into the second column of the second row, at x = 10 + 86 =
                // 96.
                Assert.Equal(new Point(96, 85), ui.Faces(ui.Tabs.SelectedTab)[11].Location);
                Assert.Equal("12个", ui.Get<Label>("lab_Total").Text);
                Assert.Equal("12个", ui.Get<Label>("lab_group").Text);
            }
        }

        [Fact]
        public void HoverShowsOriginalAndLeaveTheThumbnail()
        {
            using (Ui ui = new Ui())
            {
                ui.AddFaces("tsm_ADD_PIC", ui.Image("a.png", Color.Red));
                PictureBox face = ui.Faces(ui.Tabs.SelectedTab)[0];
                // The handlers are private, so Ui.Call invokes them by reflection. WaitFor keeps
                // pumping messages until the image changes, so the test does not depend on when
                // the change happens.
                ui.Call("pictureBox_MouseHover", face, EventArgs.Empty);
                ui.WaitFor(() => face.Image.Size == new Size(40, 30));
                ui.Call("pictureBox_MouseLeave", face, EventArgs.Empty);
                ui.WaitFor(() => face.Image.Size == new Size(60, 60));
            }
        }

        [Fact]
        public void FaceMenuCopiesMovesDeletesAndSaves()
        {
            using (Ui ui = new Ui())
            {
                // After three faces are added and group 甲 is created, the test selects the default
                // tab again. faces holds the three default PictureBoxes and is not refreshed
                // later, so the checks below see whether the same controls move or disappear.
                ui.AddFaces("TSB_ADD_PIC", ui.Image("a.png", Color.Red), ui.Image("b.png", Color.Blue), ui.Image("c.png", Color.Green));
                ui.AddGroup("甲");
                TabPage other = ui.Tabs.SelectedTab;
                ui.Tabs.SelectedIndex = 0;
                TabPage home = ui.Tabs.SelectedTab;
                PictureBox[] faces = ui.Faces(home);
                ui.Messages.Clear();

                FaceMenu(ui, faces[0], Target(ui, "tsm_Copy_Pic", "甲"));
                // Copying the same face a second time is refused with 表情已存在！ and no second copy is
                // made.
                FaceMenu(ui, faces[0], Target(ui, "tsm_Copy_Pic", "甲"));
                FaceMenu(ui, faces[1], Target(ui, "tsm_Move_Pic", "甲"));
                Assert.Equal(new[] { "复制完成！", "表情已存在！", "移动完成！" }, ui.Messages);
                Assert.Equal(new[] { "a.png", "b.png" }, ui.Faces(other).Select(p => Path.GetFileName(p.Tag.ToString())));
                // In 甲, a sits at (10,10) and b comes second at (96,10). The copy and the move
                // both go to the end of the target group.
                Assert.Equal(new Point(96, 10), ui.Faces(other)[1].Location);
                // With b moved away, c closes the gap in the default group and moves from (182,10)
                // to (96,10).
                Assert.Equal(new Point(96, 10), faces[2].Location);
                Assert.False(File.Exists(Path.Combine(ui.Dir, "temp", "tab_I_Init", "b.png")));
                // The first group added after the default one keeps its files in
                // temp/pic_TabPage0.
                Assert.True(File.Exists(Path.Combine(ui.Dir, "temp", "pic_TabPage0", "bfixed.bmp")));
                // The total is 4: three faces started in the default group, copying a adds one,
                // and moving b does not change the count.
                Assert.Equal("4个", ui.Get<Label>("lab_Total").Text);

                string saved = Path.Combine(ui.Dir, "saved");
                ui.Then(f => Ui.ChooseFolder(f, saved));
                FaceMenu(ui, faces[2], ui.Get<ToolStripItem>("tsm_PIC_SAVE_AS"));
                Assert.True(File.Exists(Path.Combine(saved, "c.png")));

                FaceMenu(ui, faces[0], ui.Get<ToolStripItem>("tsm_Delete_Pic"));
                Assert.Equal(new[] { faces[2] }, ui.Faces(home));
                // After a is deleted, c is the only face left and moves to the first slot. The
                // deleted face's thumbnail is removed from temp as well.
                Assert.Equal(new Point(10, 10), faces[2].Location);
                Assert.False(File.Exists(Path.Combine(ui.Dir, "temp", "tab_I_Init", "afixed.bmp")));
                Assert.Equal("3个", ui.Get<Label>("lab_Total").Text);
            }
        }
    }
}
