// Shared plumbing of the server stand-ins: an HttpListener on 127.0.0.1 that answers one request at a time under the accounts' lock.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Servers
{
	public abstract class HttpStandIn
	{
		protected readonly Accounts accounts;
		HttpListener listener;

		protected HttpStandIn(Accounts accounts)
		{
			this.accounts = accounts;
		}

		// Listens on 127.0.0.1 at the port of baseUrl (e.g. "http://127.0.0.1:36500").
		public void Start(string baseUrl)
		{
			Stop();
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + new Uri(baseUrl).Port + "/");
			listener.Start();
			HttpListener l = listener;
			Task.Run(() => Loop(l));
		}

		public void Stop()
		{
			if (listener != null) {
				listener.Close();
				listener = null;
			}
		}

		async Task Loop(HttpListener l)
		{
			while (l.IsListening) {
				HttpListenerContext context;
				try {
					context = await l.GetContextAsync();
				} catch (Exception) {
					return;
				}
				HttpListenerResponse response = context.Response;
				try {
					MemoryStream body = new MemoryStream();
					context.Request.InputStream.CopyTo(body);
					int status = 200;
					string contentType;
					byte[] answer;
					lock (accounts) {
						answer = Answer(context.Request, body.ToArray(), ref status, out contentType);
					}
					Console.WriteLine(GetType().Name + ": " + context.Request.Url.AbsolutePath + " answered " + status);
					response.StatusCode = status;
					response.ContentType = contentType;
					response.ContentLength64 = answer.Length;
					response.OutputStream.Write(answer, 0, answer.Length);
				} catch (Exception e) {
					Console.Error.WriteLine(GetType().Name + ": " + e);
					response.StatusCode = 500;
				}
				try { response.Close(); } catch (Exception) { }
			}
		}

		protected abstract byte[] Answer(HttpListenerRequest request, byte[] body, ref int status, out string contentType);
	}
}
