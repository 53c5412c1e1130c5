using System.Windows.Forms;

namespace WM5Pearl.Classes
{
    /// <summary>
    /// Line items that appears in the Charge block's LineItemPanel.
    /// </summary>
    public class ChargeLineItem
    {
        #region Properties
        /// <summary>
        /// Horizontal alignment for the label
        /// </summary>
        public HorizontalAlignment Alignment
        {
            get { return alignment; }
            set { alignment = value; }
        }

        /// <summary>
        /// The type of the Item.
        /// </summary>
        public ItemTypeEnum ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }

        /// <summary>
        /// Whether the Item will be initially visible (or disiplayed).
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }
        
        /// <summary>
        /// The displayed value of the LineItem.
        /// </summary>
        public object ItemValue
        {
            get { return itemValue; }
            set { itemValue = value; }
        }

        /// <summary>
        /// The valid values that can be set to the ItemValue if any.
        /// </summary>
        public string[] ValidValues
        {
            get { return validValues; }
            set { validValues = value; }
        }
        #endregion

        /// <summary>
        /// Item types which will determine the Control in which the Item will be 
        /// displayed.
        /// </summary>
        public enum ItemTypeEnum
        {
            LetterLabel,    // 0
            TextLabel,      // 1
            Image,          // 2
            Amount,         // 3
            InputBox,       // 4
            YesNoInput,     // 5
        }

        private ItemTypeEnum itemType;
        private bool isVisible;
        private object itemValue;
        private string[] validValues;
        private HorizontalAlignment alignment;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChargeLineItem()
        {
        }

        /// <summary>
        /// Full constructor.
        /// </summary>
        public ChargeLineItem(ItemTypeEnum itemType, bool isVisible, object itemValue, HorizontalAlignment align, string[] validValues)
        {
            // The item type is set both through the property and the field; both write the same
            // backing field.
            ItemType = itemType;
            this.isVisible = isVisible;
            this.itemType = itemType;
            this.itemValue = itemValue;
            this.validValues = validValues;
            this.alignment = align;
        }

        /// <summary>
        /// The flag is ignored and every field keeps its default, so the item is invisible with a
        /// LetterLabel type.
        /// </summary>
        public ChargeLineItem(bool isUsed)
        {
        }
    }
}
