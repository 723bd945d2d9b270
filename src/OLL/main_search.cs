/*
 * Handles the search box and the help and resource menu entries; each entry opens a web address or
 * the Help dialog.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using OLL.sav;
using OLL.baseClass;
using Solnetro.IO.QQ;
using Solnetro.IO;

namespace OLL
{
    public partial class main
    {
        #region 按钮搜索功能
        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindSearch();
        }

        private void txtUserSearchText_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the box runs the same search as the button.
            if (e.KeyCode == Keys.Enter) {
                BindSearch();
            }
        }

        /// <summary>
        /// 搜索关键字
        /// </summary>
        private void BindSearch() {

            //得到搜索框的值
            if (string.IsNullOrEmpty(txtUserSearchText.Text) == false && txtUserSearchText.Text != "请输入QQ表情、QQ头像关键字！")
            {
                // The text is encoded as GB2312 and each byte is appended as % plus its unpadded
                // hex value, so byte 0xB0 becomes %b0 and 0x0A becomes %a. Process.Start hands the
                // finished address to the shell.
                StringBuilder sb = new StringBuilder();
                byte[] gb = Encoding.GetEncoding("gb2312").GetBytes(txtUserSearchText.Text);
                for (int i = 0; i < gb.Length; i++)
                {
                    sb.Append("%" + Convert.ToString(gb[i], 16));
                }
                System.Diagnostics.Process.Start("http://www.faces.example/search.php?srchtxt=" + sb);
            }
            else
            {
                // Reached for empty text or the untouched placeholder, so a search only runs for
                // real input.
                MessageBox.Show("请输入QQ表情或QQ头像等搜索关键字！");
            }
        }

        /// <summary>
        /// 当框获得焦点时，清空搜索框中的文字
        /// </summary>
        private void txtUserSearchText_MouseClick(object sender, MouseEventArgs e)
        {
            // On the first click, clears the grey placeholder set in the designer and switches the
            // text to black; later clicks leave typed text alone.
            if (txtUserSearchText.Text == "请输入QQ表情、QQ头像关键字！")
            {
                txtUserSearchText.Text = "";
                txtUserSearchText.ForeColor = Color.Black;
            }
        }
        #endregion

        #region QQ字体
        private void TSM_SYSTEM_FONTTEXT_Click(object sender, EventArgs e)
        {
            // Opens a fixed address through the shell.
            System.Diagnostics.Process.Start("http://www.faces.example/forum-181-1.html?f_i=glq");
        }
        #endregion

        #region 关于说明
        private void TSM_SYSTEM_ABOUTOLL_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main form waits until the Help dialog closes.
            Help _help = new Help();
            _help.ShowDialog();
        }

        #endregion

        #region 操作说明
        /// <summary>
        /// 操作说明
        /// </summary>
        private void TSM_SYSTEM_REMARK_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.faces.example/thread-33486-1-1.html?f_i=glq");
        }
        #endregion

        #region QQ资源下载
        private void TSM_SYSTEM_QQ_HEAD_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.faces.example/forum-185-1.html?f_i=glq");
        }

        private void TSM_SYSTEM_QQ_BQ_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.faces.example/forum-43-1.html?f_i=glq");
        }
        #endregion
    }
}
