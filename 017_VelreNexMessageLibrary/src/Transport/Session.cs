namespace VelreNexMessageLibrary.Transport
{
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Holds the required cookies that WebMethods uses.
    /// </summary>
    public static class Session
    {
        /// <summary>
        /// One static store for the process, with no locking, so simultaneous requests share and
        /// change the same cookies.
        /// </summary>
        private static Dictionary<string, string> cookies = new Dictionary<string, string>();

        /// <summary>
        /// Gives "a=1;b=2;" with a trailing semicolon; the order follows the dictionary and is not
        /// guaranteed.
        /// </summary>
        public static string Cookies
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                foreach (string name in cookies.Keys)
                {
                    sb.Append(name);
                    sb.Append("=");
                    sb.Append(cookies[name]);
                    sb.Append(";");
                }

                return sb.ToString();
            }
        }

        public static bool IsEmpty
        {
            get { return cookies.Keys.Count == 0; }
        }

        public static void Clear()
        {
            cookies.Clear();
        }

        public static void AddCookieIfNeeded(string sessionHeader)
        {
            // Reads only the first Set-Cookie in the header. The name group stops at the first
            // "=", and a cookie without a trailing ";" is not matched.
            Regex regex = new Regex("Set-Cookie: ([^=;]+)=([^;]+);");
            Match m = regex.Match(sessionHeader);

            if (m.Success)
            {
                string name = m.Groups[1].Value;
                string value = m.Groups[2].Value;

                // A new value for a known name replaces the old one, so each cookie name appears
                // only once.
                if (!cookies.ContainsKey(name))
                {
                    cookies.Add(name, value);
                }
                else
                {
                    cookies[name] = value;
                }
            }
        }
    }
}
