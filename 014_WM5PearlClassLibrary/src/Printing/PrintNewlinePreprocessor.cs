/*
 * Preprocessing step in a decorator chain. It turns the two-character escapes backslash-n and
 * backslash-r in the document's printer string into real newline and carriage-return characters,
 * then passes the result to the next preprocessor.
 */
using System.Text;

namespace WM5PearlClassLibrary.Printing
{
    public class PrintNewlinePreprocessor : PrintPreprocessorDecorator
    {
        public PrintNewlinePreprocessor(IPrintPreprocessor decoratee) : base(decoratee)
        {
        }

        protected override string DoConversionToPrinterString(Document document)
        {
            return PreProcessNewlines(document.PrinterString);
        }

        //Converts \n and \r (two char sequence newline characters) into unicode newline and carraige return
        //chars as wm5 uses.
        private static string PreProcessNewlines(string document)
        {
            
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < document.Length; i++)
            {
                char curr = document[i];
                // Every backslash is dropped. Before n or r it becomes the control character;
                // before anything else, the next character is kept on the following pass. A
                // trailing backslash simply vanishes. Example: backslash, backslash, n yields one
                // newline, since the first backslash is dropped and the second pairs with n.
                if (curr == '\\')
                {
                    if (i != document.Length - 1)
                    {
                        char next = document[i + 1];
                        if (next == 'n')
                        {
                            sb.Append('\n');
                            i++; //skip next
                        }
                        else if (next == 'r')
                        {
                            sb.Append('\r');
                            i++;
                        }
                    }

                }
                else
                {
                    sb.Append(curr);
                }
            }

            return sb.ToString();
        }
    }
}
