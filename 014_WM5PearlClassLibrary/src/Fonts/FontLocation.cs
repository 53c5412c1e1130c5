/*
 * Names a range of indexes, inclusive at both ends, and answers whether an index falls inside it
 * or lies before its start.
 */
namespace WM5PearlClassLibrary.Fonts
{
    public class FontLocation
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private int startIndex;
        public int StartIndex
        {
            get { return startIndex; }
            set { startIndex = value; }
        }

        private int endIndex;
        public int EndIndex
        {
            get { return endIndex; }
            set { endIndex = value; }
        }

        public FontLocation(string name, int startIndex, int endIndex)
        {
            this.name = name;
            this.startIndex = startIndex;
            this.endIndex = endIndex;
        }

        public bool Contains(int index)
        {
            // Example: a range from 3 to 7 contains 3 and 7; After(2) is true and After(3) is
            // false.
            return startIndex <= index && endIndex >= index;
        }

        public bool After(int index)
        {
            return startIndex > index;
        }
    }
}
