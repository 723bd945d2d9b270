using System.Collections.Generic;

namespace Solnetro.IO.QQ
{
    /// <summary>
    /// QQ表情分组
    /// </summary>
    public class QQFaceGroup
    {
        public QQFaceGroup(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 分组版本
        /// </summary>
        public string Version { get; set; } = "1003";

        /// <summary>
        /// 分组中的表情数量
        /// </summary>
        public int QQFaceCount
        {
            get { return QQFaceCollection.Count; }
        }

        /// <summary>
        /// 分组中的表情
        /// </summary>
        public List<QQFace> QQFaceCollection { get; } = new List<QQFace>();
    }
}
