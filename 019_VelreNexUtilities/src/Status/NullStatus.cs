/*
 * IStatus whose every method does nothing. StatusSingleton starts with it, so callers can report
 * status before any real status is set.
 */
namespace VelreNexUtilities.Status
{
    class NullStatus : IStatus
    {
    	public void MessageStart()
        {
        }

    	public void MessageProgress()
        {
        }

        public void MessageEnd()
        {
        }

		public void PrintStart()
		{
		}

		public void PrintEnd()
		{
		}
	}
}
