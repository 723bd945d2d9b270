namespace Solnetro.IO.CompoundFile
{
    /// <summary>
    /// 复合文件元素的信息
    /// </summary>
    public class StgElementInfo
    {
        /// <summary>
        /// 元素名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 元素类型
        /// </summary>
        public StgElementType StgType { get; set; }
    }
}
