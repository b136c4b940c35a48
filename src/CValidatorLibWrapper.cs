/*
 * Holds one pointer to a native validator object, obtained in the constructor, and forwards each
 * public call to an overload that takes that pointer as its first argument. Dispose or the
 * finalizer releases the object through DestroyInstance followed by Delete, then clears the field
 * so that any later cleanup does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ValidatorLibWrapper
{
    public partial class CValidatorLibWrapper : IDisposable
    {
        private unsafe CValidatorLib* m_impl = null;
        public unsafe CValidatorLibWrapper()
        {
            m_impl = Create_CValidatorLib();
        }

        private unsafe void Cleanup()
        {
            // Copying the pointer to a local lets the null check and both release calls use the
            // same value.
            CValidatorLib* c = m_impl;
            if (c != null)
            {
                DestroyInstance(c);
                Delete(c);
                // Clearing the field makes a repeated Dispose, or a finalizer run after Dispose,
                // skip the release.
                m_impl = null;
            }
        }
        /// <summary>
        /// Each wrapper passes m_impl unchanged, and after disposal that value is null.
        /// </summary>
        public unsafe int Scan([MarshalAs(UnmanagedType.U1)]bool bPowerAll) { return Scan(m_impl, bPowerAll); }
        public unsafe int SelectValidator(UInt32 serial) { return SelectValidator(m_impl, serial); }
        public unsafe Int32 GetSelectedValidator() { return GetSelectedValidator(m_impl); }
        public unsafe int DownloadRecords([MarshalAs(UnmanagedType.U1)]bool bEraseOnComplete) { return DownloadRecords(m_impl, bEraseOnComplete); }
        public unsafe int EraseFlash() { return EraseFlash(m_impl); }
        public unsafe int ClearDownloadedRecords() { return ClearDownloadedRecords(m_impl); }
        public unsafe UInt16 GetFlashProgress() { return GetFlashProgress(m_impl); }
        public unsafe void ResetFlashProgress() { ResetFlashProgress(m_impl); }
        public unsafe int PowerDrives([MarshalAs(UnmanagedType.U1)]bool sideA, [MarshalAs(UnmanagedType.U1)]bool sideB, [MarshalAs(UnmanagedType.U1)]bool bOn) { return PowerDrives(m_impl, sideA, sideB, bOn); }
        //////////////////////////////////
        //
        // IDisposable
        //
        //

        private unsafe void CleanupOnFinalize()
        {
            CValidatorLib* c = m_impl;
            if (c != null)
            {
                DestroyInstance(c);
                Delete(c);
                m_impl = null;
            }
        }

        // Protected implementation of Dispose pattern. 
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches run the same release steps, so disposing only records whether Dispose
            // or the finalizer made the call.
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                CleanupOnFinalize();
            }
        }

        ~CValidatorLibWrapper() { Dispose(false); }

        public void Dispose()
        {
            Dispose(true);
            // The release has already happened, so the finalizer does not need to run.
            GC.SuppressFinalize(this);
        }
    }
}
