/*
 * These values match the native STGTY constants, so the type field of a STATSTG can be cast
 * straight to this enum.
 */
namespace Solnetro.IO.CompoundFile
{
    /// <summary>
    /// 复合文件元素类型（STGTY）
    /// </summary>
    public enum StgElementType
    {
        Storage = 1,
        Stream = 2,
        LockBytes = 3,
        Property = 4
    }
}
