/*
 * Maps keyboard characters to input actions: enter, backspace, go back, clear fields, restart and
 * breakout. Each action has a primary character and an optional secondary one. A shared Default
 * instance is filled in by the static constructor, and each Is method tests one key against both
 * characters of its action.
 */
namespace WM5PearlClassLibrary
{
    public class KeyMappings
    {
        /// <summary>
        /// One shared mutable instance, so a change made through Default is seen by every caller.
        /// </summary>
        private static KeyMappings DefaultMappings;
        static KeyMappings()
        {
            // Only primary characters are set, so every secondary in Default is null and never
            // matches.
            DefaultMappings = new KeyMappings();
            DefaultMappings.EnterChar = '\r';
            DefaultMappings.BackspaceChar = '\b';
            DefaultMappings.GoBackChar = '%';
            // Clear fields is bound to the control character 0x1B.
            DefaultMappings.ClearFieldsChar = (char) 0x1B;
            DefaultMappings.RestartChar = '\'';
            DefaultMappings.BreakoutChar = ' ';
        }

        public static KeyMappings Default
        {
            get { return DefaultMappings; }
        }

        /// <summary>
        /// These three primaries are plain chars. An instance made with the implicit constructor
        /// therefore holds '\0' in them, and IsEnterChar('\0') returns true until they are set.
        /// </summary>
        private char enterChar;
        private char backspaceChar;
        private char goBackChar; 
        /// <summary>
        /// Nullable characters: a null value leaves that action without that key.
        /// </summary>
        private char? clearFieldsChar;
        private char? restartChar;
        private char? breakoutChar;
        private char? enterSecondaryChar;
        private char? backspaceSecondaryChar;
        private char? goBackSecondaryChar;
        private char? clearFieldsSecondaryChar;
        private char? restartSecondaryChar;
        private char? breakoutSecondaryChar;



        public char EnterChar
        {
            get { return enterChar; }
            set { enterChar = value; }
        }

        public char BackspaceChar
        {
            get { return backspaceChar; }
            set { backspaceChar = value; }
        }

        public char GoBackChar
        {
            get { return goBackChar; }
            set { goBackChar = value; }
        }

        public char? ClearFieldsChar
        {
            get { return clearFieldsChar; }
            set { clearFieldsChar = value; }
        }

        public char? RestartChar
        {
            get { return restartChar; }
            set { restartChar = value; }
        }

        public char? BreakoutChar
        {
            get { return breakoutChar; }
            set { breakoutChar = value; }
        }

        public char? EnterCharSecondary
        {
            get { return enterSecondaryChar; }
            set { enterSecondaryChar = value; }
        }

        public char? BackspaceCharSecondary
        {
            get { return backspaceSecondaryChar; }
            set { backspaceSecondaryChar = value; }
        }

        public char? GoBackCharSecondary
        {
            get { return goBackSecondaryChar; }
            set { goBackSecondaryChar = value; }
        }

        public char? ClearFieldsCharSecondary
        {
            get { return clearFieldsSecondaryChar; }
            set { clearFieldsSecondaryChar = value; }
        }

        public char? RestartCharSecondary
        {
            get { return restartSecondaryChar; }
            set { restartSecondaryChar = value; }
        }

        public char? BreakoutCharSecondary
        {
            get { return breakoutSecondaryChar; }
            set { breakoutSecondaryChar = value; }
        }

        public bool IsGoBackChar(char key)
        {
            // Comparing a char with a null char? gives false under lifted equality, so an unset
            // secondary never matches. The other Is methods follow the same rule.
            return key == goBackChar || key == goBackSecondaryChar;
        }

        public bool IsClearFieldsChar(char key)
        {
            return key == clearFieldsChar || key == clearFieldsSecondaryChar;
        }

        public bool IsEnterChar(char key)
        {
            return key == enterChar || key == enterSecondaryChar;
        }

        public bool IsRestartChar(char key)
        {
            return key == restartChar || key == restartSecondaryChar;
        }

        public bool IsBackspaceChar(char key)
        {
            return key == backspaceChar || key == backspaceSecondaryChar;
        }

        public bool IsBreakoutChar(char key)
        {
            return key == breakoutChar || key == breakoutSecondaryChar;
        }
    }
}
