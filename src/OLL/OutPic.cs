/*
 * Export dialog that collects a target folder, whether to keep the original file names, a name
 * prefix and a numbering style. The properties read the controls directly instead of values
 * captured on OK, so they reflect the form's contents even after Cancel. IsOK, which only OK sets,
 * is what tells the two cases apart.
 */
using System;
using System.Windows.Forms;

namespace OLL
{
    /// <summary>
    /// 导出图片的对话框：保存位置与文件命名方式
    /// </summary>
    public partial class OutPic : Form
    {
        public OutPic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否确定导出
        /// </summary>
        public bool IsOK { get; private set; }

        /// <summary>
        /// 保存位置
        /// </summary>
        public String SavePath
        {
            get { return txt_SavePath.Text; }
        }

        /// <summary>
        /// 是否保留原文件名
        /// </summary>
        public bool Is_old_name
        {
            get { return rdo_OldName.Checked; }
        }

        /// <summary>
        /// 重命名时的文件名前缀
        /// </summary>
        public String Z_name
        {
            get { return txt_Z_name.Text; }
        }

        /// <summary>
        /// 编号方式：0 为 1,2,3，1 为 I,II,III
        /// </summary>
        public int Type
        {
            // Any state other than rdo_Roman being checked maps to 0, so Arabic numbering is the
            // fallback.
            get { return rdo_Roman.Checked ? 1 : 0; }
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // Cancelling the folder browser leaves the previously entered path unchanged.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txt_SavePath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            IsOK = true;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
