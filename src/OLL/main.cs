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
        public main()
        {
            InitializeComponent();
            _qqFaceFile = new QQFaceFile();
        }

        private delegate void IVSetPagTabeID(int addCount);
        public void SetPagTabeID(int addCount)
        {
            if (InvokeRequired)
            {
                IVSetPagTabeID _setPagTabeID = new IVSetPagTabeID(SetPagTabeID);
                Invoke(_setPagTabeID, new object[] { addCount });
            }
            else
            {
                _pagTableID += addCount;
            }
        }

        private delegate void IVSetPicURL(System.Windows.Forms.PictureBox pic, bool isHY);
        private void SetPicURL(System.Windows.Forms.PictureBox pic, bool isHY)
        {
            if (InvokeRequired)
            {
                IVSetPicURL _iVSetPicURL = new IVSetPicURL(SetPicURL);
                Invoke(_iVSetPicURL, new object[] { pic, isHY });
            }
            else
            {
                if (isHY == true)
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
        private object GetGroupPicList(bool isAll)
        {
            if (InvokeRequired)
            {
                IVGetGroupPicList _iVGetGroupPicList = new IVGetGroupPicList(GetGroupPicList);
                return Invoke(_iVGetGroupPicList, new object[] { isAll });
            }
            else
            {
                return GetTabPanlPicList(isAll);
            }
        }

        private delegate void SetPosBeginOrEndProIV(bool isBegin, string _showMessAge = "");
        private void SetPosBeginOrEndPro(bool isBegin, string _showMessAge = "")
        {
            if (InvokeRequired)
            {
                SetPosBeginOrEndProIV _setPosBeginOrEndProIV = new SetPosBeginOrEndProIV(SetPosBeginOrEndPro);
                Invoke(_setPosBeginOrEndProIV, new object[] {isBegin,_showMessAge });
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
                    SetTextMesssage(100,true);
                    MessageBox.Show(_showMessAge);
                    progressBarInit.Visible = false;
                    lab_pbar_remark.Text = "";
                    progressBarInit.Value = 0;
                }
            }
        }

        private delegate void SetPos(int ipos, bool isOver, int _group_pic_Count = 0);
        private void SetTextMesssage(int ipos, bool isOver, int _group_pic_Count = 0)
        {
            if (InvokeRequired)
            {
                SetPos _setPos = new SetPos(SetTextMesssage);
                Invoke(_setPos, new object[] { ipos, isOver, _group_pic_Count });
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
                    if (Convert.ToInt32(ipos) % 1 == 0)
                    {
                        progressBarInit.Value += Convert.ToInt32(ipos);
                        lab_pbar_remark.Text = progressBarInit.Value + "%";
                        lab_Total.Text = _picCount + "个";
                    }
                }
                if (_group_pic_Count != 0) lab_group.Text = _group_pic_Count + "个";
            }
        }

        /// <summary>
        /// 在界面线程中添加分组或表情控件
        /// </summary>
        private void IVControlInControl(object sender, EventArgs e)
        {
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
