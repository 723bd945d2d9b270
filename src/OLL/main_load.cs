/*
 * Handles the form's load event by setting grey text on the user search box and raising the box
 * and search button above other controls.
 */
using System;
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
        /// 窗体加载
        /// </summary>
        private void main_Load(object sender, EventArgs e)
        {
            //赋值搜索框中字体颜色
            txtUserSearchText.ForeColor = Color.FromArgb(153, 153, 153);
            //Mono下搜索框被工具栏遮住，移到最上层
            txtUserSearchText.BringToFront();
            // Raised after the search box, so the button sits above it wherever the two overlap.
            btnSearch.BringToFront();

        }
    }
}
