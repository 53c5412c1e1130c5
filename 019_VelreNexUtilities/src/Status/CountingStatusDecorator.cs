namespace VelreNexUtilities.Status
{
	/// <summary>
	/// Only the outermost start and end reach the wrapped status. E.g. Start, Start, End, End
	/// forwards one Start and then the final End.
	/// </summary>
	public class CountingStatusDecorator : IStatus
	{
		readonly IStatus decoratee;
		int messageCount = 0;
		int printCount = 0;

		public CountingStatusDecorator(IStatus decoratee)
		{
			this.decoratee = decoratee;
		}

        /// <summary>
        /// Only records the first start (with corresponding call to MessageEnd)
        /// </summary>
        public void MessageStart()
        {
            messageCount++;

            if (messageCount == 1)
            {
                decoratee.MessageStart();
            }
        }

        /// <summary>
        /// Rationale: What's the good of counting progress indicators.
        /// </summary>
        public void MessageProgress()
        {
            decoratee.MessageProgress();
        }

        public void MessageEnd()
        {
            messageCount--;

			// An extra End at zero is still forwarded, and the count is clamped back to 0 instead
			// of going negative.
			if (messageCount <= 0)
			{
				decoratee.MessageEnd();
				messageCount = 0;
			}
        }

		public void PrintStart()
		{
			printCount++;
			if (printCount == 1)
			{
				decoratee.PrintStart();
			}
		}

		public void PrintEnd()
		{
			printCount--;
			// Same clamping as MessageEnd.
			if (printCount <= 0)
			{
				decoratee.PrintEnd();
				printCount = 0;
			}
		}
	}
}
