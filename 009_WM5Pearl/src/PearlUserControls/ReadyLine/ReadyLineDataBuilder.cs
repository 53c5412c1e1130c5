/*
 * An abstract class with only a public constructor and no other members.
 */
namespace WM5Pearl.PearlUserControls.ReadyLine
{
	using WM5Pearl.Classes;
    using WM5PearlClassLibrary;
	using WM5Pearl.PearlUserControls;
	using VelreNexMessageLibrary;
	using WM5PearlClassLibrary.Logging;

	public abstract class ReadyLineDataBuilder
	{
        public ReadyLineDataBuilder()
        { }
    }
}
