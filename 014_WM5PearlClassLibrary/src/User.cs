/*
 * Holds one user's identity, permitted functions, locations and roles, and wraps the
 * user-management calls of the service facade. Instance methods update this object around their
 * facade call, while static methods act on any user given a country code and id. Facade failures
 * are rethrown as UserException, with a message naming the method. Logoff clears the logged-on
 * flag and the session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using WM5PearlClassLibrary.Logon;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.ServiceFacade;
using VelreNexMessageLibrary.Transport;
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
	/// <summary>
	/// main application class to operate a User
	/// </summary>
    // J2EE Equivalent Class User.java
	public class User
	{
	    private readonly UserFunctionsCollection userFunctions = new UserFunctionsCollection();
	    private readonly Locations associatedLocations = new Locations();

	    private string userId;
		private string password;
		private Location defaultLocation;
		private string firstName;
		private string lastName;
		private string currentRoleCode;
        private bool loggedOn;

        /// <summary>
        /// Filled by GetRoles, and replaceable whole through the setter.
        /// </summary>
        private List<Role> assignedRoleList = new List<Role>();
        
        #region  properties and operations
        
        public string CurrentRoleCode
	    {
	        get { return currentRoleCode; }
	    }

	    [Obsolete("Should use CanUseFunction")]
		public List<string> UserFunctions
		{
			get { return userFunctions; }
		}
        
		public Locations AssociatedLocations
		{
			get { return associatedLocations; }
		}
        
		public string UserId
		{
			get { return userId; }
		}
        
		public string Password
		{
			get { return password; }
		}
        
        public bool IsLoggedOn
        {
            get { return loggedOn; }
        }

	    public string FirstName
	    {
	        get { return firstName; }
	    }

	    public string FullName
	    {
	        // Null names concatenate as empty text, so a user with only a first name gets that
	        // name followed by a single space.
	        get { return (firstName + " " + lastName);  }
	    }

		public Location DefaultLocation
		{
			get { return defaultLocation; }
		}
        
		public List<Role> AssignedRoleList
		{
			get { return assignedRoleList; }
			set { assignedRoleList = value; }
		}

	    public string LastName
	    {
	        get { return lastName; }
	    }

	    public bool CanUseAnyOfFunction(params UsersAvailableFunction[] userFunctions)
	    {
            // Returns true when at least one of the given functions is granted.
            return this.userFunctions.ContainsAnyOf(userFunctions);
	    }

        public bool CanUseFunction(UsersAvailableFunction userFunction)
        {
            return userFunctions.Contains(userFunction);
        }

        #endregion

        #region Constructor
		/// <summary>
		/// Leaves the user logged off, with no functions, locations or roles, until other calls
		/// fill them.
		/// </summary>
		public User()
		{
		}
		// this constructor is used here for hardcoding experimentation
		public User(string userId, string password, Location defaultLocation,
			string firstName, string lastName, string[] userFunctions, Locations locations)
            : this(userId, password, defaultLocation, firstName, lastName, userFunctions, locations, "")
		{
		}

        /// <summary>
        /// Marks the user logged on at once. The given functions replace any existing ones, and the
        /// supplied Locations object replaces the empty default.
        /// </summary>
        private User(string userId, string password, Location defaultLocation,
            string firstName, string lastName, string[] userFunctions, Locations locations, string currentRoleCode)
        {
            loggedOn = true;
            this.userId = userId;
            this.password = password;
            this.defaultLocation = defaultLocation;
            this.firstName = firstName;
            this.lastName = lastName;
            this.userFunctions.Clear();
            this.userFunctions.AddRange(userFunctions);
            associatedLocations = locations;
            this.currentRoleCode = currentRoleCode;
        }
		#endregion

		/// <summary>
		/// Because of the Conditional("DEBUG") attribute, calls to this method are compiled in only
		/// when DEBUG is defined.
		/// </summary>
		[Conditional("DEBUG")]
		private void SetTestFunctionAllocations()
		{
		    userFunctions.Add(UsersAvailableFunction.MOD_PAY);
		    userFunctions.Add(UsersAvailableFunction.PrintReceipt);
		}
		public void Logoff()
		{
			loggedOn = false;
			// Session.Clear runs after the flag is lowered.
			Session.Clear();
		}

		public static void AddNewUser(string countryCode, string userName, string roleCode, string firstName, string lastName, string password)
		{
			try 
			{
			    ServiceFacadeSingleton.ServiceFacade.AddUser(new UserId(countryCode, userName), password, firstName, lastName, roleCode);
			}
			catch (Exception e) 
			{
			    throw new UserException("Error in AddNewUser. " + e.Message, e);
			}
		}
        
		public void AuthenticateUser(string countryId, string userName, string userPassword)
		{
			// The id and password are stored before the call, so they keep the new values even if
			// authentication fails. Only the logged-on flag waits for success.
			userId = userName;
			password = userPassword;
			try
			{
			    ServiceFacadeSingleton.ServiceFacade.AuthenticateUser(new UserId(countryId, userName), userPassword);
			    loggedOn = true;
			}
			catch (Exception e)
			{
			    throw new UserException("Error in AuthenticateUser. " + e.Message, e);
			}
		}
        
		public void ChangePassword(string countryId, string userName, string currentPassword, string newPassword)
		{
			try
			{
			    ServiceFacadeSingleton.ServiceFacade.ChangePassword(new UserId(countryId, userName), currentPassword, newPassword);
			    // The stored password changes only after the facade call returns without error.
			    password = newPassword;
			}
			catch (Exception e)
			{
			    throw new UserException("Error in ChangePassword. " + e.Message, e);
			}
		}
        
		public void GetRoles(string countryCode, string id)
		{
			try
			{
                RolesResponse roleresp = ServiceFacadeSingleton.ServiceFacade.GetRoles(new UserId(countryCode, id));
			    // The list is cleared only after the response arrives, so a failed request leaves
			    // the previous roles in place.
			    assignedRoleList.Clear();
				// User id is captured at lookup request
				userId = id;
				// Role slots map by position to letters A to E, and empty slots are skipped
				// without renumbering. With Role2 null, Role3 is still added as "C".
				if (roleresp.Role1 != null)
				{
					assignedRoleList.Add(new Role("A", roleresp.Role1, roleresp.RoleName1));
				}
				if (roleresp.Role2 != null)
				{
					assignedRoleList.Add(new Role("B", roleresp.Role2, roleresp.RoleName2));
				}
				if (roleresp.Role3 != null)
				{
					assignedRoleList.Add(new Role("C", roleresp.Role3, roleresp.RoleName3));
				}
				if (roleresp.Role4 != null)
				{
					assignedRoleList.Add(new Role("D", roleresp.Role4, roleresp.RoleName4));
				}
				if (roleresp.Role5 != null)
				{
					assignedRoleList.Add(new Role("E", roleresp.Role5, roleresp.RoleName5));
				}
			}
			catch(Exception e)
			{
			    throw new UserException("Error in GetRoles. " + e.Message, e);
			}
		}

        public static User LookupUser(string countryCode, string id)
        {
            try
            {
                UserId userId = new UserId(countryCode, id);

                LookupUserResponse response = ServiceFacadeSingleton.ServiceFacade.LookupUser(userId);

                // The looked-up user is created already logged on. It has an empty password, no
                // functions or locations, a default Location, the full id from UserId and the role
                // code from the response.
                return new User(userId.FullId, "", new Location(), response.FirstName, response.LastName, new string[0], new Locations(), response.RoleCode);
            }
            catch(Exception e)
            {
                throw new UserException("Error in LookUpUser. " + e.Message, e);
            }
        }

		public static void ResetPassword(string countryCode, string userId, string newPassword)
		{
			try 
			{
				ServiceFacadeSingleton.ServiceFacade.ResetPassword(new UserId(countryCode, userId), newPassword);
			}
			catch(Exception e)
			{
			    throw new UserException("Error in ResetPassword. " + e.Message, e);
			}
		}
		public static void ChangeRole(string countryCode, string userId, string newRoleCode)
		{
			try
			{
				ServiceFacadeSingleton.ServiceFacade.ChangeRole(new UserId(countryCode, userId), newRoleCode);
			}
			catch(Exception e)
			{
			    throw new UserException("Error in ChangeRole. " + e.Message, e);
			}
		}
		public static void DeleteUser(string countryCode, string userId)
		{
			try
			{
				ServiceFacadeSingleton.ServiceFacade.DeleteUser(new UserId(countryCode, userId));
			}
			catch(Exception e)
			{
			    throw new UserException("Error in DeleteUser. " + e.Message, e);
			}
		}
	}
}
