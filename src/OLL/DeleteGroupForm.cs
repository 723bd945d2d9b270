/*
 * Dialog shown when deleting a group, letting the user either move its faces into another group
 * picked from a combo box or delete them. The caller reads IsOK, IsMove and SelectPageInfo after
 * the form closes, and all three stay false, false and null on cancel or when the window is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solnetro.IO.QQ;

namespace OLL
{
    /// <summary>
    /// 删除分组时选择移动还是删除本组表情的对话框
    /// </summary>
    public partial class DeleteGroupForm : Form
    {
        /// <param name="otherGroups">其它分组</param>
        public DeleteGroupForm(List<PageInfo> otherGroups)
        {
            InitializeComponent();
            cbo_Group.Items.AddRange(otherGroups.ToArray());
            // Selecting index 0 throws ArgumentOutOfRangeException when otherGroups is empty, so
            // the caller must pass at least one group.
            cbo_Group.SelectedIndex = 0;
        }

        /// <summary>
        /// 是否确定删除
        /// </summary>
        public bool IsOK { get; private set; }

        /// <summary>
        /// 是否把表情移动到其它分组
        /// </summary>
        public bool IsMove { get; private set; }

        /// <summary>
        /// 表情移动到的分组
        /// </summary>
        public PageInfo SelectPageInfo { get; private set; }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            IsOK = true;
            IsMove = rdo_Move.Checked;
            SelectPageInfo = (PageInfo)cbo_Group.SelectedItem;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
