namespace Solnetro.IO.QQ
{
    /// <summary>
    /// QQ表情文件类型
    /// </summary>
    public enum QQFaceFileType
    {
        EIP,
        EIF,
        DB
    }
}
