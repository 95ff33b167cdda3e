// Stand-in for the receipt-check server of the Google Play and Amazon stores: every receipt is "not valid" ("0")
// unless a test sets acceptReceipts; then it answers "<signature>;1" (Google) or "<sku>;1" (Amazon).
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Servers
{
	public class ReceiptServer : StandInServer
	{
		public bool acceptReceipts;
		private readonly List<NameValueCollection> checks = new List<NameValueCollection>();

		public ReceiptServer(string prefix) : base(prefix)
		{
		}

		// The form of each receipt check received.
		public List<NameValueCollection> receiptsChecked
		{
			get { lock (checks) return new List<NameValueCollection>(checks); }
		}

		protected override string Answer(string path, string method, NameValueCollection form)
		{
			string accepted;
			switch (path)
			{
				case "validateReceipt/android/googleplay/validateReceipt":
					accepted = form["signature"] + ";1";
					break;
				case "validateReceipt/android/amazon/validateReceipt":
					accepted = form["sku"] + ";1";
					break;
				default:
					return null;
			}
			lock (checks)
			{
				checks.Add(form);
			}
			return acceptReceipts ? accepted : "0";
		}
	}
}
