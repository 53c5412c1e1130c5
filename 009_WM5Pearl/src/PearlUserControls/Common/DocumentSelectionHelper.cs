namespace WM5Pearl.PearlUserControls.Common
{
	using System.Windows.Forms;
	using WM5Pearl.Forms;
    using WM5PearlClassLibrary;
	using WM5Pearl.Classes;

	/// <summary>
	/// Text for the lettered rows of the document selection screens.
	/// </summary>
	public abstract class DocumentSelectionHelper
	{
		
		
        public DocumentSelectionHelper()
        {}

        /// <summary>
        /// Index 0 gives "A", 1 gives "B" and so on.
        /// </summary>
        public static string LetterFromIndex(int index)
        {
            return ((char)('A' + index)).ToString();
        }

        /// <summary>
        /// Numbers that begin with zero are shown with an N in front.
        /// </summary>
        public static string FormatDocumentNumber(string documentNumber)
        {
            return documentNumber.StartsWith("0") ? "N" + documentNumber : documentNumber;
        }

        /// <summary>
        /// "SMITH,JOHN" gives "SMITH, JOHN"; a name without a comma is left as it is.
        /// </summary>
        public static string SplitName(string name)
        {
            string[] names = name.Split(',');
            return names.Length > 1 ? names[0] + ", " + names[1] : name;
        }
        }
}
