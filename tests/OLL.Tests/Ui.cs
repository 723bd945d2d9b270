/*
 * Test harness. Each Ui makes its own temp folder, makes it the working directory and shows the
 * main form. A 50 ms WinForms timer watches for modal dialogs and passes each one to the next step
 * queued with Then, or closes it with OK after recording it. A click that opens a dialog blocks
 * until the dialog closes, so the steps must be queued before the click. The timer still ticks
 * inside the dialog's modal loop, which is what lets the blocked test continue. Dispose stops the
 * timer, disposes the form and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OLL.Tests
{
    /// <summary>
    /// 测试辅助：在临时目录中打开主窗体，按顺序处理弹出的对话框，记下消息框的内容
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        public readonly main Main;
        public readonly string Dir;
        /// <summary>
        /// Messages are locked wherever they are added or waited on, so the calls are kept in step
        /// with each other.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> _steps = new Queue<Action<Form>>();
        /// <summary>
        /// A WinForms timer raises Tick on the UI thread, and it also does so while a ShowDialog
        /// loop is running.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// _pending is the dialog whose step is scheduled but has not run yet. _seen is the topmost
        /// modal dialog seen last.
        /// </summary>
        private Form _pending, _seen;
        private DateTime _seenAt;

        static Ui()
        {
            //后台线程的对话框创建输入法上下文时，本线程正在过滤X事件，Mono偶尔因此崩溃：测试中不用输入法
            Environment.SetEnvironmentVariable("MONO_WINFORMS_XIM_STYLE", "disabled");
            //Mono的文件对话框从桌面目录打开，目录不存在时先弹出它自己的消息框：新机器上先建好桌面目录
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        }

        public Ui()
        {
            // The "N" format gives 32 hex digits with no dashes, so every test gets a folder with
            // a new name.
            Dir = Path.Combine(Path.GetTempPath(), "oll-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // The form writes its temp folder under the working directory, which is why the tests
            // look for Dir/temp.
            Directory.SetCurrentDirectory(Dir);
            Main = new main();
            Main.Show();
            _timer.Tick += Tick;
            _timer.Start();
            Application.DoEvents();
        }

        /// <summary>
        /// 下一个弹出的窗体交给 step 处理；消息框没有安排步骤时记下内容后关闭
        /// </summary>
        public Ui Then(Action<Form> step)
        {
            // The queue is first in, first out, and each modal form that appears takes exactly one
            // step.
            _steps.Enqueue(step);
            return this;
        }

        private void Tick(object sender, EventArgs e)
        {
            Form top;
            try
            {
                // The last visible modal form in OpenForms is the dialog opened most recently.
                top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            }
            catch (InvalidOperationException)
            {
                return; //另一线程正在打开或关闭窗体
            }
            //对话框显示一会儿再处理：Mono的文件对话框在刚打开时确定会卡住
            if (top != _seen) { _seen = top; _seenAt = DateTime.Now; }
            // This waits until the same dialog has been on top for 300 ms, and skips a dialog that
            // already has a step scheduled.
            if (top == null || top == _pending || DateTime.Now - _seenAt < TimeSpan.FromMilliseconds(300)) return;
            // When no step is queued, the dialog's text is recorded and it is closed with OK.
            Action<Form> step = _steps.Count > 0 ? _steps.Dequeue() : (Action<Form>)(f => Answer(f, DialogResult.OK));
            _pending = top;
            // BeginInvoke runs the step after this tick returns. _pending is cleared first, so a
            // message box that the step opens can be handled by a later tick.
            top.BeginInvoke(new Action(() => { _pending = null; step(top); }));
        }

        /// <summary>
        /// 记下消息框内容（其它窗体记下标题）并以指定结果关闭
        /// </summary>
        public void Answer(Form box, DialogResult result)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // Forms without msgbox_text, such as ordinary dialogs, are recorded by their window
            // title.
            lock (Messages) Messages.Add(text == null ? box.Text : (string)text.GetValue(box));
            // Setting DialogResult on a modal form closes it, which ends the ShowDialog call that
            // opened it.
            box.DialogResult = result;
        }

        /// <summary>
        /// 在文件对话框中输入路径并确定
        /// </summary>
        public static void ChooseFile(Form dialog, string text)
        {
            // The file name box is the combo box in DropDown style. AddFaces passes several quoted
            // paths here to select more than one file.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = text;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// 在选择文件夹对话框中选定文件夹并确定
        /// </summary>
        public static void ChooseFolder(Form dialog, string folder)
        {
            ((FolderBrowserDialog)Field(dialog, "owner")).SelectedPath = folder;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// 在分组名称对话框中填写名称并确定
        /// </summary>
        public static void Name(Form dialog, string name)
        {
            Control<TextBox>(dialog, "txt_GroupName").Text = name;
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// 通过工具栏添加分组
        /// </summary>
        public void AddGroup(string name)
        {
            Then(f => Name(f, name));
            Click("TSB_ADD_GROUP");
        }

        /// <summary>
        /// 按名称找到对话框中的控件
        /// </summary>
        public static T Control<T>(Form form, string name) where T : Control
        {
            // Find searches nested controls too. Indexing [0] throws when no control has that
            // name.
            return (T)form.Controls.Find(name, true)[0];
        }

        public static IEnumerable<Control> All(Control control)
        {
            // This walks the controls depth-first, yielding each control before its children.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in All(child)) yield return c;
            }
        }

        public static object Field(object o, string name)
        {
            // Only private instance fields are searched. A wrong name makes GetField return null,
            // which ends in a NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public T Get<T>(string name)
        {
            return (T)Field(Main, name);
        }

        public void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
        }

        public object Call(string method, params object[] args)
        {
            // The method is picked by the exact runtime types of the arguments. For example,
            // EventArgs.Empty matches a handler taking (object, EventArgs).
            return typeof(main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(Main, args);
        }

        public TabControl Tabs
        {
            get { return Get<TabControl>("tab_C_Box"); }
        }

        public string[] TabTexts()
        {
            return Tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        public PictureBox[] Faces(TabPage page)
        {
            // Only PictureBoxes placed directly on the page are returned, in the order of its
            // Controls collection.
            return page.Controls.OfType<PictureBox>().ToArray();
        }

        /// <summary>
        /// 处理界面消息直到条件成立（后台线程通过Invoke回到本线程）
        /// </summary>
        public void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                // After 30 seconds the wait fails, and the failure shows every message collected
                // so far, separated by "|".
                Assert.True(DateTime.Now < end, "等待超时：" + string.Join("|", Messages));
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void WaitForMessage(string text, int count = 1)
        {
            // This waits until text has appeared at least count times.
            WaitFor(() => { lock (Messages) return Messages.Count(m => m == text) >= count; });
        }

        /// <summary>
        /// 通过菜单项在文件对话框中选择图片添加表情，等到添加完成
        /// </summary>
        public string AddFaces(string item, params string[] files)
        {
            Messages.Clear();
            // Each path is quoted and the paths are separated by spaces, so several files are
            // entered in the one file name box.
            Then(f => ChooseFile(f, string.Join(" ", files.Select(p => "\"" + p + "\""))));
            Click(item);
            WaitFor(() => { lock (Messages) return Messages.Count > 0; });
            // The first message after the click is the result of adding, such as the count of
            // faces added.
            return Messages[0];
        }

        /// <summary>
        /// 在临时目录中生成图片
        /// </summary>
        public string Image(string name, Color color)
        {
            string path = Path.Combine(Dir, "src", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap bitmap = new Bitmap(40, 30))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
                // Names ending in .gif are saved as GIF. Every other name, including the .bmp
                // names, is saved as PNG data.
                bitmap.Save(path, name.EndsWith(".gif") ? ImageFormat.Gif : ImageFormat.Png);
            }
            return path;
        }

        public void Dispose()
        {
            _timer.Stop();
            Main.Dispose();
            Application.DoEvents();
            // The working directory is moved out of Dir before Dir is deleted.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            // An IOException is ignored so that files left locked do not fail the test that just
            // ran.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
