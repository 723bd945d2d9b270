/*
 * Declares P/Invoke entry points into ole32.dll for creating, opening and testing
 * structured-storage compound files, plus the HRESULT success codes and the COM enumerator
 * interface used to walk storage elements. StgCreateDocfile and StgOpenStorage turn a failing
 * HRESULT into an exception because PreserveSig is false.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solnetro.IO.CompoundFile;
using Solnetro.Util;

namespace Solnetro.COM
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal sealed class Ole32
    {
        [DllImport("ole32.dll", EntryPoint="StgCreateDocfile", PreserveSig=false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        internal static extern IStorage StgCreateDocfile([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved);

        [DllImport("ole32.dll", EntryPoint="StgIsStorageFile")]
        private static extern int StgIsStorageFile([MarshalAs(UnmanagedType.LPWStr)] string pwcsName);

        [DllImport("ole32.dll", EntryPoint="StgOpenStorage", PreserveSig=false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        internal static extern IStorage StgOpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved);

        /// <summary>
        /// Validation rejects an empty name, and a missing file raises ArgumentException rather
        /// than returning false.
        /// </summary>
        public static bool IsStorageFile(string fileName)
        {
            Validation.CheckForEmptyString("fileName", fileName);

            if (!System.IO.File.Exists(fileName))
            {
                throw new ArgumentException("File can not be found.", "fileName");
            }

            // StgIsStorageFile returns S_OK only for a compound file, so S_FALSE and error codes
            // both give false.
            return Ole32.StgIsStorageFile(fileName) == HRESULT.S_OK;
        }
    }

    public static class HRESULT
    {
        public const int S_OK = 0;
        public const int S_FALSE = 1;
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0000000d-0000-0000-C000-000000000046")]
    internal interface IEnumSTATSTG
    {
        /// <summary>
        /// Next keeps its HRESULT: S_OK when all requested elements were fetched and S_FALSE when
        /// fewer were. The other members throw on failure, and member order must match the COM
        /// vtable.
        /// </summary>
        [PreserveSig]
        int Next(uint celt, out System.Runtime.InteropServices.ComTypes.STATSTG rgelt, out uint pceltFetched);
        void Skip(uint celt);
        void Reset();
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumSTATSTG Clone();
    }
}
