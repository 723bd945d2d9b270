/*
 * Copies or moves a thumbnail to another tab and keeps the per-tab menus and layout state current.
 * BindTabPicRightClick runs when a tab is being selected and fills the copy-to and move-to
 * submenus with one item per other tab, storing the target TabPage in each item's Tag.
 * cms_TAB_PIC_Opening records which thumbnail opened the menu. The copy and move handlers rewrite
 * both file paths by swapping the folder segment named after the source tab for the target's, copy
 * the files, and place the picture in the next free slot, which SetPicLocation computes into the
 * shared _picLocation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OLL.sav;
using OLL.baseClass;
using Solnetro.IO.QQ;
using Solnetro.IO;

namespace OLL
{
    public partial class main
    {
        /// <summary>
        /// 移动
        /// </summary>
        private void MoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //数据整理
            TabPage _tableCur = tab_C_Box.SelectedTab;
            PictureBox pb = _mouseRightClickSelectPic;
            // The target tab comes from the Tag set by BindTabPicRightClick.
            TabPage _tableNew = (TabPage)((ToolStripMenuItem)sender).Tag;

            //判断当前目录新表情目录中是否存在该图片，以及判断当前页面中是否存在 
            IO_Base.CreatePageFolder(_tableNew .Name);
            String PicTag = pb.Tag.ToString();
            // With tabs named tab_I_Init and pic_TabPage1, .\temp\tab_I_Init\cat.gif becomes
            // .\temp\pic_TabPage1\cat.gif. The backslashes on both sides limit the replace to a
            // whole folder segment.
            String newPicTag = pb.Tag.ToString().Replace("\\" + _tableCur.Name + "\\", "\\" + _tableNew .Name + "\\");
            // Only the full-size file decides whether the target already has this picture, and
            // nothing has been copied yet if the method stops here.
            if (File.Exists(newPicTag) == true)
            {
                MessageBox.Show("表情已存在！");
                return;
            }

            //得到图片路径
            string picImag = pb.ImageLocation;
            string newPicImag2 = picImag.Replace("\\" + _tableCur.Name + "\\", "\\" + _tableNew.Name + "\\");
            //复制图片到新的相册
            IO_Base.CopyPic(picImag, newPicImag2);
            IO_Base.CopyPic(PicTag, newPicTag);

            //现在目录控件中删除
            pb.Tag = newPicTag;
            // The paths are switched before the old tab is re-laid out. ResetTabPagePicLocation
            // still finds pb, because it compares controls, not paths.
            pb.ImageLocation = newPicImag2;
            ResetTabPagePicLocation(_tableCur, pb);
            //在新的目录控件中移动
            SetPicLocation(_tableNew);
            if (_picLocation.IColumn % 10 == 0)
            {
                _picLocation.IColumn = 0;
                _picLocation.Location_X = 10;
                _picLocation.Location_Y = 10 + _picLocation.IRow * 75;
                _picLocation.IRow++;
            }
            pb.Location = new Point(_picLocation.Location_X, _picLocation.Location_Y);
            _tableNew.Controls.Add(pb);
            // The image is reloaded from the new thumbnail path, and the old files are deleted
            // only after that.
            pb.Image = Image.FromStream(IO_Base.ConvertToMemoryStreamByPicValue(pb.ImageLocation));

            //删除旧表情
            IO_Base.DeleteFile(PicTag);
            IO_Base.DeleteFile(picImag);


            MessageBox.Show("移动完成！");
            // Only the current tab's label drops by one; _picCount stays the same because the
            // picture still exists.
            lab_group.Text = (Convert.ToInt32((lab_group.Text).Replace("个", "")) - 1) + "个";
        }

        /// <summary>
        /// 复制到
        /// </summary>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //数据整理
            TabPage _tableCur = tab_C_Box.SelectedTab;
            PictureBox pb = _mouseRightClickSelectPic;
            // Copy builds a fresh PictureBox with the same size, menu and hover handlers, leaving
            // the original in place.
            PictureBox _picInit = new PictureBox();
            TabPage _tableNew = (TabPage)((ToolStripMenuItem)sender).Tag;

            //判断当前目录新表情目录中是否存在该图片，以及判断当前页面中是否存在 
            IO_Base.CreatePageFolder(_tableNew.Name);
            String PicTag = pb.Tag.ToString();
            String newPicTag = pb.Tag.ToString().Replace("\\" + _tableCur.Name + "\\", "\\" + _tableNew.Name + "\\");
            if (File.Exists(newPicTag) == true)
            {
                MessageBox.Show("表情已存在！");
                return;
            }

            string picImag = pb.ImageLocation;
            //得到图片路径
            string newPicImag2 = picImag.Replace("\\" + _tableCur.Name + "\\", "\\" + _tableNew.Name + "\\");
            //复制图片到新的相册
            IO_Base.CopyPic(picImag, newPicImag2);
            IO_Base.CopyPic(PicTag, newPicTag);
            //构建cope图像
            _picInit.SizeMode = PictureBoxSizeMode.StretchImage;
            _picInit.ContextMenuStrip = cms_TAB_PIC;
            _picInit.Size = new Size(60, 60);
            //绑定时间
            _picInit.MouseHover += new EventHandler(pictureBox_MouseHover);
            _picInit.MouseLeave += new EventHandler(pictureBox_MouseLeave);
            _picInit.ImageLocation = newPicImag2;
            _picInit.Tag = newPicTag;
            //摆放COPY图片位置
            SetPicLocation(_tableNew);
            if (_picLocation.IColumn % 10 == 0)
            {
                _picLocation.IColumn = 0;
                _picLocation.Location_X = 10;
                _picLocation.Location_Y = 10 + _picLocation.IRow * 75;
                _picLocation.IRow++;
            }
            _picInit.Location = new Point(_picLocation.Location_X, _picLocation.Location_Y);
            _tableNew.Controls.Add(_picInit);
            _picInit.Image = Image.FromStream(IO_Base.ConvertToMemoryStreamByPicValue(_picInit.ImageLocation));
            MessageBox.Show("复制完成！");
            // The total rises by one, while lab_group is left alone because the current tab keeps
            // its picture.
            _picCount++;
            lab_Total.Text = _picCount + "个";

        }

        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_C_Box_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Runs as the user changes tabs. It rebuilds the copy and move submenus and reattaches
            // the picture menu to every thumbnail on SelectedTab while counting them for
            // lab_group. Rename and delete are enabled only when SelectedTab is not the default
            // tab_I_Init.
            int i = 0;
            BindTabPicRightClick();
            //绑定表情右击事件
            foreach (Control PictureBoxSole in tab_C_Box.SelectedTab.Controls)
            {
                if ((PictureBoxSole is PictureBox)==false)
                    continue;
                i++;
                ((PictureBox)PictureBoxSole).ContextMenuStrip = cms_TAB_PIC;
            }
            lab_group.Text = i + "个";
            //根据不同GROUP扩展分组的功能
            if (tab_C_Box.SelectedTab.Name == "tab_I_Init")
            {
                tsm_OVER_NAME.Enabled = false;
                tsm_DELETE_PANEL.Enabled = false;
                tsm_SYS_DELETE_GROUP.Enabled = false;
                tsm_SYS_EDIT_GROUP_NAME.Enabled = false;
            }
            else
            {
                tsm_SYS_DELETE_GROUP.Enabled = true;
                tsm_OVER_NAME.Enabled = true;
                tsm_DELETE_PANEL.Enabled = true;
                tsm_SYS_EDIT_GROUP_NAME.Enabled = true;
            }
        }

        /// <summary>
        /// 绑定复制移动分组到菜单
        /// </summary>
        private void BindTabPicRightClick()
        {
            // With a single tab there is no target, so both submenus are disabled and not rebuilt.
            if (tab_C_Box.TabPages.Count == 1)
            {
                tsm_Copy_Pic.Enabled = false;
                tsm_Move_Pic.Enabled = false;
            }
            else
            {
                tsm_Copy_Pic.DropDownItems.Clear();
                tsm_Move_Pic.DropDownItems.Clear();
                tsm_Copy_Pic.Enabled = true;
                tsm_Move_Pic.Enabled = true;
                // The arrays hold TabCount − 1 items because the selected tab is skipped; with 3
                // tabs each submenu gets 2 entries, each tagged with its TabPage.
                ToolStripItem[] copyItemAry = new ToolStripItem[tab_C_Box.TabCount - 1];
                ToolStripItem[] moveItemAry = new ToolStripItem[tab_C_Box.TabCount - 1];
                int newCount = 0;
                foreach (TabPage tp in tab_C_Box.TabPages)
                {
                    if (tab_C_Box.SelectedTab == tp)
                        continue;
                    ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem();
                    toolStripMenuItem1.Name = "tsm_Copy_Pic_Item" + newCount;
                    toolStripMenuItem1.Size = new Size(152, 22);
                    toolStripMenuItem1.Text = tp.Text;
                    toolStripMenuItem1.Tag = tp;
                    toolStripMenuItem1.Click += new EventHandler(CopyToolStripMenuItem_Click);
                    copyItemAry[newCount] = toolStripMenuItem1;

                    ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem();
                    toolStripMenuItem2.Name = "tsm_Move_Pic_Item" + newCount;
                    toolStripMenuItem2.Size = new Size(152, 22);
                    toolStripMenuItem2.Text = tp.Text;
                    toolStripMenuItem2.Tag = tp;
                    toolStripMenuItem2.Click += new EventHandler(MoveToolStripMenuItem_Click);
                    moveItemAry[newCount] = toolStripMenuItem2;
                    newCount = newCount + 1;
                }
                tsm_Copy_Pic.DropDownItems.AddRange(copyItemAry);
                tsm_Move_Pic.DropDownItems.AddRange(moveItemAry);
            }
        }

        /// <summary>
        /// 菜单显示时记录选中的表情
        /// </summary>
        private void cms_TAB_PIC_Opening(object sender, CancelEventArgs e)
        {
            //记录选中的表情
            _mouseRightClickSelectPic = (PictureBox)cms_TAB_PIC.SourceControl;
        }

        /// <summary>
        /// 设置当前面板表情位置
        /// </summary>
        private int SetPicLocation(TabPage tp = null)
        {
            // Resets _picLocation and replays the layout over the tab's pictures in control order,
            // so it ends on the last occupied slot; callers then apply the row-wrap test to place
            // one more picture. After 3 pictures, IColumn is 3 and Location_X is 10 + 3 × 86 =
            // 268, the fourth slot of the first row. After 10, IColumn is 10, so the next
            // placement wraps to a new row. Returns the picture count; a null tp means the
            // selected tab.
            int i = 0;
            TabPage _curTabPage = (tp == null) ? tab_C_Box.SelectedTab : tp;
            _picLocation = new PicLocation();
            foreach (Control c in _curTabPage.Controls)
            {
                if ((c is PictureBox) == false) continue;
                else
                {
                    if (i % 10 == 0)
                    {
                        _picLocation.IRow += 1;
                        _picLocation.IColumn = 0;
                        _picLocation.Location_X = 10;
                        _picLocation.Location_Y = 10 + (i / 10) * 75;
                    }
                    _picLocation.IColumn++;
                    //设置图形在Panel中的摆放坐标
                    _picLocation.Location_X = _picLocation.Location_X + 86;
                    i = i + 1;
                }
            }
            return i;
        }
    }
}
