// Stand-in for UnityEngine (the engine is the host, not rebuilt here): WWW and WWWForm make real HTTP requests.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString());
		}
	}

	// GET, or POST form-urlencoded with the form's fields; a coroutine yielding it resumes once isDone.
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();

		readonly Task task;
		byte[] body = new byte[0];
		string errorText;
		Texture2D image;

		public string url { get; private set; }

		public WWW(string url) : this(url, (WWWForm)null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			task = Run(url, form);
		}

		async Task Run(string address, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = form == null
					? await client.GetAsync(address).ConfigureAwait(false)
					: await client.PostAsync(address, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
				using (response)
				{
					body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!response.IsSuccessStatusCode)
					{
						errorText = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e)
			{
				errorText = e.Message;
			}
		}

		public bool isDone { get { return task.IsCompleted; } }
		/// <summary>
		/// Progress is only ever 0 or 1 here, whereas Unity reports partial values.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return isDone ? errorText : null; } }
		public byte[] bytes { get { return isDone ? body : new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }

		/// <summary>
		/// Unlike Unity, which decodes the downloaded image, this stub never reads the body. It
		/// returns a fresh 8×8 texture named after the URL.
		/// </summary>
		public Texture2D texture
		{
			get
			{
				if (ReferenceEquals(image, null))
				{
					image = new Texture2D(8, 8);
					image.name = url;
				}
				return image;
			}
		}

		public void Dispose()
		{
		}
	}
}
