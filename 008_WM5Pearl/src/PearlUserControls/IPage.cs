/*
 * Contract for activating a page, with a first-activation flag, an optional pressed key and an
 * optional end-of-transaction flag.
 */
namespace WM5Pearl.PearlUserControls
{
	public interface IPage
	{
		void InvokeActivation(bool treatAsFirstActivation, char? keyPressed);
		void InvokeActivation(bool treatAsFirstActivation, char? keyPressed, bool isEndOfTransaction);
	}
}
