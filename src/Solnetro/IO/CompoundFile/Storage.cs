/*
 * Wraps a COM IStorage node of a compound file, creating or opening child storages and streams and
 * listing its children. Each child returned wraps its own COM pointer and must be disposed by the
 * caller, while Dispose releases this one. The open methods request read-only exclusive access and
 * turn a not-found error into null. The create methods replace any existing element of the same
 * name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solnetro.COM;

namespace Solnetro.IO.CompoundFile
{
    /// <summary>
    /// 复合文件中的存储（目录）
    /// </summary>
    public class Storage : IDisposable
    {
        /// <summary>
        /// STGM flags are OR-ed together; for example, create plus read-write plus exclusive gives
        /// 0x1000 | 0x2 | 0x10 = 0x1012.
        /// </summary>
        internal const uint STGM_READ = 0x0;
        internal const uint STGM_READWRITE = 0x2;
        internal const uint STGM_SHARE_EXCLUSIVE = 0x10;
        internal const uint STGM_CREATE = 0x1000;
        /// <summary>
        /// HRESULT for a missing element; unchecked is needed because the literal is above int
        /// range.
        /// </summary>
        private const int STG_E_FILENOTFOUND = unchecked((int)0x80030002);

        private IStorage _storage;

        internal Storage(IStorage storage, string name)
        {
            _storage = storage;
            Name = name;
        }

        /// <summary>
        /// 存储名称
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 创建子存储
        /// </summary>
        public Storage CreateStorage(string name)
        {
            IStorage storage;
            // STGM_CREATE replaces an existing child storage of this name, and elements inside a
            // storage must be opened with the exclusive share flag.
            _storage.CreateStorage(name, STGM_CREATE | STGM_READWRITE | STGM_SHARE_EXCLUSIVE, 0, 0, out storage);
            return new Storage(storage, name);
        }

        /// <summary>
        /// 创建流
        /// </summary>
        public StorageStream CreateStream(string name)
        {
            IStream stream;
            _storage.CreateStream(name, STGM_CREATE | STGM_READWRITE | STGM_SHARE_EXCLUSIVE, 0, 0, out stream);
            return new StorageStream(stream);
        }

        /// <summary>
        /// 打开子存储，不存在时返回null
        /// </summary>
        public Storage OpenStorage(string name)
        {
            IStorage storage;
            try
            {
                // Only the not-found error is caught, so other COM errors, such as access denied,
                // reach the caller.
                _storage.OpenStorage(name, IntPtr.Zero, STGM_READ | STGM_SHARE_EXCLUSIVE, IntPtr.Zero, 0, out storage);
            }
            catch (COMException e) when (e.ErrorCode == STG_E_FILENOTFOUND)
            {
                return null;
            }
            return new Storage(storage, name);
        }

        /// <summary>
        /// 打开流，不存在时返回null
        /// </summary>
        public StorageStream OpenStream(string name)
        {
            IStream stream;
            try
            {
                _storage.OpenStream(name, IntPtr.Zero, STGM_READ | STGM_SHARE_EXCLUSIVE, 0, out stream);
            }
            catch (COMException e) when (e.ErrorCode == STG_E_FILENOTFOUND)
            {
                return null;
            }
            // Streams opened here are read-only, so the wrapper reports CanWrite as false.
            return new StorageStream(stream, false);
        }

        /// <summary>
        /// 得到所有子元素的信息
        /// </summary>
        public List<StgElementInfo> GetChildElementsInfo()
        {
            List<StgElementInfo> list = new List<StgElementInfo>();
            IEnumSTATSTG enumStat;
            _storage.EnumElements(0, IntPtr.Zero, 0, out enumStat);
            try
            {
                System.Runtime.InteropServices.ComTypes.STATSTG stat;
                uint fetched;
                // Entries are fetched one at a time, and the loop stops once Next returns anything
                // other than S_OK or fetches nothing, which marks the end of the enumeration.
                while (enumStat.Next(1, out stat, out fetched) == HRESULT.S_OK && fetched == 1)
                {
                    // stat.type is cast directly, so StgElementType values are taken to match the
                    // STGTY numbers.
                    list.Add(new StgElementInfo { Name = stat.pwcsName, StgType = (StgElementType)stat.type });
                }
            }
            finally
            {
                // The enumerator is released even if Next throws.
                Marshal.ReleaseComObject(enumStat);
            }
            return list;
        }

        /// <summary>
        /// 释放COM对象
        /// </summary>
        public void Dispose()
        {
            // Nulling the field makes a second Dispose do nothing, and any later call on this
            // instance fails on the null field.
            if (_storage != null)
            {
                Marshal.ReleaseComObject(_storage);
                _storage = null;
            }
        }
    }
}
