/*
 * Contract for a type that does its work through a parameterless Tick call on each timer tick.
 */
namespace WM5Pearl.Classes
{
	public interface IHandleTimer
	{
		void Tick();
	}
}
