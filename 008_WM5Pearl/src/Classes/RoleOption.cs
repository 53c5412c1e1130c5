/*
 * Builds a role-selection menu. A RoleOption holding a Role array turns each role into a child
 * RoleOption, and selecting a child stores its Role in DataCache.LastSelectedRole.
 */
using System;
using System.Collections.Generic;

namespace WM5Pearl.Classes
{
    using WM5PearlClassLibrary;

    /// <summary>
    /// This is the custom menu option for list of roles
    /// </summary>
    class RoleOption : MenuOption
    {
        private Role[] TheList = null;
        public RoleOption( Role[] theList, Type NextScreen )
            : base()
        {
            TheList = theList;
            this.listType = ListType.Normal;
            this.headerLine = "Role";
            this.nextScreen = NextScreen;
        }

        /// <summary>
        /// Children are built with a null list and a null next screen; each takes its name from the
        /// role, gets an empty code, and keeps the role as its associated object.
        /// </summary>
        internal override List<MenuOption> LoadOptionList( string headerLineContent )
        {
            List<MenuOption> menuOptionList = new List<MenuOption>();
            for ( int i = 0; i < TheList.Length; i++ )
            {
                Role role = TheList[i];
                MenuOption menuOption = new RoleOption( null, null );
                menuOption.Code = string.Empty;
                menuOption.Name = role.Name;
                // Role codes need at least three characters or Substring throws; for a code "ABC"
                // the letter is "C".
                menuOption.Letter = role.Code.Substring( 2, 1 ); // the third letter
                menuOption.AssociatedObject = role;
                menuOptionList.Add( menuOption );
            }
            return menuOptionList;
        }

        internal override void HandleOptionSelection()
        {
            DataCache.LastSelectedRole = ( Role )this.AssociatedObject;
        }
    }
}
