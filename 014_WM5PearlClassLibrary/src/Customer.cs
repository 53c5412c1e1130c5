/*
 * Declares an empty public class; no fields, properties or methods exist here.
 */
namespace WM5PearlClassLibrary
{
    public class Customer
    {
    }
}
