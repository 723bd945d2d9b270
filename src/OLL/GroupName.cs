/*
 * Dialog for adding or renaming a group that accepts a name only when it is non-empty and not
 * among the names passed in. T_Tishi does two jobs. Set true before showing, it switches the title
 * to renaming, and Load then resets it. OK sets it true again only when it accepts a name, so the
 * caller checks it after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OLL
{
    /// <summary>
    /// 添加或重命名分组的对话框
    /// </summary>
    public partial class GroupName : Form
    {
        private List<String> _otherNames;

        /// <param name="otherNames">已有的分组名称</param>
        public GroupName(List<String> otherNames)
        {
            InitializeComponent();
            _otherNames = otherNames;
        }

        /// <summary>
        /// 打开时为true表示重命名；关闭后为true表示已确定有效的分组名称
        /// </summary>
        public bool T_Tishi { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        public String T_GroupName
        {
            get { return txt_GroupName.Text; }
            set { txt_GroupName.Text = value; }
        }

        private void GroupName_Load(object sender, EventArgs e)
        {
            if (T_Tishi == true) Text = "重命名分组";
            // Without this reset, a rename dialog closed by Cancel would still report true to the
            // caller.
            T_Tishi = false;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(T_GroupName))
            {
                MessageBox.Show("分组名称不能为空！");
                return;
            }
            // List.Contains compares exactly and case-sensitively, so a name that differs only in
            // letter case is accepted.
            if (_otherNames.Contains(T_GroupName))
            {
                MessageBox.Show("分组名称已存在！");
                return;
            }
            T_Tishi = true;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
