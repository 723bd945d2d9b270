/*
 * About box for the face manager, which does nothing beyond closing when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace OLL
{
    /// <summary>
    /// 关于表情管理器
    /// </summary>
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
