/*
 * Declares the native ValidatorLib entry points. Create_CValidatorLib returns an instance pointer,
 * and every other entry point takes that pointer as its first argument.
 */
using System;
using System.Runtime.InteropServices;

namespace ValidatorLibWrapper
{
    /// <summary>
    /// Has no fields, so it is only ever used as the target type of an instance pointer.
    /// </summary>
    internal struct CValidatorLib
    {
    }

    public partial class CValidatorLibWrapper
    {
        /// <summary>
        /// DllImport resolves this name with platform naming rules, such as adding a .dll or
        /// lib*.so suffix.
        /// </summary>
        private const string Library = "ValidatorLib";
        [DllImport(Library)] private static extern unsafe CValidatorLib* Create_CValidatorLib();
        [DllImport(Library)] private static extern unsafe void DestroyInstance(CValidatorLib* c);
        [DllImport(Library)] private static extern unsafe void Delete(CValidatorLib* c);
        /// <summary>
        /// Marshals the bool as one byte; without U1 it would go across as a four-byte Win32 BOOL.
        /// </summary>
        [DllImport(Library)] private static extern unsafe int Scan(CValidatorLib* c, [MarshalAs(UnmanagedType.U1)]bool bPowerAll);
        [DllImport(Library)] private static extern unsafe int SelectValidator(CValidatorLib* c, UInt32 serial);
        [DllImport(Library)] private static extern unsafe Int32 GetSelectedValidator(CValidatorLib* c);
        [DllImport(Library)] private static extern unsafe int DownloadRecords(CValidatorLib* c, [MarshalAs(UnmanagedType.U1)]bool bEraseOnComplete);
        [DllImport(Library)] private static extern unsafe int EraseFlash(CValidatorLib* c);
        [DllImport(Library)] private static extern unsafe int ClearDownloadedRecords(CValidatorLib* c);
        /// <summary>
        /// Returns a 16-bit value; the tests expect 100 after an erase completes and 0 after
        /// ResetFlashProgress.
        /// </summary>
        [DllImport(Library)] private static extern unsafe UInt16 GetFlashProgress(CValidatorLib* c);
        [DllImport(Library)] private static extern unsafe void ResetFlashProgress(CValidatorLib* c);
        [DllImport(Library)] private static extern unsafe int PowerDrives(CValidatorLib* c, [MarshalAs(UnmanagedType.U1)]bool sideA, [MarshalAs(UnmanagedType.U1)]bool sideB, [MarshalAs(UnmanagedType.U1)]bool bOn);
    }
}
