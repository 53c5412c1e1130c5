using System.Collections.Generic;

namespace WM5PearlClassLibrary
{
    public class ReportLineList : SortedList<int, ReportLineBase>
    {
        /// <summary>
        /// Numbers lines automatically from 1, so the order of the calls is the print order.
        /// Calling the inherited Add with a key that is already used throws ArgumentException.
        /// </summary>
        public void Add(ReportLineBase line)
        {
            this.Add(lineNo++, line);
        }

        private int lineNo = 1;
    }
}
