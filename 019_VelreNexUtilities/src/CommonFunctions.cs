/*
 * Static helpers for string checks, tolerance-based comparison of doubles, en-GB parsing of
 * numbers and dates, name and currency formatting, and Y/N validation. Both properties, one giving
 * the application directory and one giving the user settings path, are computed on first access
 * and cached. The parsing helpers swallow parse exceptions and return a fallback value instead of
 * throwing.
 */
using System;
using System.Globalization;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.IO;

using Microsoft.Win32;

namespace VelreNexUtilities
{
	public static class CommonFunctions
	{
		public static bool IsEmptyString( string value )
		{
			return value == string.Empty || value == "" || value == null;
		}

		public static bool EqualsNoCase(string s1, string s2)
		{
    		// Both arguments must be non-null, because ToLower on null throws
    		// NullReferenceException.
    		return s1.ToLower().Equals(s2.ToLower());
		}

        /// <summary>
        /// Any value within ±1e-5 of zero counts as zero. IsZero, IsNegative, IsPositive and
        /// IsEqualTo all share this tolerance.
        /// </summary>
        private const double NEAR_POSITIVE_ZERO = 1e-5;
        private const double NEAR_NEGATIVE_ZERO = -1e-5;

        public static bool IsZero(double value)
        {
            return value <= NEAR_POSITIVE_ZERO && value >= NEAR_NEGATIVE_ZERO;
        }

        public static bool IsNegative(double value)
        {
            return value <= NEAR_NEGATIVE_ZERO;
        }

        public static bool IsPositive(double value)
        {
            // Values near zero count as positive. For example, -1e-6 is positive and zero at once,
            // and not negative.
            return value > NEAR_NEGATIVE_ZERO;
        }

        public static bool IsEqualTo(double left, double right)
        {
            // Example: 1.000001 and 1.000009 differ by -8e-6, which is inside the tolerance, so
            // they are equal.
            return IsZero(left - right);
        }

        public static bool IsGreaterThanOrEqualsZero(double val)
        {
            return IsPositive(val);
        }

        public static bool IsLessThanOrEqualTo(double val1, double val2)
        {
            return IsEqualTo(val1, val2) || val1 < val2;
        }

        public static bool IsGreaterThanOrEqualTo(double val1, double val2)
        {
            return IsEqualTo(val1, val2) || val1 > val2;
        }

		/// <summary>
		/// The pattern is anchored at both ends, so it matches exactly 12 characters from the
		/// class. A null address makes Regex.Match throw ArgumentNullException.
		/// </summary>
		static readonly Regex printerAddressValidation = new Regex("^[0-9,A-F,a-f]{12}$"); // must have 12 hex digits
		public static bool IsValidPrinterAddress(string address)
		{
			return printerAddressValidation.Match(address).Success;
		}

		/// <summary>
		/// This fixed culture makes parsing independent of the device locale. Dates are read
		/// day-first, and '.' is the decimal separator.
		/// </summary>
		readonly static CultureInfo ServerCulture = new CultureInfo("en-GB");

		public static int GetIntValue(string stringValue)
		{
			int val = 0;
			
			try
			{
				
				// A null string passes this check and int.Parse throws, which is caught. Null, bad
				// format and overflow all return 0, and the caller can't tell them apart from a
				// real "0".
				if(stringValue != "")
				{
					val = int.Parse(stringValue, ServerCulture);
				}
			}

			catch
			{}

			return val;
		}

		public static DateTime GetDateTime(string str)
		{
			try
			{
				DateTime date = DateTime.Parse(str, ServerCulture);
				return date;
			}

			catch
			{
				// On failure the result is the sentinel date 1 Jan 1000, not an exception.
				return new System.DateTime(1000,1,1);
			}
		}

		/// <summary>
		/// On failure, dateTime keeps whatever value the caller passed in, and the method returns
		/// false.
		/// </summary>
		public static bool GetDateTime(string str, ref DateTime dateTime)
		{
			bool success = true;
			try
			{
				DateTime date = DateTime.Parse(str, ServerCulture);
				dateTime = date;
			}
			catch(Exception)
			{
				success = false;
			}

			return success;
		}

		public static double GetDoubleValue(string stringValue)
		{
			double val = 0;
			
			try
			{
				
				if(false == string.IsNullOrEmpty(stringValue))
				{
					val = double.Parse(stringValue, ServerCulture);
				}
			}

			catch
			{
			}

			return val;
		}

