using System;
using System.Runtime.InteropServices;

namespace WMDeviceSpecific.Connection
{
	public class RASEntryUtil
	{
		

		/// <summary>
		/// Maximum character counts without the terminating null; the marshalled string fields
		/// below add 1 to make room for it.
		/// </summary>
		public struct RasFieldSizeConstants
		{
			public const Int32 RAS_MaxDeviceType     =  16;
			public const Int32 RAS_MaxPhoneNumber    = 128;
			public const Int32 RAS_MaxIpAddress      =  15;
			public const Int32 RAS_MaxIpxAddress     =  21;
			public const Int32 MAX_PATH              = 260;
			public const Int32 RAS_MaxEntryName   = 20;
			public const Int32 RAS_MaxDeviceName     = 32;
			public const Int32 RAS_MaxCallbackNumber =  48;
			public const Int32 RAS_MaxAreaCode       =  10;
			public const Int32 RAS_MaxPadType        =  32;
			public const Int32 RAS_MaxX25Address     = 200;
			public const Int32 RAS_MaxFacilities     = 200;
			public const Int32 RAS_MaxUserData       = 200;
			public const Int32 RAS_MaxReplyMessage   = 1024;
			public const Int32 RAS_MaxDnsSuffix      = 256;
			public const Int32 UNLEN                 = 256;
			public const Int32 PWLEN                 = 256;
			public const Int32 DNLEN                 = 15;
		}

		/// <summary>
		/// Four bytes in field order, matching the native four-byte address layout; reordering the
		/// fields changes the address passed to native code.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public struct RASIPADDR 
		{
			private byte a;
			private byte b;
			private byte c;
			private byte d;
		}

		private const int MAX_PATH = 260;
		
		
		/// <summary>
		/// Fills lpEntry; lpb receives the device configuration bytes. The caller must set
		/// lpEntry.dwSize before calling.
		/// </summary>
		[DllImport("coredll.DLL")]
		public static extern uint RasGetEntryProperties(
			string lpszPhoneBook, 
			string szEntry, 
			ref RASENTRY lpEntry,
			ref uint dwsize,
			char[] lpb,
			ref uint lpdwSize);

		/// <summary>
		/// When lprasentryname is too small, lpcEntries reports how many entries exist, so the
		/// caller can size the array and call again.
		/// </summary>
		[DllImport("coredll.dll", CharSet=CharSet.Auto)]
		private static extern uint RasEnumEntries(
			IntPtr reserved,
			IntPtr lpszPhonebook,
			[In, Out] RASENTRYNAME[] lprasentryname,
			ref uint lpcb,
			ref uint lpcEntries);


