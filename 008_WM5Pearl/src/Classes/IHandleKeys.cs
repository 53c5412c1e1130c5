/*
 * Contracts for applying a style to a Form and for handling key press events.
 */
using System.Windows.Forms;

namespace WM5Pearl.Classes
{
    public interface IFormStyler
    {
        void Apply(Form form);
    }

    public interface IHandleKeys
    {
        void HandleKeys(KeyPressEventArgs e);
    }
}
