using System;
using System.Collections.Generic;

namespace Solnetro.IO.QQ
{
    /// <summary>
    /// 表情分组页的信息
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 分组页的控件名称（也是临时目录名）
        /// </summary>
        public String PageName { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        public String PageText { get; set; }

        /// <summary>
        /// 分组中表情原图的路径
        /// </summary>
        public List<String> PageImageList { get; set; }
    }
}
