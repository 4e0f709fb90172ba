/*
 * Exposes a COM IStream as a .NET Stream. Before each read, write, seek, length query and size
 * change it asks a TORNERIAStreamValidation, and it throws IOException when the validation
 * refuses. Initialize must run first, because it stores the IStream and the allowed write, seek
 * and read flags, which CanWrite, CanSeek and CanRead then report. Read and Seek each give the
 * IStream a CoTaskMem cell for its out value and free that cell in finally. Dispose tells the
 * validation that the resource is gone before the base Stream disposes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

using SolriRix;

namespace PrinterExtensionComAPI.COMWrappers
{
    /// <summary>
    /// A Stream over a COM IStream. Each Read, Write and Seek (and Position and Length) is checked
    /// by a TORNERIAStreamValidation first; a call it refuses throws IOException.
    /// </summary>
    internal class TORNERIAComIStreamAdapter : Stream
    {
        private IStream m_Stream;
        private TORNERIAStreamValidation m_Validation = new TORNERIAStreamValidation();

        internal TORNERIAComIStreamAdapter()
        {
        }

        /// <summary>
        /// Initialize the used properties
        /// </summary>
        /// <param name="stream">IStream interface</param>
        /// <returns></returns>
        public bool Initialize(IStream stream, bool canWrite, bool canSeek, bool canRead)
        {
            Log.TRACE(GetType().Name, MethodBase.GetCurrentMethod().Name, "START");
            m_Stream = stream;
            // Only the validation's result is returned; the stream reference is stored as given,
            // with no null check.
            bool result = m_Validation.Initialize(canWrite, canSeek, canRead);
            Log.TRACE(GetType().Name, MethodBase.GetCurrentMethod().Name, "END");
            return result;
        }

        public override bool CanRead { get { return m_Validation.CanRead; } }

        public override bool CanSeek { get { return m_Validation.CanSeek; } }

        public override bool CanWrite { get { return m_Validation.CanWrite; } }

        public override long Length
        {
            get
            {
                // For the validation, reading the length counts as a seek operation.
                Check(m_Validation.ValidateSeek());
                STATSTG stat;
                // STATFLAG_NONAME: the name is not needed.
                m_Stream.Stat(out stat, 1);
                return stat.cbSize;
            }
        }

        public override long Position
        {
            // Getting Position is a zero-length seek from Current, so it passes the same seek
            // validation and returns the IStream's current offset. Setting Position seeks from
            // Begin.
            get { return Seek(0, SeekOrigin.Current); }
            set { Seek(value, SeekOrigin.Begin); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            Check(m_Validation.ValidateRead(buffer, offset, count));
            // With offset 0, the IStream reads straight into the caller's buffer. Otherwise it
            // reads into a temporary array of count bytes, which is then copied to buffer at
            // offset. Example: offset 4, count 10 and 6 bytes read copies those 6 bytes into
            // buffer[4] through buffer[9].
            byte[] data = (offset == 0) ? buffer : new byte[count];
            IntPtr pcbRead = Marshal.AllocCoTaskMem(sizeof(int));
            try
            {
                m_Stream.Read(data, count, pcbRead);
                // The IStream wrote the number of bytes actually read into the cell; only that
                // many bytes are copied and returned, and 0 means the end of the stream.
                int read = Marshal.ReadInt32(pcbRead);
                if (data != buffer)
                {
                    Array.Copy(data, 0, buffer, offset, read);
                }
                return read;
            }
            finally
            {
                Marshal.FreeCoTaskMem(pcbRead);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            Check(m_Validation.ValidateWrite(buffer, offset, count));
            byte[] data = buffer;
            // IStream.Write reads from element 0, so a nonzero offset first copies the count bytes
            // that start at offset into a new array.
            if (offset != 0)
            {
                data = new byte[count];
                Array.Copy(buffer, offset, data, 0, count);
            }
            // pcbWritten is IntPtr.Zero, so the number of bytes written is not reported back.
            m_Stream.Write(data, count, IntPtr.Zero);
        }

        /// <summary>
        /// SeekOrigin has the values of STREAM_SEEK_SET, STREAM_SEEK_CUR and STREAM_SEEK_END.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            Check(m_Validation.ValidateSeek(origin));
            // The IStream writes the new 64-bit position into this cell; finally frees the cell
            // even when Seek throws.
            IntPtr plibNewPosition = Marshal.AllocCoTaskMem(sizeof(long));
            try
            {
                m_Stream.Seek(offset, (int)origin, plibNewPosition);
                return Marshal.ReadInt64(plibNewPosition);
            }
            finally
            {
                Marshal.FreeCoTaskMem(plibNewPosition);
            }
        }

        public override void SetLength(long value)
        {
            // A size change passes the same plain seek check as Length.
            Check(m_Validation.ValidateSeek());
            m_Stream.SetSize(value);
        }

        public override void Flush()
        {
            // STGC_DEFAULT
            m_Stream.Commit(0);
        }

        protected override void Dispose(bool disposing)
        {
            // The validation is told first and the base dispose runs after it. The IStream
            // reference itself is not released here.
            m_Validation.DisposedResource();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The validation has logged why it refused the call.
        /// </summary>
        private static void Check(bool valid)
        {
            if (!valid)
            {
                throw new IOException("The stream refused the call.");
            }
        }
    }
}
