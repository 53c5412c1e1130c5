/*
 * Shared holder for the current IStatus, starting as NullStatus. It can be replaced at any time.
 */
namespace VelreNexUtilities.Status
{
    public static class StatusSingleton
    {
		private static IStatus status = new NullStatus();

    	public static IStatus Status
    	{
		    get { return status; }
		    set { status = value; }
    	}
    }
}
