// Stand-in for the engine's WWW and WWWForm: real requests through System.Net.Http, which follows the
// standard http_proxy setting.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task request;
		string body = "";
		public string error { get; private set; }

		public WWW(string url)
		{
			request = Send(() => client.GetAsync(url));
		}

		public WWW(string url, WWWForm form)
		{
			request = Send(() => client.PostAsync(url, new FormUrlEncodedContent(form.fields)));
		}

		async Task Send(Func<Task<HttpResponseMessage>> send)
		{
			try
			{
				HttpResponseMessage response = await send();
				body = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode)
					error = (int) response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				body = "";
				error = e.Message;
			}
		}

		public string text { get { Wait(); return body; } }

		// A coroutine that yields the request waits here until it is done.
		internal void Wait()
		{
			request.Wait();
		}
	}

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
}
