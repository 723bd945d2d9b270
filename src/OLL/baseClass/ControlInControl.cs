using System.Windows.Forms;

namespace OLL.baseClass
{
    /// <summary>
    /// 要在界面线程中添加到容器里的控件
    /// </summary>
    public class ControlInControl
    {
        /// <summary>
        /// 添加方式：1 为添加分组页，2 为添加表情
        /// </summary>
        public int Itype { get; set; }

        /// <summary>
        /// 容器控件
        /// </summary>
        public Control ControlMain { get; set; }

        /// <summary>
        /// 要添加的控件
        /// </summary>
        public Control ControlChild { get; set; }
    }
}
