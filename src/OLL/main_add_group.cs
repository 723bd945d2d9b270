/*
 * Adds an empty emoticon group as a new tab page; the context-menu, group-menu and toolbar entries
 * all end in AddGroup. AddGroup hands the captions of all existing tabs to the GroupName dialog
 * and creates the tab only if the dialog leaves T_Tishi true. The caption is the name typed by the
 * user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OLL.sav;
using OLL.baseClass;
using Solnetro.IO.QQ;
using Solnetro.IO;

namespace OLL
{
    public partial class main
    {
        private void ID_TSM_ADD_GROUP_Click(object sender, EventArgs e)
        {
            AddGroup();
        }

        

        private void ts_Add_GROUP_Click(object sender, EventArgs e)
        {
            AddGroup();
        }

        private void TSB_ADD_GROUP_Click(object sender, EventArgs e)
        {
            AddGroup();
        }

        /// <summary>
        /// 添加分组
        /// </summary>
        private void AddGroup()
        {
            //得到当前所有分组
            List<String> _sysGroupList = new List<String>();
            foreach (TabPage tabPageSole in tab_C_Box.TabPages)
            {
                _sysGroupList.Add(tabPageSole .Text );
            }

            GroupName _group = new GroupName(_sysGroupList);
            _group.T_Tishi = false;
            _group.ShowDialog();
            if (_group.T_Tishi == true)
            {
                TabPage tabPage = new TabPage();
                tabPage.Text = _group.T_GroupName;
                // The Name comes from _pagTableID, which is incremented afterwards. Other code
                // builds the temp folder path from the Name, not the caption, so it stays fixed
                // even when the caption is renamed.
                tabPage.Name = "pic_TabPage" + _pagTableID;
                tabPage.UseVisualStyleBackColor = true;
                tabPage.AutoScroll = true;
                tabPage.ContextMenuStrip = cms_TabPanel;
                tab_C_Box.TabPages.Add(tabPage);
                tab_C_Box.SelectTab(tabPage);
                _pagTableID += 1;
            }
            _group.Dispose();
        }

    }
}
