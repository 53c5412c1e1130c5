/*
 * Reads the manufacturer, model, revision, serial number and subscriber ID of the phone radio
 * through the Windows CE telephony API, and can power the radio up or down. Each public method
 * builds its own session with SetUpLine, which registers the application, negotiates a version and
 * opens line device 0. Each then ends with CloseHandles, so no handle is kept between calls. Get
 * raises the radio to full state when it is not already there, reads the general information in
 * two passes, and lowers the radio again if it raised it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;

namespace WMDeviceSpecific.Device
{
    public static class PhoneInfo
    {
        /// <summary>
        /// MINIMUM is the state SwitchOff requests, and FULL is the state SwitchOn requests as well
        /// as the only value PhoneIsOff treats as on.
        /// </summary>
        private const Int32 LINEEQUIPSTATE_MINIMUM = 1;
        private const Int32 LINEEQUIPSTATE_FULL = 5;
        private const Int32 LINEREGMODE_AUTOMATIC = 3;
        private const Int32 LINEOPFORMAT_NONE = 0;
        private const int LINECALLPRIVILEGE_MONITOR = 2;
        private const int LINEMEDIAMODE_INTERACTIVEVOICE = 4;
        private const uint LINEINITIALIZEEXOPTION_USEEVENT = 2;

        [DllImport("coredll", EntryPoint = "lineInitializeEx")]
        private static extern int lineInitializeEx(out
            IntPtr lpm_hLineApp,
            IntPtr hInstance,
            IntPtr lpfnCallback,
            string lpszFriendlyAppName,
            out int lpdwNumDevs,
            ref int lpdwAPIVersion,
            ref LINEINITIALIZEEXPARAMS lpLineInitializeExParams);

        [DllImport("coredll", EntryPoint = "lineOpen")]
        private static extern int lineOpen(
            IntPtr m_hLineApp,
            int dwDeviceID,
            out IntPtr lphLine,
            int dwAPIVersion,
            int dwExtVersion,
            IntPtr dwCallbackInstance,
            int dwPrivileges,
            int dwMediaModes,
            IntPtr lpCallParams);

        [DllImport("coredll", EntryPoint = "lineNegotiateAPIVersion")]
        private static extern int lineNegotiateAPIVersion(
            IntPtr m_hLineApp,
            int dwDeviceID,
            int dwAPILowVersion,
            int dwAPIHighVersion,
            out int lpdwAPIVersion,
            out LINEEXTENSIONID lpExtensionId);

        /// <summary>
        /// The byte-array overload lets GetLineGeneralInfo choose the buffer size, which it grows
        /// after the first call reports the size needed.
        /// </summary>
        [DllImport("cellcore", EntryPoint = "lineGetGeneralInfo")]
        private static extern int lineGetGeneralInfo(
            IntPtr hLine,
            byte [] bytes);

        [DllImport("cellcore", EntryPoint = "lineGetGeneralInfo")]
        private static extern int lineGetGeneralInfo(
            IntPtr hLine,
            ref LINEGENERALINFO lineGenerlInfo);

        [DllImport("coredll", EntryPoint = "lineClose")]
        private static extern int lineClose(
            IntPtr hLine);

        [DllImport("coredll", EntryPoint = "lineShutdown")]
        private static extern int lineShutdown(
            IntPtr m_hLineApp);

        [DllImport("cellcore.dll", EntryPoint = "lineSetEquipmentState")]
        private static extern Int32 lineSetEquipmentState(
            IntPtr hLine,
            Int32 dwState);

        [DllImport("cellcore.dll", EntryPoint = "lineGetEquipmentState")]
        private static extern Int32 lineGetEquipmentState(
            IntPtr hLine,
            out Int32 dwState,
            out Int32 dwRadioSupport);

        [DllImport("cellcore.dll", EntryPoint = "lineRegister")]
        private static extern Int32 lineRegister(
            IntPtr hLine,
            Int32 dwRegisterMode,
            string lpszOperator,
            Int32 dwOperatorFormat);

        public static DeviceInfo Get()
        {
            IntPtr hLine = IntPtr.Zero;
            IntPtr hLine2 = IntPtr.Zero;

            SetUpLine(out hLine, out hLine2);

            // This is true when the radio was found in any state other than full and had to be
            // powered. That value decides both PhoneIsActive and whether the radio is turned back
            // down.
            bool bPhoneWasOn = SwitchOn(hLine2);

            // The first buffer is only as large as the managed LINEGENERALINFO layout, with that
            // size stored in its first four bytes, and the next line replaces it with a buffer of
            // the reported size.
            byte[] bytes = GetLineInfoStructureBytes(Marshal.SizeOf(typeof(LINEGENERALINFO)));
            bytes = GetLineGeneralInfo(hLine2, bytes);

            DeviceInfo deviceInfo = GetDeviceInfo(bytes);
            // PhoneIsActive ends up true only when the radio was already at full state before this
            // call.
            deviceInfo.PhoneIsActive = !bPhoneWasOn;

            if (bPhoneWasOn)
            {
                SwitchOff(hLine2);
            }

            CloseHandles(hLine, hLine2);

            return deviceInfo;
        }

        /// <summary>
        /// Opens its own session, raises the radio to full state in up to five attempts, and closes
        /// the session, so the radio stays on afterwards.
        /// </summary>
        public static void SwitchOn()
        {
            IntPtr hLine = IntPtr.Zero;
            IntPtr hLine2 = IntPtr.Zero;

            SetUpLine(out hLine, out hLine2);

            SwitchOn(hLine2);

            CloseHandles(hLine, hLine2);
        }

        public static void SwitchOff()
        {
            IntPtr hLine = IntPtr.Zero;
            IntPtr hLine2 = IntPtr.Zero;

            SetUpLine(out hLine, out hLine2);

            SwitchOff(hLine2);

            CloseHandles(hLine, hLine2);
        }


        private static void SetUpLine(out IntPtr hLine, out IntPtr hLine2)
        {
            int apiVersion;

            LINEINITIALIZEEXPARAMS lineInitializeParams = GetLineInitializeParams();

            hLine = InitialiseLine(lineInitializeParams);

            apiVersion = GetAPIVersion(hLine);

            hLine2 = OpenLine(hLine, apiVersion);
        }

        /// <summary>
        /// Polls up to five times, and each time the state is not full it requests full state,
        /// registers and waits 700 ms. A radio that never reports full therefore costs 5 × 700 =
        /// 3500 ms. The method returns true if any poll found the radio off, even if it never
        /// reached full.
        /// </summary>
        private static bool SwitchOn(IntPtr hLine)
        {
            int attemptCount = 5;

            int phoneState = 0;
            int phoneFeatures = 0;
            bool phoneIsOff = false;

            while (attemptCount > 0)
            {
                lineGetEquipmentState(hLine, out phoneState, out phoneFeatures);

                if (PhoneIsOff(phoneState))
                {
                    phoneIsOff = true;
                    SetUpPhoneDevice(hLine);
                    attemptCount--;
                    Thread.Sleep(700);
                }
                else
                {
                    break;
                }
            }

            return phoneIsOff;
        }

        /// <summary>
        /// Lowers the radio only when it reports full state, and any exception from the two calls
        /// is caught and ignored, so this never fails the caller.
        /// </summary>
        private static void SwitchOff(IntPtr hLine)
        {
            int phoneState = 0;
            int phoneFeatures = 0;

            try
            {
                lineGetEquipmentState(hLine, out phoneState, out phoneFeatures);

                if (!PhoneIsOff(phoneState))
                {
                    lineSetEquipmentState(hLine, LINEEQUIPSTATE_MINIMUM);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every state other than LINEEQUIPSTATE_FULL counts as off, including minimum and any
        /// unknown value.
        /// </summary>
        private static bool PhoneIsOff(int phoneState)
        {
            return (phoneState != LINEEQUIPSTATE_FULL);
        }

        /// <summary>
        /// Sets full state first, then registers on the network in automatic mode with no operator
        /// given.
        /// </summary>
        private static void SetUpPhoneDevice(IntPtr hLine)
        {
            lineSetEquipmentState(hLine, LINEEQUIPSTATE_FULL);
            lineRegister(hLine,
            LINEREGMODE_AUTOMATIC, null,
            LINEOPFORMAT_NONE);
        }

        /// <summary>
        /// The opened line is closed before the application handle it was opened from is shut down.
        /// </summary>
        private static void CloseHandles(IntPtr hLine, IntPtr hLine2)
        {
            lineClose(hLine2);
            lineShutdown(hLine);
        }

        #region Decoding

        /// <summary>
        /// Each field comes from a pair of Int32 values eight bytes from the next pair: the byte
        /// size first, then the offset four bytes later, both counted from the start of the buffer.
        /// </summary>
        private static DeviceInfo GetDeviceInfo(byte[] bytes)
        {
            return new DeviceInfo
            {
                Manufacturer = GetDeviceInfoField(bytes, 12, 16),
                Model = GetDeviceInfoField(bytes, 20, 24),
                Revision = GetDeviceInfoField(bytes, 28, 32),
                SerialNumber = GetDeviceInfoField(bytes, 36, 40),
                SubsciberId = GetDeviceInfoField(bytes, 44, 48)
            };
        }

        private static string GetDeviceInfoField(byte[] bytes, int sizeStartIndex, int offsetStartIndex)
        {
            string substring;
            int offsetSize;

            // For example, size 10 and offset 100 decode bytes 100 to 109 as five UTF-16
            // characters, and if these are "ABC" plus two nulls, TrimNull returns "ABC". A size or
            // offset outside the buffer makes GetString throw.
            var size = BitConverter.ToInt32(bytes, sizeStartIndex);
            offsetSize = BitConverter.ToInt32(bytes, offsetStartIndex);

            substring = Encoding.Unicode.GetString(bytes, offsetSize, size);
            substring = TrimNull(substring);

            return substring;
        }

        /// <summary>
        /// Cuts at the first null character, and returns a string without one, including an empty
        /// string, unchanged.
        /// </summary>
        private static string TrimNull(string inputString)
        {
            string outputString = inputString;

            int nullCharIndex = inputString.IndexOf('\0');
            if (nullCharIndex >= 0)
            {
                outputString = inputString.Substring(0, nullCharIndex);
            }
            return outputString;
        }
        #endregion

        #region More Stuff
        private static byte[] GetLineGeneralInfo(IntPtr hLine2, byte[] bytes)
        {
            // This first call is made so the Int32 at byte 4 can be read as the size the full
            // structure needs, and a buffer of that size is then filled by a second call.
            lineGetGeneralInfo(hLine2, bytes);

            int test;
            var lineGeneralInfoStructureSize = BitConverter.ToInt32(bytes, 4);
            bytes = GetLineInfoStructureBytes(lineGeneralInfoStructureSize);

            test = lineGetGeneralInfo(hLine2, bytes);

            // A nonzero result from the second call throws, with the last Win32 error code as the
            // message.
            if (test != 0)
            {
                throw new ApplicationException(Marshal.GetLastWin32Error().ToString());
            }
            return bytes;
        }

        /// <summary>
        /// Writes structSize into the first four bytes in the platform's byte order as the size
        /// header the call reads, so 64 on a little-endian device gives 0x40, 0, 0, 0. A structSize
        /// below 4 makes the copy run past the array and throw.
        /// </summary>
        private static byte[] GetLineInfoStructureBytes(int structSize)
        {
            byte[] bytes = new byte[structSize];
            byte[] sizeInBytes = BitConverter.GetBytes(structSize);

            for (int i = 0; i < sizeInBytes.Length; i++)
            {
                bytes[i] = sizeInBytes[i];
            }

            return bytes;
        }

        private static IntPtr OpenLine(IntPtr hLine, int version)
        {
            IntPtr hLine2 = IntPtr.Zero;

            // Opens line device 0 with monitor privilege and the interactive voice media mode, and
            // a nonzero result throws.
            int response = lineOpen(
              hLine,
              0,
              out hLine2,
              version,
              0,                  // No extension version.
              IntPtr.Zero,        // No application-defined context.
              LINECALLPRIVILEGE_MONITOR,
              LINEMEDIAMODE_INTERACTIVEVOICE,
              IntPtr.Zero);

            if (response != 0)
            {
                throw new ApplicationException(string.Format("lineNegotiateAPIVersion failed!\n\nError Code: {0}", response));
            }

            return hLine2;
        }

        private static int GetAPIVersion(IntPtr hLine)
        {
            int dwAPILowVersion = 0x00010004;
            int dwAPIHighVersion = 0x00020000;
            int lpdwAPIVersion;
            LINEEXTENSIONID lpExtensionID;

            // Negotiates on device 0 within the range 0x00010004 to 0x00020000, and the agreed
            // version is passed on to lineOpen.
            int response = lineNegotiateAPIVersion(
                hLine,
                0,
                dwAPILowVersion,
                dwAPIHighVersion,
                out lpdwAPIVersion,
                out lpExtensionID);

            if (response != 0)
            {
                throw new ApplicationException(string.Format("lineNegotiateAPIVersion failed!\n\nError Code: {0}", response));
            }

            return lpdwAPIVersion;
        }

        private static IntPtr InitialiseLine(LINEINITIALIZEEXPARAMS lineInitializeParams)
        {
            IntPtr hLine;
            int pdwNumDevs;
            int dwAPIVersion = 0x00020000;

            // Register a line application.
            int response = lineInitializeEx(
                                            out hLine,
                                            IntPtr.Zero,
                                            IntPtr.Zero,
                                            null,
                                            out pdwNumDevs,
                                            ref dwAPIVersion,
                                            ref lineInitializeParams);

            if (response != 0)
            {
                throw new ApplicationException(string.Format("lineInitializeEx failed!\n\nError Code:{0}", response));
            }

            return hLine;
        }

        /// <summary>
        /// Total size and needed size are both set to the marshaled size of the structure, and the
        /// event option is chosen with no event handle or completion port supplied.
        /// </summary>
        private static LINEINITIALIZEEXPARAMS GetLineInitializeParams()
        {
            var lineInitializeParams = new LINEINITIALIZEEXPARAMS();
            lineInitializeParams.dwTotalSize = (UInt32)Marshal.SizeOf(lineInitializeParams);
            lineInitializeParams.dwNeededSize = lineInitializeParams.dwTotalSize;
            lineInitializeParams.dwOptions = LINEINITIALIZEEXOPTION_USEEVENT;
            lineInitializeParams.hEvent = IntPtr.Zero;
            lineInitializeParams.hCompletionPort = IntPtr.Zero;
            return lineInitializeParams;
        }
        #endregion
    }
}
