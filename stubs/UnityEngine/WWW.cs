// Stand-in for the Unity engine: web requests (file:// reads the file; http(s) makes a real request).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		volatile bool done;
		string m_error;
		byte[] m_bytes = new byte[0];

		public WWW(string url) : this(url, (byte[])null, null) { }

		// Form fields go as a POST.
		public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers) { }

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				ReadFile(url.Substring("file://".Length));
				return;
			}
			if (url == null || !(url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
			{
				Fail("Unsupported URL");
				return;
			}
			Task.Run(() => Request(url, postData, headers));
		}

		void ReadFile(string path)
		{
			try
			{
				path = Uri.UnescapeDataString(path);
				// file:///C:/x on Windows-style paths.
				if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
				m_bytes = File.ReadAllBytes(path);
			}
			catch (Exception ex)
			{
				m_error = "Couldn't open file " + path + ": " + ex.Message;
			}
			done = true;
		}

		void Fail(string error)
		{
			m_error = error;
			done = true;
		}

		async Task Request(string url, byte[] postData, Dictionary<string, string> requestHeaders)
		{
			try
			{
				HttpRequestMessage msg = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
				string contentType = "application/x-www-form-urlencoded";
				if (requestHeaders != null)
				{
					foreach (KeyValuePair<string, string> kv in requestHeaders)
					{
						if (string.Equals(kv.Key, "Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = kv.Value;
						else msg.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
					}
				}
				if (postData != null)
				{
					ByteArrayContent content = new ByteArrayContent(postData);
					content.Headers.TryAddWithoutValidation("Content-Type", contentType);
					msg.Content = content;
				}
				using (HttpResponseMessage response = await client.SendAsync(msg).ConfigureAwait(false))
				{
					byte[] body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					m_bytes = body;
					if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception ex)
			{
				m_error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
			}
			done = true;
		}
		public bool isDone { get { return done; } }

		// Null when the request worked.
		public string error { get { return done ? m_error : null; } }

		public string text
		{
			get
			{
				if (!done) return string.Empty;
				int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
			}
		}

		// The texture takes the image's size (no pixels are kept).
		public void LoadImageIntoTexture(Texture2D tex)
		{
			if (tex == null || !done) return;
			int w, h;
			if (ImageSize.TryRead(m_bytes, out w, out h)) tex.Resize(w, h);
			else tex.Resize(8, 8);
		}

		/// <summary>
		/// Nothing is cancelled here, so a request already started runs to its end. Unity's Dispose
		/// aborts the download.
		/// </summary>
		public void Dispose() { }
	}

	// Fields for a POST, sent url-encoded.
	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public WWWForm() { }

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture)); }

		public Dictionary<string, string> headers
		{
			get
			{
				Dictionary<string, string> h = new Dictionary<string, string>();
				h["Content-Type"] = "application/x-www-form-urlencoded";
				return h;
			}
		}

		public byte[] data
		{
			get
			{
				StringBuilder b = new StringBuilder();
				foreach (KeyValuePair<string, string> kv in fields)
				{
					if (b.Length > 0) b.Append('&');
					b.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value));
				}
				return Encoding.UTF8.GetBytes(b.ToString());
			}
		}
	}
}
