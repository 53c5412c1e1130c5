/*
 * Reads a device identifier through one buffered KernelIoControl request into a 256-byte buffer
 * and returns it as a hex string through the IDevice SerialNumber property. GetDeviceID reads
 * offsets stored at fixed positions in that buffer to find which bytes to format. The other
 * IDevice members return fixed values.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using VelreNexInterfaces;

namespace WMDeviceSpecific.Device
{
    public class DeviceIOControl : IDevice
    {
        #region Device Stuff

        [DllImport("coredll.dll")]
        private static extern bool KernelIoControl(
            Int32 IoControlCode,
            IntPtr InputBuffer,
            Int32 InputBufferSize,
            Byte[] OutputBuffer,
            Int32 OutputBufferSize,
            ref Int32 BytesReturned);

        /// <summary>
        /// With these values the control code works out to (0x101 &lt;&lt; 16) | (0 &lt;&lt; 14) |
        /// (21 &lt;&lt; 2) | 0 = 0x01010054.
        /// </summary>
        private static Int32
            FILE_DEVICE_HAL = 0x00000101,
            FILE_ANY_ACCESS = 0,
            METHOD_BUFFERED = 0,
            IOCTL_HAL_GET_DEVICEID = (FILE_DEVICE_HAL << 16) |
            (FILE_ANY_ACCESS << 14) |
            (21 << 2) |
            METHOD_BUFFERED;

        private String GetDeviceID()
        {
            Byte[] outBuff = new Byte[256];
            Int32 sysIoCtlCode = IOCTL_HAL_GET_DEVICEID;
            Int32 outSize = outBuff.Length;
            Int32 bytesReturned = 0;

            // No input buffer is sent, and a failed call returns null instead of throwing, so
            // SerialNumber can be null.
            Boolean bRetVal = KernelIoControl(
              sysIoCtlCode,
              IntPtr.Zero, 0,
              outBuff, outSize,
              ref bytesReturned);

            if (!bRetVal)
            {
                return null;
            }

            // The Int32 at byte 4 is the start of the 10 bytes shown as the first four groups, and
            // the Int32 values at bytes 12 and 16 give the start and length of the bytes appended
            // after them.
            Int32 preset = BitConverter.ToInt32(outBuff, 4);
            Int32 idOffset = BitConverter.ToInt32(outBuff, 12);
            Int32 idSize = BitConverter.ToInt32(outBuff, 16);

            // Convert GUID to string
            StringBuilder deviceId = new StringBuilder();
            // For example, fields 1, 2, 3 and 4 give "00000001-0002-0003-0004-", and then each
            // byte from idOffset to idOffset + idSize - 1 adds two hex digits with no separator.
            deviceId.Append(String.Format("{0:X8}-{1:X4}-{2:X4}-{3:X4}-",
                BitConverter.ToInt32(outBuff, preset + 00),
                BitConverter.ToInt16(outBuff, preset + 04),
                BitConverter.ToInt16(outBuff, preset + 06),
                BitConverter.ToInt16(outBuff, preset + 08)));
            for (int i = idOffset; i < idOffset + idSize; i++)
            {
                deviceId.Append(String.Format("{0:X2}", outBuff[i]));
            }
			
            return deviceId.ToString();
        }

        #endregion Device Stuff

        #region IDevice Members

        public string SerialNumber
        {
            // Each read makes a new kernel call, because nothing is cached.
            get { return GetDeviceID(); }
        }

        public bool IsDynamicDevice
        {
            get { return false; }
        }

        public bool PhoneIsActive
        {
            get { return false; }
            set { }
        }


        public string MachineName
        {
            get { return ""; }
            set
            {
            }
        }


        #endregion
    }
}
