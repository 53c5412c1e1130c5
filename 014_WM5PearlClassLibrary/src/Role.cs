namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Class to hold a user role
    /// </summary>
    public class Role
    {
        private string menuCode;
        private string code;
        private string name;

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Menu Code
        /// </summary>
        public string MenuCode
        {
            get { return menuCode; }
            set { menuCode = value; }
        }

        /// <summary>
        /// Parameter names shadow the property names, so fields are set directly.
        /// </summary>
        public Role(string MenuCode, string Code, string Name)
        {
            menuCode = MenuCode;
            code = Code;
            name = Name;
        }
    }
}
