/*
 * Adapts a COM IStream from a compound file to System.IO.Stream, so that CopyTo and other stream
 * APIs can use it. Reads, writes and seeks go straight to the COM stream, with small unmanaged
 * buffers receiving byte counts and positions. Every capability property turns false after Dispose
 * releases the COM object.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Solnetro.IO.CompoundFile
{
    /// <summary>
    /// 复合文件中的流
    /// </summary>
    public class StorageStream : Stream
    {
        private IStream _stream;
        private bool _canWrite;

        internal StorageStream(IStream stream, bool canWrite = true)
        {
            _stream = stream;
            _canWrite = canWrite;
        }

        public override bool CanRead
        {
            get { return _stream != null; }
        }

        public override bool CanSeek
        {
            get { return _stream != null; }
        }

        public override bool CanWrite
        {
            get { return _stream != null && _canWrite; }
        }

        public override long Length
        {
            get
            {
                System.Runtime.InteropServices.ComTypes.STATSTG stat;
                // Flag 1 (STATFLAG_NONAME) asks Stat to skip the element name, so there is no name
                // string to free.
                _stream.Stat(out stat, 1);
                return stat.cbSize;
            }
        }

        public override long Position
        {
            // The current position is read by seeking zero bytes from the current point and
            // returning the resulting offset.
            get { return Seek(0, SeekOrigin.Current); }
            set { Seek(value, SeekOrigin.Begin); }
        }

        /// <summary>
        /// This wrapper buffers nothing of its own, so there is nothing to flush here.
        /// </summary>
        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // IStream.Read fills from the start of the array, so a nonzero offset reads into a
            // temporary array and copies the n bytes read into place; for example, offset 10 and
            // count 4 with 3 bytes read fills buffer[10..12].
            byte[] data = offset == 0 ? buffer : new byte[count];
            // Four bytes of task memory receive the count of bytes actually read and are freed in
            // finally.
            IntPtr read = Marshal.AllocCoTaskMem(4);
            try
            {
                _stream.Read(data, count, read);
                int n = Marshal.ReadInt32(read);
                if (data != buffer) Array.Copy(data, 0, buffer, offset, n);
                return n;
            }
            finally
            {
                Marshal.FreeCoTaskMem(read);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] data = buffer;
            // As with Read, COM writes from the start of the array, so the slice at offset is
            // copied out first.
            if (offset != 0)
            {
                data = new byte[count];
                Array.Copy(buffer, offset, data, 0, count);
            }
            _stream.Write(data, count, IntPtr.Zero);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // Eight bytes receive the new 64-bit position; SeekOrigin values 0, 1 and 2 line up
            // with STREAM_SEEK_SET, CUR and END, so the cast is direct.
            IntPtr position = Marshal.AllocCoTaskMem(8);
            try
            {
                _stream.Seek(offset, (int)origin, position);
                return Marshal.ReadInt64(position);
            }
            finally
            {
                Marshal.FreeCoTaskMem(position);
            }
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (_stream != null)
            {
                Marshal.ReleaseComObject(_stream);
                _stream = null;
            }
            base.Dispose(disposing);
        }
    }
}
