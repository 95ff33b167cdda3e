// Stand-in for the game's own backend: keeps the devices registered for push notifications and tells the time left
// in the weekly challenge (the current week ends on Monday 00:00 UTC) with the week's start as its timestamp.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servers
{
	public class GameBackendServer : StandInServer
	{
		public class Device
		{
			public string deviceId;
			public string language;
		}

		private readonly List<Device> devices = new List<Device>();

		public GameBackendServer(string prefix) : base(prefix)
		{
		}

		public List<Device> registeredDevices
		{
			get { lock (devices) return new List<Device>(devices); }
		}

		public static long MillisecondsToEndOfWeek(DateTimeOffset now)
		{
			DateTime utc = now.UtcDateTime;
			int daysToMonday = ((int)DayOfWeek.Monday - (int)utc.DayOfWeek + 7) % 7;
			DateTime endOfWeek = utc.Date.AddDays(daysToMonday == 0 ? 7 : daysToMonday);
			return (long)(endOfWeek - utc).TotalMilliseconds;
		}

		protected override string Answer(string path, string method, NameValueCollection form)
		{
			switch (path)
			{
				case "pushnotifications/device/google":
					if (form["json"] == null)
					{
						return null;
					}
					JObject details = JObject.Parse(form["json"]);
					lock (devices)
					{
						devices.Add(new Device { deviceId = (string)details["deviceId"], language = (string)details["language"] });
					}
					return form["json"];
				case "weeklychallenge/getremainingtime":
					DateTimeOffset now = DateTimeOffset.UtcNow;
					DateTime weekStart = now.UtcDateTime.Date.AddDays(-(((int)now.UtcDateTime.DayOfWeek + 6) % 7));
					return JsonConvert.SerializeObject(new { milSecondsRemaining = MillisecondsToEndOfWeek(now), timestamp = new DateTimeOffset(weekStart, TimeSpan.Zero).ToUnixTimeMilliseconds().ToString() });
				default:
					return null;
			}
		}
	}
}
