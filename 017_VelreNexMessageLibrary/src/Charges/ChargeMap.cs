/*
 * Mutable holder of display settings for one charge: a name, display name, display group and
 * subgroup, plus five flags for group total, editable, negative, summary inclusion and ignore.
 * Each property reads and writes its own backing field with no checks, so the strings start null
 * and the flags false.
 */
namespace VelreNexMessageLibrary.Charges
{
	public class ChargeMap
	{
		private string name;
        private string displayname;
		private string displaygroup;
		private string subgroup;

		private bool isgrouptotal;
		private bool iseditable;
		private bool isnegative;
		private bool includeinsummary;
        private bool ignore;

        public string Name { get { return name; } set { name = value; } }
        public string DisplayName { get { return displayname; } set { displayname = value; } }
        public string DisplayGroup { get { return displaygroup; } set { displaygroup = value; } }
        public string SubGroup { get { return subgroup; } set { subgroup = value; } }

        public bool IsGroupTotal { get { return isgrouptotal; } set { isgrouptotal = value; } }
        public bool IsEditable { get { return iseditable; } set { iseditable = value; } }
        public bool IsNegative { get { return isnegative; } set { isnegative = value; } }
        public bool IncludeInSummary { get { return includeinsummary; } set { includeinsummary = value; } }
        public bool Ignore { get { return ignore; } set { ignore = value; } }
    }
}
