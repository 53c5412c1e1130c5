using System;
using System.Runtime.InteropServices;

namespace WMDeviceSpecific.Device
{
    /// <summary>
    /// Four pointer-sized fields, so the struct's size differs between 32-bit and 64-bit processes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LINEEXTENSIONID
    {
        public IntPtr dwExtensionID0;
        public IntPtr dwExtensionID1;
        public IntPtr dwExtensionID2;
        public IntPtr dwExtensionID3;

    }

    /// <summary>
    /// The offset fields are byte offsets from the start of the returned buffer, and the size
    /// fields give byte lengths of the strings that follow this header. Fields stay in this order
    /// to match the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LINEGENERALINFO
    {
        public int dwTotalSize;
        public int dwNeededSize;
        public int dwUsedSize;
        public int dwManufacturerSize;
        public int dwManufacturerOffset;
        public int dwModelSize;
        public int dwModelOffset;
        public int dwRevisionSize;
        public int dwRevisionOffset;
        public int dwSerialNumberSize;
        public int dwSerialNumberOffset;
        public int dwSubscriberNumberSize;
        public int dwSubscriberNumberOffset;

    }

    /// <summary>
    /// Numeric values are passed to TAPI as they stand and must match its constants.
    /// </summary>
    public enum LINEREGMODE
    {
        LINEREGMODE_AUTOMATIC = 1,
        LINEREGMODE_MANUAL    = 2,
        LINEREGMODE_MANAUTO   = 3,
    }

    public enum LINEOPFORMAT
    {
        LINEOPFORMAT_NONE       = 0,
        LINEOPFORMAT_ALPHASHORT = 1,
        LINEOPFORMAT_ALPHALONG  = 2,
        LINEOPFORMAT_NUMERIC    = 4
    }

    /// <summary>
    /// Ordered from least to most radio functionality; FULL (5) is the fully active state.
    /// </summary>
    public enum LINEEQUIPSTATE
    {
        LINEEQUIPSTATE_MINIMUM  = 1, 
        LINEEQUIPSTATE_RXONLY   = 2, 
        LINEEQUIPSTATE_TXONLY   = 3, 
        LINEEQUIPSTATE_NOTXRX   = 4, 
        LINEEQUIPSTATE_FULL     = 5,
    }

    /// <summary>
    /// dwTotalSize must be set to the struct size before the struct is passed to TAPI
    /// initialization.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LINEINITIALIZEEXPARAMS
    {
        public uint dwTotalSize;
        public uint dwNeededSize;
        public uint dwUsedSize;
        public uint dwOptions;
        public IntPtr hEvent;
        public IntPtr hCompletionPort;
        public uint dwCompletionKey;
    }
    
}
