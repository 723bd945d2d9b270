/*
 * Gathers tab contents for export and handles exports, save-as, group rename and group deletion,
 * plus the link and border painting. GetTabPanelPicList turns tabs into PageInfo records whose
 * PageImageList holds the full-size paths kept in each thumbnail's Tag. The picture export passes
 * these to _qqFaceFile.OutputImage_GL, and the package export passes them to
 * _qqFaceFile.Compress_GL. Package export runs on an STA worker thread so its save dialog is off
 * the UI thread, and it reads tab data through Invoke. DeleteGroup either merges a group's
 * pictures into another tab or drops its folder, then disposes the group's remaining controls and
 * removes its tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using OLL.sav;
using OLL.baseClass;
using Solnetro.IO.QQ;
using Solnetro.IO;

namespace OLL
{
    public partial class main
    {
        /// <summary>
        /// 得到所有页面的内容
        /// </summary>
        private List<PageInfo> GetTabPanelPicList(bool isAll)
        {
            // With isAll, tabs without pictures are left out entirely, so the list can be empty.
            // Without it, the selected tab is always returned as one entry, even if it has no
            // pictures.
            List<PageInfo> _currtPageList = new List<PageInfo>();
            if (isAll == true)
            {
                //导出所有
                foreach (TabPage tabPage in tab_C_Box.TabPages)
                {
                    PageInfo _pag = new PageInfo();
                    List<String> _currtPagePicArry = new List<String>();
                    //添加当前所有图片
                    foreach (Control c in tabPage.Controls)
                    {
                        if ((c is PictureBox) == false)
                            continue;
                        // Tag holds the full-size copy's path, so exports use the originals rather
                        // than the 60×60 thumbnails.
                        _currtPagePicArry.Add(((PictureBox)c).Tag.ToString());
                    }
                    //添加到页面集合中
                    if (_currtPagePicArry.Count > 0)
                    {
                        _pag.PageText = tabPage.Text;
                        _pag.PageName = tabPage.Name;
                        _pag.PageImageList = _currtPagePicArry;
                        _currtPageList.Add(_pag);
                    }
                }
            }
            else
            {
                //当前页面图片
                TabPage tabPage = tab_C_Box.SelectedTab;
                PageInfo _pag = new PageInfo();
                _pag.PageText = tabPage.Text;
                _pag.PageName = tabPage.Name;
                List<String> _currtPagePicArry = new List<String>();
                //添加当前所有图片
                foreach (Control c in tabPage.Controls)
                {
                    if ((c is PictureBox) == false)
                        continue;
                    _currtPagePicArry.Add(((PictureBox)c).Tag.ToString());
                }
                _pag.PageImageList = _currtPagePicArry;
                _currtPageList.Add(_pag);
            }
            return _currtPageList;
        }

        #region 退出
        private void 退出ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so exiting from the menu still goes through the
            // confirmation in main_FormClosing.
            this.Close();
        }
        #endregion

        #region 图片导出
        private void tsm_OUT_GROUP_PIC_Click(object sender, EventArgs e)
        {
            OutPic(false);
        }

        private void TSM_OUT_PIC_GROUP_Click(object sender, EventArgs e)
        {
            OutPic(false);
        }

        private void TSM_OUT_PIC_ALL_Click(object sender, EventArgs e)
        {
            OutPic(true);
        }

        private void ID_TSM_OUT_PIC_GROUP_Click(object sender, EventArgs e)
        {
            OutPic(false);
        }

        private void ID_TSM_OUT_PIC_ALL_Click(object sender, EventArgs e)
        {
            OutPic(true);
        }


        private void OutPic(Boolean isAll = false)
        {

            // The OutPic dialog supplies IsOK, SavePath, Is_old_name, Z_name and Type. On a
            // confirmed dialog, an empty save path only shows an error message.
            OutPic op = new OutPic();
            op.ShowDialog();
            if (op.IsOK == true)
            {
                if (string.IsNullOrEmpty(op.SavePath) == false)
                {
                    //得到要导出的页面
                    List<PageInfo> _outPageInfo = GetTabPanelPicList(isAll);

                    // With Is_old_name true only the false flag is passed; otherwise the true flag
                    // goes along with Z_name and Type from the dialog.
                    if (op.Is_old_name == true)
                    {
                        _qqFaceFile.OutputImage_GL(op.SavePath, _outPageInfo,false);
                    }
                    else {
                        _qqFaceFile.OutputImage_GL(op.SavePath, _outPageInfo, true, op.Z_name, op.Type);
                    }
                    
                    // The export runs on the UI thread and blocks it until OutputImage_GL returns;
                    // only then is completion shown.
                    MessageBox.Show("导出完成！");
                }
                else
                {
                    MessageBox.Show("保存路径异常！");
                }
            }
        }
        #endregion

        #region 导出表情包
        private void tsm_SYS_OUT_GROUP_BQB_Click(object sender, EventArgs e)
        {
            // SaveFileDialog needs an STA thread. Only the object overload matches
            // ParameterizedThreadStart, so that overload receives the boxed bool.
            Thread thread = new Thread(new ParameterizedThreadStart(OutputQQFaceCurrGroupORAll));
            thread.ApartmentState = ApartmentState.STA;
            thread.Start(false);
        }

        private void tsm_SYS_OUT_ALL_BQB_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(OutputQQFaceCurrGroupORAll));
            thread.ApartmentState = ApartmentState.STA;
            thread.Start(true);
        }

        private void tsm_OUT_GROUP_BQB_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(OutputQQFaceCurrGroupORAll));
            thread.ApartmentState = ApartmentState.STA;
            thread.Start(false);
        }

        private void tsm_OUT_All_BQB_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(OutputQQFaceCurrGroupORAll));
            thread.ApartmentState = ApartmentState.STA;
            thread.Start(true);
        }

        private void ID_tsm_OUT_GROUP_BQB_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(OutputQQFaceCurrGroupORAll));
            thread.ApartmentState = ApartmentState.STA;
            thread.Start(false);
        }

        private void OutputQQFaceCurrGroupORAll(object isAll_base = null)
        {
            bool isAll = false;
            // A null argument means the current group only.
            if (isAll_base != null) isAll = (bool)isAll_base;

            //初始化保存对话框
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "QQ表情包(eip)|*.eip;|EIP 文件 (*.eip)|*.eip";
            if (isAll == true)
            {
                saveFileDialog.FileName = "哦哩哩表情";
            }
            else
            {
                // The tab caption is read through Invoke because this runs on a worker thread. The
                // caption becomes the suggested file name, while all-groups export suggests a
                // fixed name.
                saveFileDialog.FileName = (String)Invoke(new Func<String>(() => tab_C_Box.SelectedTab.Text));
            }
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //进度条显示
                SetProgressBarInitBegin();

                // The bar is started before the pages are collected. GetGroupPicList marshals the
                // tab walk onto the UI thread and returns object, which is cast back here.
                List<PageInfo> _currtPageList = (List<PageInfo>)GetGroupPicList(isAll);
                // In current-group mode the list always has one entry. In all mode it is empty
                // when no tab has pictures, and then nothing is compressed.
                if (_currtPageList.Count > 0)
                {
                    _qqFaceFile.Compress_GL(saveFileDialog.FileName, _currtPageList, this);
                }
            }
        }

        /// <summary>
        /// Same flow without the progress bar, a suggested file name or any marshalling. It reads
        /// the tabs directly, so it has to run on the UI thread.
        /// </summary>
        private void OutputQQFaceCurrGroupORAll(Boolean isAll = false)
        {
            //初始化保存对话框
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "QQ表情包(eip)|*.eip;|EIP 文件 (*.eip)|*.eip";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<PageInfo> _currtPageList = GetTabPanelPicList(isAll);
                if (_currtPageList.Count > 0)
                {
                    _qqFaceFile.Compress_GL(saveFileDialog.FileName, _currtPageList, this);
                }
            }
        }
        #endregion

        #region 图片另存为
        private void tsm_PIC_SAVE_AS_Click(object sender, EventArgs e)
        {
            // This is a folder picker. The full-size file from Tag is copied into the chosen
            // folder under its own name, overwriting any file already there.
            FolderBrowserDialog saveFileDialog = new FolderBrowserDialog();
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //构建目标URL
                    String targPath = saveFileDialog.SelectedPath + "\\";
                    if (Directory.Exists(targPath) == false)
                    {
                        IOUtils.CreateFolder(targPath);
                    }
                    //有右击获得图片
                    string picPath = _mouseRightClickSelectPic.Tag.ToString();
                    // If the full-size file is missing nothing is copied, but the completion
                    // message still appears; any I/O error is shown as its message instead.
                    if (File.Exists(picPath) == true)
                    {
                        //拷贝到硬盘位置
                        File.Copy(picPath, string.Format("{0}{1}", targPath, Path.GetFileName(picPath)), true);
                    }
                    MessageBox.Show("完成");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        #region 表情分组处理
        private void tsm_OVER_NAME_Click(object sender, EventArgs e)
        {
            EditGroup();
        }

        private void tsm_SYS_EDIT_GROUP_NAME_Click(object sender, EventArgs e)
        {
            EditGroup();
        }

        /// <summary>
        /// 编辑分组
        /// </summary>
        private void EditGroup()
        {
            //得到当前tabPanl对象
            TabPage tabPage = tab_C_Box.SelectedTab;

            //得到当前所有分组
            List<String> _sysGroupList = new List<String>();
            // The current tab is left out of the list handed to the dialog, whereas AddGroup
            // passes every caption.
            foreach (TabPage _tabPage in tab_C_Box.TabPages)
            {
                if (_tabPage.Name != tabPage.Name) _sysGroupList.Add(_tabPage.Text);
            }

            //得到当前名称标签并赋值
            GroupName _group = new GroupName(_sysGroupList);
            // T_Tishi starts true here and the current caption is prefilled. The caption changes
            // only if T_Tishi is still true after the dialog closes. Only Text changes, so the
            // tab's Name, and therefore its folder, stays put.
            _group.T_Tishi = true;
            _group.T_GroupName = tabPage.Text;
            _group.ShowDialog();
            if (_group.T_Tishi == true)
            {
                tabPage.Text = _group.T_GroupName;
            }
        }
        #endregion

        #region 删除分组
        private void tsbtn_DELETE_GROUP_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }

        private void tsm_SYS_DELETE_GROUP_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }

        private void tsm_DELETE_PANEL_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }

        /// <summary>
        /// 删除分组
        /// </summary>
        private void DeleteGroup()
        {
            //记录+删除表情条目
            TabPage _pagDeleted = tab_C_Box.SelectedTab;
            // The last remaining tab is never deleted, whichever tab it is.
            if (tab_C_Box.TabCount == 1)
            {
                MessageBox.Show("默认表情分组不能删除");
            }
            else
            {
                //得到当前分组条目
                List<PageInfo> _pagListAll = new List<PageInfo>();
                // The candidate targets are all the other tabs, carrying only Name and caption.
                // The dialog returns IsOK, IsMove and the chosen SelectPageInfo.
                foreach (TabPage tabPage in tab_C_Box.TabPages)
                {
                    if (tabPage != _pagDeleted)
                    {
                        PageInfo _pageInfo = new PageInfo();
                        _pageInfo.PageName = tabPage.Name;
                        _pageInfo.PageText = tabPage.Text;
                        _pagListAll.Add(_pageInfo);
                    }
                }
                //构建窗体
                DeleteGroupForm _deleteGroup = new DeleteGroupForm(_pagListAll);
                _deleteGroup.ShowDialog();
                if (_deleteGroup.IsOK == true)
                {
                    if (_deleteGroup.IsMove == true)
                    {
                        //找到目标条目
                        TabPage _pagTo = new TabPage();
                        // Tab pages are children in tab_C_Box.Controls, so the chosen target is
                        // found by matching its Name.
                        foreach (Control tabPageSole in tab_C_Box.Controls)
                        {
                            if ((tabPageSole is TabPage) == false) continue;
                            if (((TabPage)tabPageSole).Name == _deleteGroup.SelectPageInfo.PageName)
                            {
                                _pagTo = (TabPage)tabPageSole;
                                break;
                            }
                        }

                        //根据移动方式进行移动分组表情
                        IO_Base.CreatePageFolder(_pagTo.Name);
                        // SetPicLocation primes _picLocation with the slot after the target's last
                        // picture, so the moved pictures continue its grid.
                        SetPicLocation(_pagTo);
                        for (int j = 0; j < _pagDeleted.Controls.Count; j++)
                        {
                            if ((_pagDeleted.Controls[j] is PictureBox) == false)
                                continue; 
                            {
                                //得到PIC并判断文件是否存在
                                PictureBox Pic = (PictureBox)_pagDeleted.Controls[j];
                                String newImgLocation = Pic.ImageLocation.Replace("\\" + _pagDeleted.Name + "\\", "\\" + _pagTo.Name + "\\");
                                String newTag = Pic.Tag.ToString().Replace("\\" + _pagDeleted.Name + "\\", "\\" + _pagTo.Name + "\\");
                                // A picture whose thumbnail name already exists in the target is
                                // skipped and stays on the tab being deleted. So does a picture
                                // whose file copy or delete throws.
                                if (File.Exists(newImgLocation))
                                {
                                    continue;
                                }
                                else
                                {
                                    try
                                    {
                                        IO_Base.CopyPic(Pic.ImageLocation, newImgLocation);
                                        IO_Base.CopyPic(Pic.Tag.ToString(), newTag);
                                        IO_Base.DeleteFile(Pic.ImageLocation);
                                        IO_Base.DeleteFile(Pic.Tag.ToString());
                                    }
                                    catch { continue; }
                                    Pic.ImageLocation = newImgLocation;
                                    Pic.Tag = newTag;
                                    Pic.Image = Image.FromStream(IO_Base.ConvertToMemoryStreamByPicValue(Pic.ImageLocation));
                                    //定义位置
                                    if (_picLocation.IColumn % 10 == 0)
                                    {
                                        _picLocation.IColumn = 0;
                                        _picLocation.Location_X = 10;
                                        _picLocation.Location_Y = 10 + _picLocation.IRow * 75;
                                        _picLocation.IRow++;
                                    }
                                    Pic.Location = new Point(_picLocation.Location_X, _picLocation.Location_Y);
                                    // Adding Pic to the target removes it from
                                    // _pagDeleted.Controls, shifting every later control down one
                                    // index. The j-- makes the loop look at the same index again:
                                    // moving the control at index 2 brings index 3 down to 2, and
                                    // j returns to 2.
                                    _pagTo.Controls.Add(Pic);
                                    _picLocation.Location_X = _picLocation.Location_X + 86;
                                    _picLocation.IColumn++;
                                    j--;
                                }
                            }
                        }
                        try
                        {
                            // Directory.Delete without recursion only removes an empty folder. If
                            // skipped pictures left files behind, the exception is swallowed and
                            // the folder stays.
                            Directory.Delete(".\\temp\\" + _pagDeleted.Name);
                        }
                        catch { }
                    }
                    else
                    {
                        //现在物理目录中删除该文件夹
                        try
                        {
                            // Without a move, the whole folder and every file in it are removed;
                            // errors are ignored.
                            IOUtils.DeleteFolderAll(".\\temp\\" + _pagDeleted.Name);
                        }
                        catch { }
                    }

                    //移除用户控件
                    foreach (Control _contrl in _pagDeleted.Controls.Cast<Control>().ToArray())
                    {
                        // Disposing a control removes it from its parent's collection, which is
                        // why the loop walks a copied array. Only pictures left on the tab reach
                        // this point.
                        if ((_contrl is PictureBox) == false) continue;
                        {
                            _contrl.Dispose();//旧控件资源全部释放
                        }
                    }
                    //移除目录分组
                    tab_C_Box.TabPages.Remove(_pagDeleted);
                }
            }
        }
        #endregion

        #region 其它事件
        /// <summary>
        /// LinkData of the first link is reset on every click. As the label's only link it is also
        /// e.Link, so Process.Start receives that address and the shell opens it.
        /// </summary>
        private void link_home_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //赋值链接
            link_home.Links[0].LinkData = "http://www.faces.example?f_i=glq";
            //打开链接
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }
        #endregion
        #region 画线设置
        /// <summary>
        /// Draws a one-pixel border around the invalidated clip area. Width and height are reduced
        /// by 1 because DrawRectangle covers one pixel more than the size it is given, which would
        /// push the right and bottom edges outside the area. The pen is disposed after each paint.
        /// </summary>
        private void pictureBoxInit_Paint(object sender, PaintEventArgs e)
        {
            Pen _pen = new Pen(Color.FromArgb(218, 226, 229));
            e.Graphics.DrawRectangle(_pen, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            _pen.Dispose();
        }

        /// <summary>
        /// Draws the same border in a different colour; SetPicImage hooks it when the full-size
        /// image is shown on hover.
        /// </summary>
        private void pictureBoxHover_Paint(object sender, PaintEventArgs e)
        {
            Pen _pen = new Pen(Color.FromArgb(6, 107, 163));
            e.Graphics.DrawRectangle(_pen, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            _pen.Dispose();
        }
        #endregion
    }
}
