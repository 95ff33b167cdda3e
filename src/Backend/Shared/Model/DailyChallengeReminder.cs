/*
 * Carries a single device id; the parameterless constructor leaves deviceId null until it is set.
 */
namespace Backend.Shared.Model
{
    public class DailyChallengeReminder
    {
        public DailyChallengeReminder()
        {
        }

        public DailyChallengeReminder(string deviceId) {
            this.deviceId = deviceId;
        }
        
        public string deviceId { get; set; }
    }
}
