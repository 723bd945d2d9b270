using System;
using System.Windows.Forms;

namespace OLL.baseClass
{
    /// <summary>
    /// 添加表情时传给后台线程的分组与图片
    /// </summary>
    public class PageInfoForAddPic
    {
        /// <summary>
        /// 目标分组页
        /// </summary>
        public TabPage C_tabPage { get; set; }

        /// <summary>
        /// 要添加的图片路径
        /// </summary>
        public String[] Ary { get; set; }
    }
}
