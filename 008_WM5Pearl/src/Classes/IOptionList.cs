/*
 * Contract for a type that accepts a MenuOption provider through a write-only property.
 */
namespace WM5Pearl.Classes
{
    public interface IOptionList
    {
        MenuOption OptionProvider { set; }
    }
}
