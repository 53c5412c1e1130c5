/*
 * Menu option that offers vehicle exchange reasons as a lettered list and records the chosen one
 * in DataCache.LastSelectedVehicleExchange. The constructor builds the reason list from
 * VehicleExchange.AvailableReasons. LoadOptionList turns that list into one option per reason, and
 * HandleOptionSelection stores the selected option's VehicleExchange.
 */
using System.Collections.Generic;

namespace WM5Pearl.Classes
{
    class ExchangeTypeOption:MenuOption
    {
        List<WM5PearlClassLibrary.VehicleExchange> ExchangeTypeList;
        public ExchangeTypeOption()
        {
            BuildList();
            listType = MenuOption.ListType.Normal;
            // Clears any earlier selection, so the cache stays null until HandleOptionSelection
            // runs; each option created in LoadOptionList also resets it.
            WM5PearlClassLibrary.DataCache.LastSelectedVehicleExchange = null;
        }
      
      
        /// <summary>
        /// Builds the list of reasons
        /// </summary>
        private void BuildList()
        {
            WM5PearlClassLibrary.VehicleExchange ve = new WM5PearlClassLibrary.VehicleExchange();
            ExchangeTypeList = new List<WM5PearlClassLibrary.VehicleExchange>();
            // 65 is the character code of 'A', so reasons are read by the keys "A", "B", "C" and
            // so on, one per entry: three reasons yield the codes A, B and C.
            int iCounter = 65;
            for (int i = 0; i < ve.AvailableReasons.Count; i++)
            {
                char charCode = (char)iCounter;
                string exchangeDesc = (ve.AvailableReasons[charCode.ToString()]).ToString();
                ExchangeTypeList.Add(new WM5PearlClassLibrary.VehicleExchange(charCode.ToString(),exchangeDesc));
                iCounter++;
            }
        }
        /// <summary>
        ///  Loads the list of exchange reason 
        /// </summary>
        /// <param name="headerLineContent">Display headerline content</param>
        /// <returns>list of reasons</returns>
        internal override List<MenuOption> LoadOptionList(string headerLineContent)
        {

            List<MenuOption> returnOptions = new List<MenuOption>();
            for (int i = 0; i < ExchangeTypeList.Count; i++)
            {
                // Each option is a new ExchangeTypeOption whose constructor rebuilds its own
                // reason list; the reason itself travels in AssociatedObject.
                MenuOption mo1 = new ExchangeTypeOption();
                mo1.Code = "";
                mo1.Name = ExchangeTypeList[i].ExchangeDesc;
                mo1.Letter = ExchangeTypeList[i].ExchangeCode;
                mo1.AssociatedObject = ExchangeTypeList[i];
                returnOptions.Add(mo1);
            }
            return returnOptions;
        }
        /// <summary>
        ///  Handles the selection of reason from the list.
        /// </summary>
        internal override void HandleOptionSelection()
        {
            WM5PearlClassLibrary.DataCache.LastSelectedVehicleExchange = ((WM5PearlClassLibrary.VehicleExchange)AssociatedObject);
        }
    }
}
