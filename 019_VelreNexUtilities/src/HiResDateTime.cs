/*
 * Provides a current time with millisecond steps. It records DateTime.Now and the tick count once,
 * then adds the ticks elapsed since then.
 */
using System;
using System.Runtime.InteropServices;

namespace VelreNexUtilities
{
    public class HiResDateTime
    {
        [DllImport("coredll.dll")]
        private static extern int GetTickCount();

        private HiResDateTime()
        {
        }

        public static DateTime Now
        {
            get
            {
                // The result is the captured wall-clock time plus the milliseconds elapsed since
                // the class initialised.
                return referenceDateTime.AddMilliseconds(MillisSinceBoot - referenceMillis);
            }
        }

        private static DateTime referenceDateTime = DateTime.Now;
        /// <summary>
        /// Static initialisers run in textual order, so this tick count is read right after
        /// referenceDateTime is captured.
        /// </summary>
        private static int referenceMillis = MillisSinceBoot;

        private static int MillisSinceBoot
        {
            get
            {
                return GetTickCount();
            }
        }
    }
}
