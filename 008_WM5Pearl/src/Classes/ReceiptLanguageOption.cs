/*
 * Builds a receipt-language menu. Listing the options resets the shared DataCache selection to
 * cancelled, and only choosing one of the listed options records that language and clears the
 * cancelled flag.
 */
using System.Collections.Generic;

using WM5PearlClassLibrary;

namespace WM5Pearl.Classes
{
    class ReceiptLanguageOption : MenuOption
    {
        private Language[] LanguageList;

        public ReceiptLanguageOption(Language[] languageList)
        {
            LanguageList = languageList;
            listType = ListType.Normal;
        }

        internal override List<MenuOption> LoadOptionList(string headerLineContent)
        {

            List<MenuOption> tempOptionList = new List<MenuOption>();


            DataCache.ReceiptPrintingCancelled = true;
            DataCache.LastSelectedLanguage = null;


            // Letters run from 'A' upward in list order, so three languages get A, B and C; past
            // 26 entries the codes continue beyond 'Z'.
            int code = (int)'A';
            for (int i = 0; i < LanguageList.Length; i++)
            {
                Language language = (Language)LanguageList[i];
                char letter = (char)code;

                // Each child carries its Language in AssociatedObject, which HandleOptionSelection
                // reads back when that option is chosen.
                MenuOption tempOption = new ReceiptLanguageOption(null);
                tempOption.Code = language.Code;
                tempOption.Name = language.Name;
                tempOption.Letter = letter.ToString();
                tempOption.AssociatedObject = language;
                code++;


                tempOptionList.Add(tempOption);

            }
            return tempOptionList;
        }

        internal override void HandleOptionSelection()
        {
            DataCache.ReceiptPrintingCancelled = false;

            DataCache.LastSelectedLanguage = (Language)AssociatedObject;
        }
    }
}
