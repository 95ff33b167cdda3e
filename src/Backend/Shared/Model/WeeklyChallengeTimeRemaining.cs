/*
 * Holder for a weekly challenge time reply: the milliseconds left and a timestamp string, which
 * the timestamp command parses as a number.
 */
namespace Backend.Shared.Model
{
	public class WeeklyChallengeTimeRemaining
	{
		public WeeklyChallengeTimeRemaining()
		{
		}

		public WeeklyChallengeTimeRemaining(long milSecondsRemaining, string timestamp)
		{
			this.milSecondsRemaining = milSecondsRemaining;
			this.timestamp = timestamp;
		}

		public long milSecondsRemaining
		{
			get;
			set;
		}

		public string timestamp
		{
			get;
			set;
		}
	}
}