		public static string GetCurrencySymbol(string Currency)
		{
			// A null Currency throws. Codes other than EUR and UKL are returned unchanged as their
			// own symbol.
			switch (Currency.ToUpper())
			{
				case "EUR" :
					return "€";
				case "UKL" :		
					return "₤"; 
			}
			return	Currency;
		}

		/// <summary>
		/// The first character after each space, or at the start, keeps its case, and all other
		/// characters are lowercased. Spaces are copied as they are. For example, "JOHN SMITH"
		/// becomes "John Smith" and "mcDONALD" becomes "mcdonald".
		/// </summary>
		public static string ConvertName(string name)
		{
			string temp = string.Empty;
			char[] name2 = name.ToCharArray();
			
			bool bFirst = true;

			for (int i = 0; i < name2.Length; i++)
			{
				if (name2[i] == ' ')
				{
					bFirst = true;
				}
				else
				{
					if (!bFirst)
					{
						name2[i] = ((name2[i].ToString()).ToLower()).ToCharArray()[0];

					}
					bFirst = false;
				}
				temp = temp + name2[i];
			}
			return temp;
		}

		/// <summary>
		/// The match is exact and case-sensitive. The method returns true when contents equals none
		/// of validValues, so an empty array always gives true.
		/// </summary>
		public static bool InvalidInput(string contents, string[] validValues)
		{
			for (int n = 0; n < validValues.Length; n++)
			{
				if (contents == validValues[n])
				{
					return false;
				}
			}
			return true;	
		}

		public static bool IsValidYOrN(string contents)
		{
			if( contents == null ) return false;
			if (contents.ToUpper() == "Y" || contents.ToUpper() == "N") return true;
			else return false;
		}

		/// <summary>
		/// A valid value keeps its original case, so "y" stays "y". Null or any other value becomes
		/// "N".
		/// </summary>
		public static string MakeValidYOrN(string contents)
		{
			if(!IsValidYOrN(contents))
				return "N";
			return contents;
		}

		static string appPath = null;
		public static string AppPath
		{
			get
			{
				if (appPath == null)
				{
					// CodeBase gives a path-like location of this library's assembly, and only its
					// directory part is kept.
					appPath = System.IO.Path.GetDirectoryName(System.Type.GetType("VelreNexUtilities.CommonFunctions").Assembly.GetName().CodeBase);
                    
                    // If running the app in WM emulator then need to remove "file:" from start
                    if (appPath.Substring(0, 4) == "file")
                    {
                        // Substring(5) drops "file" and the character after it, then TrimStart
                        // removes leading backslashes. The check above throws if the directory is
                        // shorter than 4 characters.
                        appPath = appPath.Substring(5).TrimStart('\\');
                    }

				}
				return appPath;
			}
		}

		static string userSettingsPath = null;
		public static string UserAppSettingsPath
		{
			get
			{
				if(userSettingsPath == null)
				{
					// Company, product and version are read from the executing assembly. Indexing
					// with [0] throws if either attribute is absent. ToString(2) gives
					// "major.minor", for example "1.4".
					Assembly entryAssembly = Assembly.GetExecutingAssembly();
					string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
					AssemblyCompanyAttribute companyAttr = (AssemblyCompanyAttribute)entryAssembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false)[0];
					AssemblyProductAttribute productAttr = (AssemblyProductAttribute)entryAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0];
					string verText = entryAssembly.GetName().Version.ToString(2);
					userSettingsPath = string.Format("{0}\\{1}\\{2}\\{3}", appData, companyAttr.Company, productAttr.Product, verText);
				}
				return userSettingsPath;
			}
		}

        public static string GetOpSys()
		{
			// PlatformID.ToString() gives names such as "WinCE", so a result like "WinCE 5" makes
			// IsRunningOnDevice return true.
			string opSys =  Environment.OSVersion.Platform.ToString() + " " + Environment.OSVersion.Version.Major;
 		    return opSys;
           
		}

		public static bool IsRunningOnDevice()
		{
			return (GetOpSys().StartsWith("WinCE"));
		}

        public static byte[] StringToByte(string sText)
        {
            byte[] byteResult;
            // ASCIIEncoding turns each character outside 0–127 into '?'. The overload below lets
            // the caller choose the encoding.
            System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();

            byteResult = enc.GetBytes(sText);
            return byteResult;
        }

        public static byte[] StringToByte(string sText, System.Text.Encoding encoding)
        {
            byte[] byteResult = encoding.GetBytes(sText);
            return byteResult;
        }    
	}
}
