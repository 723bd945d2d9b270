namespace OLL.baseClass
{
    /// <summary>
    /// 表情在分组面板中的摆放位置
    /// </summary>
    public class PicLocation
    {
        /// <summary>
        /// 已摆放的行数
        /// </summary>
        public int IRow { get; set; }

        /// <summary>
        /// 当前行已摆放的列数
        /// </summary>
        public int IColumn { get; set; }

        /// <summary>
        /// 下一个表情的横坐标
        /// </summary>
        public int Location_X { get; set; }

        /// <summary>
        /// 下一个表情的纵坐标
        /// </summary>
        public int Location_Y { get; set; }
    }
}
