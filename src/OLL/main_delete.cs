/*
 * Deletes the right-clicked thumbnail. It closes the gap in the tab's grid, removes and disposes
 * the control, deletes both the thumbnail and the full-size file, and lowers the group and total
 * counters by one. ResetTabPagePicLocation closes the gap by walking the tab's pictures in control
 * order and shifting each picture after the removed one back by one slot.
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
        private void tsm_Delete_Pic_Click(object sender, EventArgs e)
        {
            //得到要删除的图片
            PictureBox thumbnailPicture = _mouseRightClickSelectPic;
            // Both paths are read before Dispose, because the files are deleted after the control
            // is gone.
            string thumbnailPath = thumbnailPicture.ImageLocation;
            string picPath = thumbnailPicture.Tag.ToString();
            //页面移除图片
            TabPage tabPage = tab_C_Box.SelectedTab;
            // The layout is reset while the picture is still in the collection, so the method can
            // find it and exclude it.
            ResetTabPagePicLocation(tabPage, thumbnailPicture);
            tabPage.Controls.Remove(thumbnailPicture);
            thumbnailPicture.Dispose();
            //垃圾回收
            IO_Base.DeleteFile(thumbnailPath);
            IO_Base.DeleteFile(picPath);
            MessageBox.Show("删除成功！");
            // The group count is parsed back out of its label text by stripping the trailing unit
            // character.
            lab_group.Text = (Convert.ToInt32((lab_group.Text).Replace("个", "")) - 1) + "个";
            _picCount -= 1;
            lab_Total.Text = _picCount + "个";

        }

        /// <summary>
        /// 设置表情面板表情位置
        /// </summary>
        /// <param name="tp">面板</param>
        /// <param name="pb">需要排除的表情</param>
        private void ResetTabPagePicLocation(TabPage tp, PictureBox pb)
        {
            // X and Y always hold the slot of the next picture to be counted. Reaching pb marks
            // the spot without counting it, so the next picture moves into pb's slot and each
            // later one into its predecessor's, while pictures before pb keep their place. For
            // example, removing the third of five moves the fourth to X 182 and the fifth to X
            // 268.
            int X = 10;
            int Y = 10;
            int i = 0;
            bool isEnd = false;
            foreach (Control c in tp.Controls)
            {
                if ((c is PictureBox) == false) continue;
                else {
                    if (isEnd == false && c == pb)
                    {
                        isEnd = true;
                    }
                    else
                    {
                        if (isEnd == true)
                        {
                            c.Location = new Point(X, Y);
                        }
                        i = i + 1;
                        // After the tenth counted picture the next slot wraps to X 10 and Y 10 + 1
                        // × 75 = 85.
                        if (i % 10 == 0 && i != 0)
                        {
                            X = 10;
                            Y = 10 + (i / 10) * 75;
                        }
                        else
                        {
                            //设置图形在Panel中的摆放坐标
                            X = X + 86;
                        }
                    }
                }
            }
        }
    }
}
