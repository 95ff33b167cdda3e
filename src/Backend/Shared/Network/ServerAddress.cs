using System;

namespace Backend.Shared.Network
{
    /// <summary>
    /// Where the game's servers are, from settings (environment variables) pointing at this machine.
    /// </summary>
    public static class ServerAddress
    {
        public static string backend {
            get { return Setting("GAME_BACKEND_URL", "http://127.0.0.1:8180/"); }
        }

        /// <summary>
        /// The address of url's path on the receipt server of the settings; url's own host is never called.
        /// </summary>
        public static string Receipts(string url) {
            Uri receiptServer = new Uri(Setting("GAME_RECEIPT_URL", "http://127.0.0.1:8181/"));
            return new Uri(receiptServer, new Uri(url).AbsolutePath.TrimStart('/')).ToString();
        }

        private static string Setting(string name, string defaultValue) {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
