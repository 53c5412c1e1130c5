/*
 * Keeps a duplicate-free list of function code strings. Each UsersAvailableFunction value is
 * mapped to its code by reading a UserFunctionCodeAttribute through reflection. The code of
 * UsersAvailableFunction.Default is put back on every Clear, so a fresh or cleared collection has
 * a Count of one. Lookups by function compare codes, so functions that share a code, or lack one,
 * cannot be told apart.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

namespace WM5PearlClassLibrary
{
    public class UserFunctionsCollection : IEnumerable<string>
    {
        private List<string> innerList = new List<string>();

        public UserFunctionsCollection()
        {
            this.Clear();
        }

        /// <summary>
        /// Raw codes are added as given, without checking that any function carries them.
        /// </summary>
        public void AddRange(string[] functionCodes)
        {
            foreach (string functionCode in functionCodes)
            {
                this.Add(functionCode);
            }
        }

        public void Add(UsersAvailableFunction userFunction)
        {
            this.Add(GetUserFunctionCode(userFunction));
        }

        public int Count
        {
            get { return this.innerList.Count; }
        }

        public void Clear()
        {
            this.innerList.Clear();
            this.Add(UsersAvailableFunction.Default);
        }

        public bool ContainsAnyOf(params UsersAvailableFunction[] userFunctions)
        {
            foreach (UsersAvailableFunction function in userFunctions)
            {
                if (this.Contains(function))
                {
                    return true;
                }
            }

            return false;
        }
        
        public bool Contains(UsersAvailableFunction userFunction)
        {
            return this.innerList.Contains(GetUserFunctionCode(userFunction));
        }

        public static UsersAvailableFunction GetUsersAvailableFunction(string functionCode)
        {
            UsersAvailableFunction result;
           
            // Fields are searched in reflection order. Since a field without exactly one attribute
            // maps to an empty string, an empty code returns the first such field.
            FieldInfo[] fields = typeof(UsersAvailableFunction).GetFields(BindingFlags.Public | BindingFlags.Static);

            foreach (FieldInfo field in fields)
            {
                result = (UsersAvailableFunction)field.GetValue(null);
                if (GetUserFunctionCode(result) == functionCode)
                {
                    return result;
                }
            }
            
            throw new Exception("function code not supported");
        }

        public static string GetUserFunctionCode(UsersAvailableFunction userFunction)
        {
            UserFunctionCodeAttribute[] attributes =
                typeof(UsersAvailableFunction).
                GetField(userFunction.ToString()).
                GetCustomAttributes(typeof(UserFunctionCodeAttribute), false) as UserFunctionCodeAttribute[];
            
            // No attribute, or more than one, yields an empty string rather than an error.
            if ((attributes != null) && (attributes.Length == 1))
            {
                return attributes[0].Code;
            }
            
            return string.Empty;
        }

        private void Add(string functionCode)
        {
            if (!this.innerList.Contains(functionCode))
            {
                this.innerList.Add(functionCode);
            }
        }


        #region IEnumerable<string> Members

        public IEnumerator<string> GetEnumerator()
        {
            return this.innerList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.innerList.GetEnumerator();
        }

        #endregion

        public static implicit operator List<string>(UserFunctionsCollection userFunctionsCollection)
        {
            // Returns the inner list itself, so changes made to it skip the duplicate check and
            // can remove the Default code.
            return userFunctionsCollection.innerList;
        }
    }
}
