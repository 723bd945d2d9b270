/*
 * Tests for face packages, which are stored as compound files. Groups are exported as EIP and the
 * storages and streams inside are checked. The EIP is then imported back, an EIF built by hand is
 * imported, QQFaceFile.Compress is called directly, and StorageFile is checked on a file that is
 * not a compound file, on missing names, and on a name in different letter case.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solnetro.IO.CompoundFile;
using Solnetro.IO.QQ;
using Xunit;

namespace OLL.Tests
{
    public class PackageTests
    {
        /// <summary>
        /// The child names are sorted so the test does not depend on the order in which storage
        /// elements are listed.
        /// </summary>
        private static string[] Names(Storage storage)
        {
            return storage.GetChildElementsInfo().Select(e => e.Name).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// 通过菜单项导入表情包，等到出现“导入完成！”
        /// </summary>
        private static void Import(Ui ui, string item, string file)
        {
            // Messages are cleared first, so WaitForMessage only counts the 导入完成！ from this
            // import.
            ui.Messages.Clear();
            ui.Then(f => Ui.ChooseFile(f, file));
            ui.Click(item);
            ui.WaitForMessage("导入完成！");
        }

        private static void Export(Ui ui, string item, string file)
        {
            ui.Then(f => Ui.ChooseFile(f, file));
            ui.Click(item);
            ui.WaitForMessage("导出完成！");
            // The test also waits for the file itself, so it does not depend on whether the
            // message appears before the file is written.
            ui.WaitFor(() => File.Exists(file));
        }

        [Fact]
        public void ExportGroupsAsEipAndImportThemBack()
        {
            using (Ui ui = new Ui())
            {
                ui.AddFaces("TSB_ADD_PIC", ui.Image("a.png", Color.Red), ui.Image("b.gif", Color.Blue));
                ui.AddGroup("甲");
                ui.AddFaces("TSB_ADD_PIC", ui.Image("c.png", Color.Green));

                string group = Path.Combine(ui.Dir, "out", "group.eip");
                // 甲 is the selected tab after it is created, so exporting the current group writes
                // only 甲 under Files.
                Export(ui, "tsm_OUT_GROUP_BQB", group);
                using (StorageFile file = StorageFile.OpenStorageFile(group))
                using (Storage files = file.OpenStorage("Files"))
                {
                    Assert.Equal(new[] { "甲" }, Names(files));
                }

                string all = Path.Combine(ui.Dir, "out", "all.eip");
                Export(ui, "tsm_SYS_OUT_ALL_BQB", all);
                using (StorageFile file = StorageFile.OpenStorageFile(all))
                using (Storage files = file.OpenStorage("Files"))
                using (Storage faces = files.OpenStorage("custom_faces"))
                using (Storage config = file.OpenStorage("Config"))
                using (StorageStream xml = config.OpenStream("Face.Xml"))
                {
                    // A full package holds two storages: Config, which carries Face.Xml, and
                    // Files, which holds one storage per group.
                    Assert.Equal(new[] { "Config", "Files" }, Names(file));
                    // The default group is written as custom_faces, while other groups keep their
                    // tab text.
                    Assert.Equal(new[] { "custom_faces", "甲" }, Names(files));
                    // Inside a group storage, each face is stored by its position as a stream,
                    // with a "fixed" stream next to it for the thumbnail.
                    Assert.Equal(new[] { "0", "0fixed", "1", "1fixed" }, Names(faces));
                    string text = new StreamReader(xml).ReadToEnd();
                    // version 1003 is the default Version of QQFaceGroup, and count is the number
                    // of faces in the group.
                    Assert.Contains("<CUSTOMFACEGROUP name=\"custom_faces\" version=\"1003\" count=\"2\">", text);
                    // FileIndex counts from 0, so FileIndex 1 is the second face, b.gif.
                    Assert.Contains("multiframe=\"0\" FileIndex=\"1\">", text);
                }

                Import(ui, "tsb_IN_BQB", all);
                // The import adds new tabs after the existing ones, even when a name such as 甲 is
                // already in use.
                Assert.Equal(new[] { "默认", "甲", "custom_faces", "甲" }, ui.TabTexts());
                Assert.Equal(2, ui.Faces(ui.Tabs.TabPages[2]).Length);
                Assert.Equal(1, ui.Faces(ui.Tabs.TabPages[3]).Length);
                // Both groups are imported a second time, so the three faces become six in total.
                Assert.Equal("6个", ui.Get<Label>("lab_Total").Text);
                string copy = ui.Faces(ui.Tabs.TabPages[2])[1].Tag.ToString();
                // The imported face's original has the same bytes as the one exported from the
                // default group.
                Assert.Equal(File.ReadAllBytes(Path.Combine(ui.Dir, "temp", "tab_I_Init", "b.gif")), File.ReadAllBytes(copy));
            }
        }

        [Fact]
        public void ImportEifGivesATabPerStorage()
        {
            using (Ui ui = new Ui())
            {
                string path = Path.Combine(ui.Dir, "faces.eif");
                using (StorageFile file = StorageFile.CreateStorageFile(path))
                {
                    // The hand-built EIF holds two storages. Storage 0 gets one face and cats gets
                    // two. Each face is an image plus a thumbnail whose name ends in "fix.bmp".
                    foreach (string group in new[] { "0", "cats" })
                    {
                        using (Storage storage = file.CreateStorage(group))
                        {
                            for (int i = 0; i < (group == "0" ? 1 : 2); i++)
                            {
                                foreach (string name in new[] { "c" + i + ".png", "c" + i + "fix.bmp" })
                                {
                                    byte[] data = File.ReadAllBytes(ui.Image(name, Color.Red));
                                    using (StorageStream stream = storage.CreateStream(name))
                                    {
                                        stream.Write(data, 0, data.Length);
                                    }
                                }
                            }
                        }
                    }
                }

                Import(ui, "ID_TSM_IN_BQB", path);
                // Tabs are named from the EIF file name "faces". Storage 0 uses that name alone,
                // and any other storage adds an underscore and its own name.
                Assert.Equal(new[] { "默认", "faces", "faces_cats" }, ui.TabTexts());
                Assert.Equal(1, ui.Faces(ui.Tabs.TabPages[1]).Length);
                PictureBox[] cats = ui.Faces(ui.Tabs.TabPages[2]);
                Assert.Equal(2, cats.Length);
                Assert.True(File.Exists(cats[1].ImageLocation));
                // The picture shows the thumbnail, and its file name ends in "fixed" rather than
                // the "fix" used inside the EIF.
                Assert.EndsWith("c1fixed.bmp", cats[1].ImageLocation);
            }
        }

        [Fact]
        public void CompressWritesTheGroupCollection()
        {
            using (Ui ui = new Ui())
            {
                QQFaceFile faceFile = new QQFaceFile();
                string path = Path.Combine(ui.Dir, "lib.eip");
                faceFile.Compress(path);
                // An empty GroupCollection writes no file at all.
                Assert.False(File.Exists(path));

                QQFaceGroup group = new QQFaceGroup("组");
                foreach (string name in new[] { "a.png", "b.png" })
                {
                    // The faces are given the IDs ida and idb, with empty shortcut keys and names.
                    group.QQFaceCollection.Add(new QQFace { ID = "id" + name[0], ShortCutKey = "", Name = "", OrgFile = ui.Image(name, Color.Red), FixFile = ui.Image(name.Replace(".png", ".bmp"), Color.Blue) });
                }
                //只导出一个分组时不看 GroupCollection 是否为空
                string single = Path.Combine(ui.Dir, "group.eip");
                faceFile.Compress(single, group);
                using (StorageFile file = StorageFile.OpenStorageFile(single))
                using (Storage files = file.OpenStorage("Files"))
                {
                    Assert.Equal(new[] { "组" }, Names(files));
                }

                faceFile.GroupCollection.Add(group);
                faceFile.Compress(path);

                Import(ui, "tsb_IN_BQB", path);
                Assert.Equal(new[] { "默认", "组" }, ui.TabTexts());
                // Imported originals are named with the face ID plus the original extension.
                Assert.Equal(new[] { "ida.png", "idb.png" }, ui.Faces(ui.Tabs.TabPages[1]).Select(p => Path.GetFileName(p.Tag.ToString())));
            }
        }

        [Fact]
        public void StorageRefusesWhatIsNotThere()
        {
            using (Ui ui = new Ui())
            {
                string text = Path.Combine(ui.Dir, "plain.eip");
                File.WriteAllText(text, "not a compound file");
                // A text file fails the compound-file check, so opening it returns null,
                // Decompress returns false, and no tab is added.
                Assert.False(StorageFile.IsStorageFile(text));
                Assert.Null(StorageFile.OpenStorageFile(text));
                Assert.False(new QQFaceFile().Decompress(text, 0, ui.Main));
                // An empty file name throws ArgumentException, and its ParamName is fileName.
                Assert.Equal("fileName", Assert.Throws<ArgumentException>(() => StorageFile.IsStorageFile("")).ParamName);

                string path = Path.Combine(ui.Dir, "empty.eip");
                using (StorageFile file = StorageFile.CreateStorageFile(path))
                {
                    file.CreateStorage("Files").Dispose();
                }
                Assert.True(StorageFile.IsStorageFile(path));
                using (StorageFile file = StorageFile.OpenStorageFile(path))
                {
                    // The file's Name is its file name without the extension.
                    Assert.Equal("empty", file.Name);
                    // Opening a missing storage returns null. Opening a storage's name as a stream
                    // also returns null instead of throwing.
                    Assert.Null(file.OpenStorage("Config"));
                    Assert.Null(file.OpenStream("Files"));
                    // The storage written as "Files" opens as "FILES", so names are matched
                    // without regard to letter case.
                    using (Storage files = file.OpenStorage("FILES"))
                    {
                        Assert.Empty(files.GetChildElementsInfo());
                    }
                }
                Assert.Equal(new[] { "默认" }, ui.TabTexts());
            }
        }
    }
}
