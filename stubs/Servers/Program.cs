// Starts the server stand-ins on this machine until Ctrl+C: the game backend at GAME_BACKEND_URL
// (default http://127.0.0.1:8180/) and the receipt check at GAME_RECEIPT_URL (default http://127.0.0.1:8181/).
using System;
using System.Threading;

namespace Servers
{
	public static class Program
	{
		public static void Main()
		{
			string backendUrl = Setting("GAME_BACKEND_URL", "http://127.0.0.1:8180/");
			string receiptUrl = Setting("GAME_RECEIPT_URL", "http://127.0.0.1:8181/");
			var stop = new ManualResetEventSlim();
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };

			using (var backend = new GameBackendServer(backendUrl))
			using (var receipts = new ReceiptServer(receiptUrl))
			{
				backend.Start();
				receipts.Start();
				Console.WriteLine("Game backend at " + backendUrl + ", receipt check at " + receiptUrl + " (refuses every receipt). Ctrl+C stops.");
				stop.Wait();
			}
		}

		private static string Setting(string name, string defaultValue)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? defaultValue : value;
		}
	}
}
