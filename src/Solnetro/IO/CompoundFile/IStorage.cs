/*
 * COM interop declaration of the structured-storage IStorage interface, which StorageFile hands to
 * its Storage base to create and open streams and sub-storages. COM calls these methods by vtable
 * slot, so their order must match the native interface. Only the first nine methods are declared,
 * and the later slots simply go unused.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solnetro.COM;

namespace Solnetro.IO.CompoundFile
{
    /// <summary>
    /// COM结构化存储的IStorage接口（方法顺序与Windows SDK一致）
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000000b-0000-0000-C000-000000000046")]
    internal interface IStorage
    {
        void CreateStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStream ppstm);
        /// <summary>
        /// reserved1 is typed IntPtr and has to be passed as IntPtr.Zero.
        /// </summary>
        void OpenStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr reserved1, uint grfMode, uint reserved2, out IStream ppstm);
        void CreateStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStorage ppstg);
        /// <summary>
        /// pstgPriority and snbExclude are raw pointers, and callers pass IntPtr.Zero when there
        /// are none.
        /// </summary>
        void OpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved, out IStorage ppstg);
        void CopyTo(uint ciidExclude, [MarshalAs(UnmanagedType.LPArray)] Guid[] rgiidExclude, IntPtr snbExclude, IStorage pstgDest);
        void MoveElementTo([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgDest, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, uint grfFlags);
        void Commit(uint grfCommitFlags);
        void Revert();
        /// <summary>
        /// The returned IEnumSTATSTG yields one STATSTG per child element.
        /// </summary>
        void EnumElements(uint reserved1, IntPtr reserved2, uint reserved3, out IEnumSTATSTG ppenum);
    }
}