		/// <summary>
		/// Field order and fixed sizes must match the native structure, because RasEnumEntries
		/// checks dwSize against it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public struct RASENTRYNAME
		{
			public int   dwSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxEntryName + 1)]
			public string szEntryName;
			public int dwFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 261)]
            public string szPhonebook;
		}

		/// <summary>
		/// Sequential layout mirrors the native entry structure; inserting, removing or resizing a
		/// field shifts every later field and breaks the size check.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public struct RASENTRY 
		{
			public uint   dwSize;
			public uint dwfOptions;
			public uint   dwCountryID;
			public uint   dwCountryCode;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxAreaCode + 1)]
            public string szAreaCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxPhoneNumber + 1)]
            public string szLocalPhoneNumber;

			public uint   dwAlternateOffset;
			public RASIPADDR  ipaddr;
			public RASIPADDR  ipaddrDns;
			public RASIPADDR  ipaddrDnsAlt;
			public RASIPADDR  ipaddrWins;
			public RASIPADDR  ipaddrWinsAlt;
			public uint   dwFrameSize;
			public uint dwfNetProtocols;
			public uint dwFramingProtocol;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.MAX_PATH)]
            public string szScript;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.MAX_PATH)]
            public string szAutodialDll;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.MAX_PATH)]
            public string szAutodialFunc;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxDeviceType + 1)]
            public string szDeviceType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxDeviceName + 1)]
            public string szDeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxPadType + 1)]
            public string szX25PadType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxX25Address + 1)]
            public string szX25Address;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxFacilities + 1)]
            public string szX25Facilities;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxUserData + 1)]
            public string szX25UserData;
			public uint   dwChannels;
			public uint   dwReserved1;
			public uint   dwReserved2;
			public uint   dwCustomAuthKey;
		}


		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public struct RASDIALPARAMS
		{
			public uint dwSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxEntryName + 1)]
			public string szEntryName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxPhoneNumber + 1)]
			public string szPhoneNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.RAS_MaxCallbackNumber + 1)]
			public string szCallbackNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.UNLEN + 1)]
			public string szUserName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.PWLEN + 1)]
			public string szPassword;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RasFieldSizeConstants.DNLEN + 1)]
			public string szDomain;

			public RASDIALPARAMS(
				uint adwSize,
				string aszEntryName,
				string aszPhoneNumber,
				string aszcallbacknumber,
				string aszUsername,
				string aszPassword,
				string aszdomain)
			{
				dwSize=0;
				szEntryName=null;
				szPhoneNumber=null;
				szCallbackNumber=null;
				szUserName=null;
				szPassword=null;
				szDomain=null;
			}
		}

		/// <summary>
		/// Entry name is held as a raw Unicode char array of RAS_MaxEntryName + 1, so unused slots
		/// stay as nulls.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		internal struct RASCONN
		{
			private UInt32 m_size;
			private IntPtr m_hrasconn;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=RasFieldSizeConstants.RAS_MaxEntryName+1)]
			private char[] m_entryName;

			public IntPtr ConnectionHandle
			{
				get{
					return m_hrasconn;
				}
			}

			public string EntryName
			{
				get
				{
					// Holds a single '\0' so TrimEnd strips the trailing null padding.
					char[] c = new char[1];
					return (new string(this.m_entryName)).TrimEnd(c);
				}
			}

			/// <summary>
			/// Produces an instance with m_size set to the marshalled size and an allocated name
			/// buffer, as native calls expect before filling it.
			/// </summary>
			public static RASCONN CreateStruct()
			{
				RASCONN r = new RASCONN();
				r.m_size = Convert.ToUInt32(Marshal.SizeOf(typeof(RASCONN)));				
				r.m_hrasconn = IntPtr.Zero;
				r.m_entryName = new char[RasFieldSizeConstants.RAS_MaxEntryName+1];
				return r;
			}
		}


        /// <summary>
        /// Returns a default RASENTRYNAME with a null name when nothing matches, which callers
        /// treat as no phone connection.
        /// </summary>
        private static RASENTRYNAME GetPhoneEntry()
        {
            uint dwSize = (uint)Marshal.SizeOf(typeof(RASENTRYNAME));
            uint dwEntries = 0;
            RASENTRYNAME[] rasEntryName = new RASENTRYNAME[1];
            RASENTRYNAME r = new RASENTRYNAME();
            rasEntryName[0].dwSize = Marshal.SizeOf(typeof(RASENTRYNAME));

            // First call only learns the entry count; the single-element array is not read
            // afterwards.
            RasEnumEntries(IntPtr.Zero, IntPtr.Zero, rasEntryName, ref dwSize, ref dwEntries);


            if (dwEntries > 0)
            {
                // Each element needs its own dwSize, or the native call rejects the array.
                rasEntryName = new RASENTRYNAME[dwEntries];
                for (int i = 0; i < dwEntries; i++)
                {
                    rasEntryName[i].dwSize = Marshal.SizeOf(typeof(RASENTRYNAME));
                }

                 RasEnumEntries(IntPtr.Zero, IntPtr.Zero, rasEntryName, ref dwSize, ref dwEntries);
                for (int j = 0; j < dwEntries; j++)
                {
                    // Skips unnamed entries and any whose phonebook contains "Default"; IndexOf
                    // here is case-sensitive.
                    if (rasEntryName[j].szEntryName != "" && rasEntryName[j].szPhonebook.IndexOf("Default") < 0)
                    {
                        r = rasEntryName[j];
                        break;
                    }
                }

                
            }

            return r;
        }
		
		/// <summary>
		/// Writes the access point and login into the phone's dial-up entry. Returns quietly when
		/// no entry exists or setting properties fails.
		/// </summary>
		public static void UpdateRasEntry()
		{
			uint dwDialoutSize;
			char[] buf = new char[512];

			RASENTRY rasentry = new RASENTRY();
			RASDIALPARAMS rasdialparams = new RASDIALPARAMS();

			dwDialoutSize = (uint) Marshal.SizeOf(rasentry);
			rasentry.dwSize = dwDialoutSize;

			uint bufsize=512;

            RASENTRYNAME rasEntryName = GetPhoneEntry();
            //Phone connection does not exist, quit 
            if (string.IsNullOrEmpty(rasEntryName.szEntryName))
                return;

			// Reads the current properties into rasentry and buf so that fields not overwritten
			// below keep their existing values. The return code is not checked.
			RasGetEntryProperties(null,
				rasEntryName.szEntryName,
				ref rasentry,
				ref dwDialoutSize,
				buf,
				ref bufsize);

            //Setting rasentry properties
            rasentry.dwSize = 3276;

			buf[88] = 'd';
			buf[90] = 'i';
			buf[92] = 'a';
			buf[94] = 'l';
			buf[96] = '.';
			buf[98] = 'e';
			buf[100] = 'x';
			buf[102] = 'a';
			buf[104] = 'm';
			buf[106] = 'p';
			buf[108] = 'l';
			buf[110] = 'e';
			rasentry.szLocalPhoneNumber = "dial.example";
			
			uint dwError = 0;
            // Stores the entry under the name found by GetPhoneEntry.
            dwError = RasSetEntryProperties("", rasEntryName.szEntryName,ref rasentry,rasentry.dwSize,buf,bufsize);
			


			//Set entry failed
			if (dwError>=0x1)
			{
				return;
			}

			// The size must be the marshalled size of RASDIALPARAMS, because native code checks
			// it.
			dwDialoutSize = (uint) Marshal.SizeOf(rasdialparams);
			rasdialparams.dwSize = dwDialoutSize;
            rasdialparams.szEntryName = rasEntryName.szEntryName;
			rasdialparams.szCallbackNumber = "";
			rasdialparams.szUserName = "<username>";
			rasdialparams.szPassword = "<password>";

			uint uiResult=0;
			// false keeps the password stored with the entry rather than removing it.
			uiResult = RasSetEntryDialParams("",ref rasdialparams,false);
		}

        [DllImport("coredll.dll")]
        public static extern uint RasSetEntryProperties(
            string lpszPhoneBook,
            string szEntry,
            ref RASENTRY lpEntry,
            uint dwEntrySize,
            char[] lpb,
            uint dwSize);


		[DllImport("coredll.dll")]
		public static extern uint RasSetEntryDialParams(
			string lpszPhoneBook,
			ref RASDIALPARAMS lpRasDialParams,
			bool fRemovePassword);

		[DllImport("coredll.dll", CharSet=CharSet.Auto)]
		private static extern int RasDial(
			IntPtr pDialExtensions,
			string pPhonebook,
			char[] pRasDialParam,
			uint pNotifierType,
			IntPtr pHwnd,
			ref IntPtr pRasConn);

		
		[DllImport("coredll.dll", CharSet=CharSet.Auto)]
		private static extern int RasGetEntryDialParams(
			string lpszPhoneBook,
			string [] lpRasDialParams,
			ref uint lpfPassword);

        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern int RasHangUp(
            IntPtr pSession);

        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern uint RasGetConnectStatus(
            IntPtr pSession,
            byte[] lpRasConnStatus);






	}
}
