// Stand-in for the login server: JSON over HTTP at OFFLINE_LOGIN_HOST; guest, email and platform accounts with their tokens.
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Web;

namespace Servers
{
	public class LoginServer : HttpStandIn
	{
		public LoginServer(Accounts accounts) : base(accounts) { }

		public void Start() { Start(HttpMsgHandler.OFFLINE_LOGIN_HOST); }

		// Failures answer a 4xx status: the game's callbacks read "account" unconditionally, so only the fail path fits them.
		protected override byte[] Answer(HttpListenerRequest request, byte[] body, ref int status, out string contentType)
		{
			contentType = "application/json";
			NameValueCollection form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
			form.Add(request.QueryString);
			string email = form["email"], password = form["password"];
			Account account;
			switch (request.Url.AbsolutePath) {
				case "/api/user/guest":
					string device = form["deviceid"] ?? "";
					account = accounts.Find(a => a.guestDevice == device && a.email == null) ?? accounts.Create();
					account.guestDevice = device;
					return Reply(account);

				case "/api/user/mail":
					return Json("{\"result\":" + (EmailFree(email) ? "true" : "false") + "}");

				case "/api/user/register":
					if (string.IsNullOrEmpty(email) || !EmailFree(email)) {
						return Fail(ref status, 409, "email used");
					}
					account = accounts.Create();
					account.email = email;
					account.password = password ?? "";
					return Reply(account);

				case "/api/user/check":
					account = accounts.Find(a => a.email != null && a.email == email);
					if (account == null || account.password != (password ?? "")) {
						return Fail(ref status, 403, "wrong email or password");
					}
					return Reply(account);

				case "/api/user/login":
					string id = form["platform"] + ":" + form["code"];
					if (string.IsNullOrEmpty(form["code"])) {
						return Fail(ref status, 403, "no code");
					}
					account = accounts.Find(a => a.platformId == id) ?? accounts.Create();
					account.platformId = id;
					return Reply(account);
			}
			return Fail(ref status, 404, "unknown route");
		}

		bool EmailFree(string email)
		{
			return accounts.Find(a => a.email != null && a.email == email) == null;
		}

		byte[] Reply(Account account)
		{
			accounts.NewToken(account);
			return Json("{\"result\":true,\"account\":{\"uid\":" + account.uid + ",\"token\":\"" + account.token + "\"}}");
		}

		static byte[] Fail(ref int status, int code, string error)
		{
			status = code;
			return Json("{\"result\":false,\"error\":\"" + error + "\"}");
		}

		static byte[] Json(string text) { return Encoding.UTF8.GetBytes(text); }
	}
}
