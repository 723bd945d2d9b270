/*
 * Opens or creates a root compound file through Ole32 wrappers and wraps the resulting IStorage as
 * a Storage named after the file name without its extension. Creation asks for exclusive
 * read-write access and replaces an existing file. Opening is read-only, denies writes to others,
 * and signals failure by returning null instead of throwing.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Solnetro.COM;

namespace Solnetro.IO.CompoundFile
{
    /// <summary>
    /// 复合文件（根存储）
    /// </summary>
    public class StorageFile : Storage
    {
        private const uint STGM_SHARE_DENY_WRITE = 0x20;

        /// <summary>
        /// For example, a path ending in faces.eip gives the storage the name "faces".
        /// </summary>
        private StorageFile(IStorage storage, string filePath)
            : base(storage, Path.GetFileNameWithoutExtension(filePath))
        {
        }

        /// <summary>
        /// 是否为复合文件
        /// </summary>
        public static bool IsStorageFile(string filePath)
        {
            return Ole32.IsStorageFile(filePath);
        }

        /// <summary>
        /// 创建复合文件（已存在时覆盖）
        /// </summary>
        public static StorageFile CreateStorageFile(string filePath)
        {
            return new StorageFile(Ole32.StgCreateDocfile(filePath, STGM_CREATE | STGM_READWRITE | STGM_SHARE_EXCLUSIVE, 0), filePath);
        }

        /// <summary>
        /// 打开复合文件，不能打开时返回null
        /// </summary>
        public static StorageFile OpenStorageFile(string filePath)
        {
            IStorage storage = null;
            try
            {
                // Only a COMException is caught here, and it leaves storage null so that the
                // method returns null.
                storage = Ole32.StgOpenStorage(filePath, IntPtr.Zero, STGM_READ | STGM_SHARE_DENY_WRITE, IntPtr.Zero, 0);
            }
            catch (COMException)
            {
            }
            return storage == null ? null : new StorageFile(storage, filePath);
        }
    }
}
