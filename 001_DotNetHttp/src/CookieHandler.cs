/*
 * Keeps a name-to-value cookie store filled from Set-Cookie header text and renders it back as one
 * request cookie string. A later value for a name replaces the earlier one.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace DotNetHttp
{
	public class CookieHandler
	{
		readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

		public bool HasCookies
		{
			get { return cookies.Count > 0; }
		}

		public List<string> CookieNames
		{
			get { return new List<string>(cookies.Keys); }
		}

		public string CookieValue(string name)
		{
			return cookies[name];
		}

		public string Cookies
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				// Each pair ends with a semicolon and no space, e.g. "a=1;b=2;".
				foreach (string key in cookies.Keys)
				{
					builder.Append(key);
					builder.Append("=");
					builder.Append(cookies[key]);
					builder.Append(";");
				}
				return builder.ToString();
			}
		}

		public void ProcessCookie(string cookie)
		{
			if (cookie == null)
				return;
			foreach (string cookiePiece in cookie.Split(new char[] { ',' }))
			{
				ProcessCookiePiece(cookiePiece);
			}
		}

		void ProcessCookiePiece(string piece)
		{
			// Takes the first name=value pair in the piece. For example, " a=1; path=/; b=2"
			// stores a=1, then recursion skips path and stores b=2, with the surrounding spaces
			// trimmed.
			Match match = Regex.Match(piece, @"([^;=]+)=([^;]+);?");
			if (match.Success)
			{
				string key = match.Groups[1].Value.Trim();
				string value = match.Groups[2].Value.Trim();
				if (!IsCookieAttribute(key))
				{
					if (!cookies.ContainsKey(key))
					{
						cookies.Add(key, value);
					}
					else
					{
						cookies[key] = value;
					}
				}
				// Recursion ends once the match reaches the end of the piece, or when no further
				// pair matches, in which case the rest of the piece is dropped.
				if (match.Value.Length < piece.Length)
					ProcessCookiePiece(piece.Substring(match.Value.Length));
			}
		}

		static bool IsCookieAttribute(string key)
		{
			return key.ToUpper().Equals("PATH");
		}
	}
}
