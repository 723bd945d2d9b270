/*
 * Builds the tab and thumbnails for one decompressed package group and offers public progress-bar
 * controls for callers that hold the form. Bind_INBQB_Data creates the TabPage on the calling
 * thread and attaches it through IVControlInControl. It then creates one PictureBox per image
 * path, places each on the grid kept in _picLocation, and attaches it the same way. _par is the
 * share of the progress bar this group may use; it is split across the group's images, and
 * whatever failed images left unspent is added at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
        /// 绑定表情包
        /// </summary>
        public void Bind_INBQB_Data(PageInfo _pageInfo,int _par)
        {
            UISafeInvoker _safeInvoker = new UISafeInvoker(tab_C_Box);

            //初始化Panel
            TabPage tp = new TabPage();
            // The page's Name and caption come straight from the PageInfo. Later moves and deletes
            // rewrite paths by the tab's Name, so the Name should be the folder segment that the
            // image paths contain.
            tp.Name = _pageInfo.PageName;
            tp.Text = _pageInfo.PageText;
            tp.UseVisualStyleBackColor = true;
            tp.AutoScroll = true;
            tp.ContextMenuStrip = cms_TabPanel;


            //添加到窗体中
            ControlInControl controlInControl = new ControlInControl();
            //添加窗体
            controlInControl.Itype = 1;
            controlInControl.ControlChild = tp;
            _safeInvoker.Invoker(new EventHandler(IVControlInControl), controlInControl, null);

            #region 循环添加图片
            //Panel容器初始化化之后，接着就可以把图片加入进去了
            SetPicLocation(tp);
            UISafeInvoker _safeInvokerForPnl = new UISafeInvoker(tp);

            //添加到窗体对象中
            controlInControl.ControlMain = tp;
            //添加的是控件
            controlInControl.Itype = 2;

            //进度栏总进度
            double _step = _par;
            try
            {
                // Double division by a zero count gives infinity rather than throwing, so the
                // catch only guards other failures, such as a null list.
                _step = (double)_par / _pageInfo.PageImageList.Count;
            }
            catch
            {
                _step = _par;
            }
            double progress = 0; //纪录当前加载进度
            //循环赋值图片
            for (int j = 0; j < _pageInfo.PageImageList.Count; j++)
            {
                //预定义一个PictureBoxInit图形实例
                PictureBox _picInit = new PictureBox();
                _picInit.SizeMode = PictureBoxSizeMode.StretchImage;
                _picInit.ContextMenuStrip = cms_TAB_PIC;

                try
                {
                    //得到图片地址
                    String tempPath = _pageInfo.PageImageList[j];
                    _picInit.Tag = tempPath;
                    // Each image's thumbnail is expected beside it under the name ending in
                    // fixed.bmp, the same convention the picture import uses. A missing or
                    // unreadable thumbnail throws, and that image is skipped.
                    _picInit.ImageLocation = System.IO.Path.ChangeExtension(tempPath, null) + "fixed.bmp";
                    _picInit.Image = Image.FromStream(IO_Base.ConvertToMemoryStreamByPicValue(_picInit.ImageLocation));
                    _picInit.Paint += new PaintEventHandler(pictureBoxInit_Paint);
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

                    //添加到窗体
                    controlInControl.ControlChild = _picInit;
                    _safeInvokerForPnl.Invoker(new EventHandler(IVControlInControl), controlInControl, null);
                    _picLocation.Location_X = _picLocation.Location_X + 86;
                    _picLocation.IColumn++;
                    progress += _step;
                    _picCount++;
                    // This is the same carried-rounding step as in the picture import. With _par
                    // 20 and 8 images the share is 2.5, and the steps 3, 2, 3, 2 and so on add up
                    // to 20. The group label shows j + 1.
                    SetTextMessage(Convert.ToInt32(Math.Floor(progress - Math.Floor(progress) + _step)), false, j + 1);

                }
                catch
                {
                }
            }
            #endregion
            try
            {
                // Tops up the unspent part of the share. If 2 of those 8 images fail, progress
                // ends at 15 and 5 more is added, so the group still uses its 20.
                if (_par != Convert.ToInt32(progress)) SetTextMessage(Convert.ToInt32(Math.Floor(_par - progress)), false, 0);
            }
            catch
            { }

        }

        /// <summary>
        /// 手动设置进度条指针
        /// </summary>
        /// <param name="_pary"></param>
        public void SetProgressBarInitValue(int _pary, bool isOnly=false)
        {
            // isOnly jumps straight to 100 and ignores _pary. Otherwise the bar advances by _pary
            // points, with one marshalled call per point.
            if (isOnly == true)
            {
                SetTextMessage(_pary, true);
            }
            else {
                if (_pary > 0)
                {
                    for (int i = 0; i < _pary; i++)
                    {
                        SetTextMessage(1, false);
                    }
                }
            }
        }

        /// <summary>
        /// 设置进度条结束
        /// </summary>
        /// <param name="_showMessage"></param>
        public void SetProgressBarInitEnd(String _showMessage)
        {
            SetPosBeginOrEndPro(false, _showMessage);
        }
     
        /// <summary>
        /// 设置进度条
        /// </summary>
        public void SetProgressBarInitBegin()
        {
            SetPosBeginOrEndPro(true);
        }
    }
}
