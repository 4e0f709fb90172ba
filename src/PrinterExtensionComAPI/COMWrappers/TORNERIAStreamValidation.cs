/*
 * Checks arguments and state before a stream wrapper reads, writes or seeks, returning false and
 * logging an error instead of throwing, so the caller decides how to fail. Initialize sets which
 * operations are allowed; until it runs, reads are allowed and writes and seeks are not.
 * DisposedResource marks the resource gone, after which every Validate method returns false. Each
 * check logs START on entry and END only when it passes.
 */
using System;
using System.IO;
using System.Reflection;

using SolriRix;

namespace PrinterExtensionComAPI.COMWrappers
{
    internal class TORNERIAStreamValidation
    {
        /// <summary>
        /// Set only by DisposedResource and never cleared; every validation fails while it is true.
        /// </summary>
        private bool    m_Disposed  = false;
        /// <summary>
        /// Capability flags default to read-only until Initialize replaces all three at once.
        /// </summary>
        private bool    m_CanWrite  = false;
        private bool    m_CanSeek   = false;
        private bool    m_CanRead   = true;

        internal TORNERIAStreamValidation()
        {
        }

        /// <summary>
        /// Overwrites all three flags together, so a second call with no arguments puts the
        /// validator back to read-only whatever was set before.
        /// </summary>
        public bool Initialize( bool canWrite = false, bool canSeek = false, bool canRead = true )
        {
            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "START" );

            Log.DEBUG( GetType().Name, MethodBase.GetCurrentMethod().Name, "canWrite:{0},canSeek:{1},canRead:{2}", new[] { canWrite.ToString(), canSeek.ToString(), canRead.ToString() } );

            try
            {
                this.m_CanWrite = canWrite;
                this.m_CanSeek  = canSeek;
                this.m_CanRead  = canRead;
            }
            catch( Exception ex )
            {
                Log.FATAL( GetType().Name, MethodBase.GetCurrentMethod().Name, "Exception,{0}", new[] { ex.ToString() } );
                return false;
            }

            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "END" );

            return true;
        }

        /// <summary>
        /// These report the flags as last set by Initialize; they stay unchanged after
        /// DisposedResource, so disposal shows only through the Validate methods.
        /// </summary>
        public bool CanRead
        {
            get { return m_CanRead; }
        }

        public bool CanWrite
        {
            get { return m_CanWrite; }
        }

        public bool CanSeek
        {
            get { return m_CanSeek; }
        }

        /// <summary>
        /// Validates a Read call's buffer, offset and count in a fixed order and stops at the first
        /// failure.
        /// </summary>
        internal bool ValidateRead( byte[] buffer, int offset, int count )
        {
            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "START" );

            Log.DEBUG( GetType().Name, MethodBase.GetCurrentMethod().Name, "offset:{0},count:{1}", new[] { offset.ToString(), count.ToString() } );

            // The capability check comes before the disposal check, so a non-readable validator
            // logs the capability error even after disposal.
            if( !m_CanRead )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "no read validation" );
                return false;
            }

            if( m_Disposed )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "disposed already" );
                return false;
            }

            if( buffer == null )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "buffer is null" );
                return false;
            }

            // Negative offset or count is rejected here, before the range check that relies on
            // both being non-negative.
            if( offset < 0 )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "offset is minus number" );
                return false;
            }

            if( count < 0 )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "count is minus number" );
                return false;
            }

            // The requested span must fit: with a 10-byte buffer, offset 4 and count 6 pass
            // because 10 - 4 = 6 is not below 6, while count 7 fails; offset 12 with count 0 fails
            // because 10 - 12 = -2 is below 0, and count 0 at offset 10 passes. With offset
            // non-negative the subtraction cannot overflow.
            if( ( buffer.Length - offset ) < count )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "out of range buffer" );
                return false;
            }

            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "END" );

            return true;
        }

        /// <summary>
        /// Mirrors ValidateRead step for step but is gated on the write flag, which stays false
        /// unless Initialize enabled it.
        /// </summary>
        internal bool ValidateWrite( byte[] buffer, int offset, int count )
        {
            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "START" );

            Log.DEBUG( GetType().Name, MethodBase.GetCurrentMethod().Name, "offset:{0},count:{1}", new[] { offset.ToString(), count.ToString() } );

            if( !m_CanWrite )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "no write validation" );
                return false;
            }

            if( m_Disposed )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "disposed already" );
                return false;
            }

            if( buffer == null )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "buffer is null" );
                return false;
            }

            if( offset < 0 )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "offset is minus number" );
                return false;
            }

            if( count < 0 )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "count is minus number" );
                return false;
            }

            if( ( buffer.Length - offset ) < count )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "out of range buffer" );
                return false;
            }

            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "END" );

            return true;
        }

        /// <summary>
        /// Validates a Seek call: state checks first, then the origin range.
        /// </summary>
        internal bool ValidateSeek( SeekOrigin origin )
        {
            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "START" );

            Log.DEBUG( GetType().Name, MethodBase.GetCurrentMethod().Name, "origin:{0}", new[] { origin.ToString() } );

            // Delegates the seek-flag and disposal checks to the parameterless overload, which
            // logs its own error, so nothing more is logged here on failure.
            if( !ValidateSeek() )
            {
                return false;
            }

            // Rejects values outside Begin (0) to End (2) that reach here through an integer cast;
            // (SeekOrigin)3 fails.
            if( origin < SeekOrigin.Begin || origin > SeekOrigin.End )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "invalid args origin" );
                return false;
            }

            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "END" );

            return true;
        }

        /// <summary>
        /// State-only seek check with no argument: seek flag first, then disposal.
        /// </summary>
        internal bool ValidateSeek()
        {
            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "START" );

            if( !m_CanSeek )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "no seek validation" );
                return false;
            }

            if( m_Disposed )
            {
                Log.ERROR( GetType().Name, MethodBase.GetCurrentMethod().Name, "disposed already" );
                return false;
            }

            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "END" );

            return true;
        }

        /// <summary>
        /// Marks the resource disposed; nothing clears the flag, so a new instance is needed to
        /// validate again.
        /// </summary>
        public void DisposedResource()
        {
            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "START" );

            m_Disposed = true;

            Log.TRACE( GetType().Name, MethodBase.GetCurrentMethod().Name, "END" );
        }
    }
}
