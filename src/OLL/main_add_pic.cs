/*
 * Imports picture files chosen by the user into the selected tab. The UI-thread handler shows the
 * file dialog and starts BindAddPic on a worker thread with the tab and the file list. The worker
 * copies each file into the tab's folder under .\temp, writes a 60×60 thumbnail beside it, and
 * hands a PictureBox to IVControlInControl to be attached on the UI thread. Every thumbnail keeps
 * the thumbnail path in ImageLocation and the full-size copy's path in Tag; the hover, move,
 * delete and export code all rely on this pairing. Hover and leave start short threads that swap
 * the shown image through SetPicImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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
        /// 点击添加表情按钮
        /// </summary>
        private void TSB_ADD_PIC_Click(object sender, EventArgs e)
        {
            AddPic();
        }

        /// <summary>
        /// 导入图片选项
        /// </summary>
        private void ts_IN_PIC_Click(object sender, EventArgs e)
        {
            AddPic();
        }

        /// <summary>
        /// 右键菜单添加表情
        /// </summary>
        private void tsm_ADD_PIC_Click(object sender, EventArgs e)
        {
            AddPic();
        }

        /// <summary>
        /// 添加表情文件
        /// </summary>
        private void AddPic()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "打开图像文件";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "图像文件(JPeg,Gif,Bmp,etc.)|*.jpg;*.jpeg;*.gif; *.bmp; *.tif; *.tiff; *.png| JPeg 文件 (*.jpg;*.jpeg)|*.jpg;*.jpeg |GIF 文件 (*.gif)|*.gif |BMP 文件 (*.bmp)|*.bmp|Tiff 文件 (*.tif;*.tiff)|*.tif;*.tiff|Png 文件 (*.png)| *.png |所有文件(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The bar is shown here on the UI thread before the worker starts, so the worker's
                // first updates land on a visible bar.
                progressBarInit.Visible = true;
                progressBarInit.Value = 0;
                lab_pbar_remark.Text = "0%";
                PageInfoForAddPic _pageInfo = new PageInfoForAddPic();
                // The target tab is captured now, so switching tabs while the worker runs does not
                // redirect the import.
                _pageInfo.C_tabPage = tab_C_Box.SelectedTab;
                _pageInfo.Ary = openFileDialog.FileNames;
                Thread thread = new Thread(new ParameterizedThreadStart(BindAddPic));
                thread.Start(_pageInfo);
            }
        }

        /// <summary>
        /// 添加表情文件
        /// </summary>
        /// <param name="objPageInfo"></param>
        private void BindAddPic(object objPageInfo)
        {
            // Progress starts with 5 for setup and 3 more once the folder exists. That leaves 90
            // to split across the files, followed by a final jump to 100.
            SetTextMessage(5,false);
            //数据转换
            PageInfoForAddPic _pageInfo = (PageInfoForAddPic)objPageInfo;
            String[] ary = _pageInfo.Ary;

            //添加到窗体
            ControlInControl controlInControl = new ControlInControl();
            controlInControl.ControlMain = _pageInfo.C_tabPage;
            controlInControl.Itype = 2;

            // All work depends on the tab's folder under .\temp, which is named after the tab's
            // Name rather than its caption.
            if (IO_Base.CreatePageFolder(_pageInfo.C_tabPage.Name))
            {
                SetTextMessage(3, false);
                //写入原图
                String _savePath = ".\\temp\\" + _pageInfo.C_tabPage.Name;
                // SetPicLocation counts the pictures already on the tab and primes _picLocation
                // with the slot after the last one, so new thumbnails continue the existing grid.
                int oldPicCount = SetPicLocation(_pageInfo.C_tabPage);
                int addCount = 0;
                UISafeInvoker _safeInvoker = new UISafeInvoker(tab_C_Box);

                // This is each file's share of the 90 points; with 4 files it is 22.5.
                double _step = 90.0 / ary.Length;
                double progress = 0;
                for (int i = 0; i < ary.Length; i++)
                {
                    String _hb_pic = null, _xg_sl_pic = null;
                    try
                    {
                        //路径处理
                        String _pic_name = Path.GetFileName(ary[i]);
                        // For cat.gif on tab pic_TabPage1, .\temp\pic_TabPage1\cat.gif holds the
                        // copy and .\temp\pic_TabPage1\catfixed.bmp holds the thumbnail.
                        // ChangeExtension with null strips the extension before the suffix is
                        // appended.
                        _hb_pic = _savePath + "\\" + _pic_name;
                        _xg_sl_pic = _savePath + "\\" + Path.ChangeExtension(_pic_name, null) + "fixed.bmp";
                        //去重
                        if (File.Exists(_hb_pic))
                            continue;

                        //预定义一个PictureBoxInit图形实例
                        PictureBox _picInit = new PictureBox();
                        _picInit.SizeMode = PictureBoxSizeMode.StretchImage;
                        _picInit.ContextMenuStrip = cms_TAB_PIC;
                        _picInit.Paint += new PaintEventHandler(pictureBoxInit_Paint);
                        //图片复制并修改大小
                        IO_Base.CopyPic(ary[i], _hb_pic);
                        // The thumbnail is written at 60×60, the same size the box is given below.
                        IO_Base.SmallPicWithWidthAndHeight(ary[i], _xg_sl_pic, 60, 60);
                        _picInit.ImageLocation = _xg_sl_pic;
                        _picInit.Tag = _hb_pic;
                        _picInit.Image = Image.FromStream(IO_Base.ConvertToMemoryStreamByPicValue(_xg_sl_pic));
                        //定义位置
                        if (_picLocation.IColumn % 10 == 0)
                        {
                            _picLocation.IColumn = 0;
                            _picLocation.Location_X = 10;
                            _picLocation.Location_Y = 10 + _picLocation.IRow * 75;
                            _picLocation.IRow++;
                        }
                        _picInit.Location = new Point(_picLocation.Location_X, _picLocation.Location_Y);
                        _picInit.Size = new Size(60, 60);
                        _picInit.MouseHover += new EventHandler(pictureBox_MouseHover);
                        _picInit.MouseLeave += new EventHandler(pictureBox_MouseLeave);

                        controlInControl.ControlChild = _picInit;
                        _safeInvoker.Invoker(new EventHandler(IVControlInControl), controlInControl, null);
                        // Columns step 86 pixels (a 60-pixel box plus a 26-pixel gap), so the
                        // tenth picture in a row lands at X 10 + 9 × 86 = 784.
                        _picLocation.Location_X = _picLocation.Location_X + 86;
                        _picLocation.IColumn++;
                        _picCount++;
                        addCount++;
                        progress += _step;
                        // The step is the running total's fractional part plus the share, floored,
                        // so rounding is carried between files. With 4 files (share 22.5) the
                        // steps are 23, 22, 23, 22, totalling 90. The group count passed here is
                        // the loop index plus the pictures already on the tab.
                        SetTextMessage(Convert.ToInt32(Math.Floor(progress - Math.Floor(progress) + _step)), false, i + oldPicCount + 1);
                    }
                    catch
                    {
                        //未添加成功时删除已复制的文件，以免下次被当作重复表情跳过
                        IO_Base.DeleteFile(_hb_pic);
                        IO_Base.DeleteFile(_xg_sl_pic);
                    }
                }

                // Sets 100% and writes the group label as the pictures already present plus those
                // actually added; the end message then reports addCount.
                SetTextMessage(100, true,addCount + oldPicCount);
                SetProgressBarInitEnd("本次成功添加"+addCount+ "个表情！");
            }
        }

        /// <summary>
        /// 鼠标经过更换图片
        /// </summary>
        /// <param name="objPic">图片</param>
        private void PictureBox_imgSrcHover(object objPic)
        {
            PictureBox pic = (PictureBox)objPic;
            SetPicImage(pic, false);
        }

        /// <summary>
        /// 鼠标离开还原图片
        /// </summary>
        /// <param name="objPic">图片</param>
        private void PictureBox_imgSrcLeave(object objPic)
        {
            PictureBox pic = (PictureBox)objPic;
            SetPicImage(pic, true);
        }

        /// <summary>
        /// 鼠标悬浮
        /// </summary>
        private void pictureBox_MouseHover(object sender, EventArgs e)
        {
            // The swap runs on a new thread that SetPicImage marshals back to the UI thread, so
            // the handler itself returns at once.
            Thread thread = new Thread(new ParameterizedThreadStart(PictureBox_imgSrcHover));
            thread.Start(sender);
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        private void pictureBox_MouseLeave(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(PictureBox_imgSrcLeave));
            thread.Start(sender);
        }
    }
}
