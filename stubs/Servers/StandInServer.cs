// Stand-in server base: an HttpListener on this machine that hands each request's path (without its outer slashes),
// method and form fields to the server's Answer.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace Servers
{
	public abstract class StandInServer : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();

		// prefix: e.g. http://127.0.0.1:8180/ (ending with a slash).
		protected StandInServer(string prefix)
		{
			listener.Prefixes.Add(prefix);
		}

		public void Start()
		{
			listener.Start();
			Task.Run(Listen);
		}

		public void Dispose()
		{
			listener.Close();
		}

		// The reply's text, or null for 404.
		protected abstract string Answer(string path, string method, NameValueCollection form);

		private async Task Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				Reply(context);
			}
		}

		private void Reply(HttpListenerContext context)
		{
			NameValueCollection form;
			using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			{
				form = HttpUtility.ParseQueryString(reader.ReadToEnd());
			}
			string reply = Answer(context.Request.Url.AbsolutePath.Trim('/'), context.Request.HttpMethod, form);
			if (reply == null)
			{
				context.Response.StatusCode = 404;
				reply = "";
			}
			byte[] body = Encoding.UTF8.GetBytes(reply);
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
