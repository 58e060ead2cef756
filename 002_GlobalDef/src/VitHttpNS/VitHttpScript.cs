using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using LitJson;
using ProtoBuf;
using UnityEngine;

namespace VitHttpNS {
	/// <summary>
	/// Sends the game's HTTP requests on System.Net.Http tasks and hands each answer to its callback on the
	/// main thread, in Update. Game-server replies are protobuf frames for ProtobufDispatcher; the login
	/// server and httpGet answer JSON.
	/// </summary>
	public class VitHttpScript : MonoBehaviour {
		private static readonly HttpClient client = new HttpClient();
		private readonly ConcurrentQueue<Action> finished = new ConcurrentQueue<Action>();

		public static VitHttpScript GetInstance() {
			return MonoInstancePool.getInstance<VitHttpScript>();
		}

		/// <summary>Posts msg to the game server as a frame with the request id; the reply frame carries its own id.</summary>
		public void request(string url, IExtensible msg, int id, bool showTip = false) {
			byte[] frame = ProtobufDispatcher.Pack(id, msg);
			send(url, new ByteArrayContent(frame), reply => ProtobufDispatcher.getInstance().Dispatch(reply), null);
		}

		/// <summary>Posts a form to the login server and hands the JSON answer to callback.</summary>
		public void request(string url, Dictionary<string, string> form, Action<JSONNode> callback, Action<string> failCallback, bool showTips = false) {
			send(url, new FormUrlEncodedContent(form), reply => callback(JSON.Parse(Encoding.UTF8.GetString(reply))), failCallback);
		}

		public void httpGet(string url, Action<JSONNode> callback, bool showTips) {
			send(url, null, reply => callback(JSON.Parse(Encoding.UTF8.GetString(reply))), null);
		}

		private void send(string url, HttpContent content, Action<byte[]> done, Action<string> failCallback) {
			Task.Run(async () => {
				string error;
				try {
					HttpResponseMessage response = content == null ? await client.GetAsync(url) : await client.PostAsync(url, content);
					byte[] reply = await response.Content.ReadAsByteArrayAsync();
					if (response.IsSuccessStatusCode) {
						finished.Enqueue(() => done(reply));
						return;
					}
					error = "HTTP " + (int)response.StatusCode + " " + Encoding.UTF8.GetString(reply);
				} catch (Exception e) {
					error = e.Message;
				}
				finished.Enqueue(() => {
					if (failCallback != null) {
						failCallback(error);
					} else {
						Debug.LogWarning("VitHttpScript: " + url + " failed: " + error);
					}
				});
			});
		}

		private void Update() {
			Action callback;
			while (finished.TryDequeue(out callback)) {
				callback();
			}
		}
	}
}
