namespace Solnetro.IO.QQ
{
    /// <summary>
    /// QQ表情
    /// </summary>
    public class QQFace
    {
        /// <summary>
        /// 表情标识
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 快捷键
        /// </summary>
        public string ShortCutKey { get; set; }

        /// <summary>
        /// 表情名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 是否为动画（1为动画）
        /// </summary>
        public int MultiFrame { get; set; }

        /// <summary>
        /// 在分组中的文件序号
        /// </summary>
        public int FileIndex { get; set; }

        /// <summary>
        /// 原图路径
        /// </summary>
        public string OrgFile { get; set; }

        /// <summary>
        /// 缩略图（fixed图片）路径
        /// </summary>
        public string FixFile { get; set; }
    }
}
