// Stand-in for the Windows printer extension platform: the COM IStream it hands out over bytes.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PrinterExtensionPlatform
{
    /// <summary>
    /// An IStream over a copy of the given bytes. Like the stream of an XML document, writing
    /// replaces the content: the first Write empties the stream and tells the owner.
    /// </summary>
    public class ComStream : IStream
    {
        private readonly MemoryStream m_Data = new MemoryStream();
        private readonly Action<ComStream> m_OnWrite;
        private bool m_Written;

        public ComStream(byte[] content, Action<ComStream> onWrite)
        {
            m_Data.Write(content, 0, content.Length);
            m_Data.Position = 0;
            m_OnWrite = onWrite;
        }

        public byte[] ToArray()
        {
            return m_Data.ToArray();
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int read = m_Data.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, read);
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            if (!m_Written)
            {
                m_Written = true;
                m_Data.SetLength(0);
                m_OnWrite?.Invoke(this);
            }
            m_Data.Write(pv, 0, cb);
            if (pcbWritten != IntPtr.Zero) Marshal.WriteInt32(pcbWritten, cb);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            long position = m_Data.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero) Marshal.WriteInt64(plibNewPosition, position);
        }

        public void SetSize(long libNewSize)
        {
            m_Data.SetLength(libNewSize);
        }

        /// <summary>
        /// grfStatFlag is ignored and only type and cbSize are set, so grfMode, grfLocksSupported
        /// and the time fields always come back zero here.
        /// </summary>
        public void Stat(out STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new STATSTG { type = 2 /* STGTY_STREAM */, cbSize = m_Data.Length };
        }

        public void Commit(int grfCommitFlags)
        {
        }

        public void Clone(out IStream ppstm) { throw new NotSupportedException(); }

        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }

        public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }

        public void Revert() { throw new NotSupportedException(); }

        public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
    }
}
