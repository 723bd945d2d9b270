/*
 * Keeps the form's thread-marshalling helpers, which exist because importing and adding pictures
 * run on worker threads while controls may only be touched on the UI thread. Each helper tests
 * InvokeRequired and, when called off the UI thread, re-invokes itself through a matching private
 * delegate with the same arguments, so its body always runs on the UI thread. The helpers share
 * three pieces of state: _pagTableID, which names new tab pages; _picCount, the running total
 * shown in lab_Total; and the progress bar with its percent label. IVControlInControl is where
 * worker-built tab pages and picture boxes get attached to the tab control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OLL.sav;
using OLL.baseClass;
using Solnetro.IO.QQ;
using Solnetro.IO;

namespace OLL
{
    public partial class main : Form
    {
        /// <summary>
        /// InitializeComponent must run first so the designer controls exist. _qqFaceFile is then
        /// created once and reused by every package import and export.
        /// </summary>
        public main()
        {
            InitializeComponent();
            _qqFaceFile = new QQFaceFile();
        }

        private delegate void IVAddPagTableID(int addCount);
        /// <summary>
        /// Public, so code that is handed this form can advance the counter that AddGroup and
        /// package import read to build unique tab names. The += runs on the UI thread, so
        /// concurrent adds are applied one at a time.
        /// </summary>
        public void AddPagTableID(int addCount)
        {
            if (InvokeRequired)
            {
                Invoke(new IVAddPagTableID(AddPagTableID), addCount);
            }
            else
            {
                _pagTableID += addCount;
            }
        }

        private delegate void IVSetPicImage(PictureBox pic, bool isRestore);
        /// <summary>
        /// Swaps a thumbnail between its two sources. With isRestore true it reloads the small
        /// image from ImageLocation and hooks the normal border painter. With false it loads the
        /// full-size file whose path is kept in Tag and hooks the highlight painter.
        /// </summary>
        private void SetPicImage(PictureBox pic, bool isRestore)
        {
            if (InvokeRequired)
            {
                Invoke(new IVSetPicImage(SetPicImage), pic, isRestore);
            }
            else
            {
                if (isRestore == true)
                {
                    pic.Image = Image.FromStream(IO_Base.ConvertToMemoryStreamByPicValue(pic.ImageLocation));
                    pic.Paint += new PaintEventHandler(pictureBoxInit_Paint);
                }
                else
                {
                    pic.Image = Image.FromStream(IO_Base.ConvertToMemoryStreamByPicValue(pic.Tag.ToString()));
                    pic.Paint += new PaintEventHandler(pictureBoxHover_Paint);
                }
            }
        }

        private delegate object IVGetGroupPicList(bool isAll);
        /// <summary>
        /// Returns object because the result travels through Invoke; callers cast it back to
        /// List&lt;PageInfo&gt;. isAll true collects every tab, false only the selected one.
        /// </summary>
        private object GetGroupPicList(bool isAll)
        {
            if (InvokeRequired)
            {
                return Invoke(new IVGetGroupPicList(GetGroupPicList), isAll);
            }
            else
            {
                return GetTabPanelPicList(isAll);
            }
        }

        private delegate void SetPosBeginOrEndProIV(bool isBegin, string _showMessage = "");
        /// <summary>
        /// Begin resets the bar to 0, shows it and sets the label to 0%. End first forces 100% and
        /// then shows the message box. Only after the user dismisses the box is the bar hidden and
        /// the label cleared, so the finished state stays visible while the message is open.
        /// </summary>
        private void SetPosBeginOrEndPro(bool isBegin, string _showMessage = "")
        {
            if (InvokeRequired)
            {
                Invoke(new SetPosBeginOrEndProIV(SetPosBeginOrEndPro), isBegin, _showMessage);
            }
            else
            {
                if (isBegin == true)
                {
                    progressBarInit.Value = 0;
                    progressBarInit.Visible = true;
                    lab_pbar_remark.Text = "0%";
                }
                else
                {
                    SetTextMessage(100,true);
                    MessageBox.Show(_showMessage);
                    progressBarInit.Visible = false;
                    lab_pbar_remark.Text = "";
                    progressBarInit.Value = 0;
                }
            }
        }

        private delegate void SetPos(int ipos, bool isOver, int _group_pic_Count = 0);
        /// <summary>
        /// ipos is a relative step added to the bar, not a position, and isOver ignores it and
        /// jumps to 100. For example, calls with 5, 3 and 22 from 0 leave the bar and label at 30%.
        /// lab_Total is refreshed only on the non-final path. A zero _group_pic_Count leaves
        /// lab_group unchanged.
        /// </summary>
        private void SetTextMessage(int ipos, bool isOver, int _group_pic_Count = 0)
        {
            if (InvokeRequired)
            {
                Invoke(new SetPos(SetTextMessage), ipos, isOver, _group_pic_Count);
            }
            else
            {
                if (isOver == true)
                {
                    progressBarInit.Value = 100;
                    lab_pbar_remark.Text = "100%";
                }
                else
                {
                    progressBarInit.Value += ipos;
                    lab_pbar_remark.Text = progressBarInit.Value + "%";
                    lab_Total.Text = _picCount + "个";
                }
                if (_group_pic_Count != 0) lab_group.Text = _group_pic_Count + "个";
            }
        }

        /// <summary>
        /// 在界面线程中添加分组或表情控件
        /// </summary>
        private void IVControlInControl(object sender, EventArgs e)
        {
            // Itype 1 means ControlChild is a new TabPage, which is appended and selected. Any
            // other value means ControlChild is a PictureBox to place into the TabPage held in
            // ControlMain.
            ControlInControl controlInControl = sender as ControlInControl;
            if (controlInControl.Itype == 1)
            {
                TabPage tabPage = (TabPage)controlInControl.ControlChild;
                tab_C_Box.TabPages.Add(tabPage);
                tab_C_Box.SelectedTab = tabPage;
            }
            else
            {
                ((TabPage)controlInControl.ControlMain).Controls.Add((PictureBox)controlInControl.ControlChild);
            }
        }
    }
}
