using System;

namespace Solnetro.Util
{
    /// <summary>
    /// 参数校验
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// 参数为空值或空字符串时抛出异常
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="value">参数值</param>
        public static void CheckForEmptyString(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException("不能为空值。", name);
            }
        }
    }
}
