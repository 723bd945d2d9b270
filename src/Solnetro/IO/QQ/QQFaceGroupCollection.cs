using System.Collections.Generic;

namespace Solnetro.IO.QQ
{
    /// <summary>
    /// QQ表情分组的列表
    /// </summary>
    public class QQFaceGroupCollection : List<QQFaceGroup>
    {
    }
}
