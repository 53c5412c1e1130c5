/*
 * Maps named keys to character codes. Alert and Cut share 24, and BreakOut and Space share 32, so
 * converting either code back may give either name.
 */
namespace WM5Pearl.PearlUserControls
{
    public enum SpecialKeys
    {
        BreakOut = 0x20,
        Home = 0x23,
        WarmReboot = 0x75,
        ColdReboot = 0x76,
        DisplayOfflineError = 0x10,
        Enter = 0x0d,
        BackSpace = 0x08,
        Back = 0x79,
        Clr = 0x1B,
        Alert = 0x18,
        Space = ' ',
        Cut = 24,
        Copy = 3,
        Paste = 22
    }
}
