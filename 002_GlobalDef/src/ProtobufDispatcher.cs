using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Hands each game-server reply to the callback registered for its message id. A frame on the wire
/// is the message id as a 4-byte big-endian int followed by the protobuf body.
/// </summary>
public class ProtobufDispatcher {
	public static readonly ProtoModelSerializer Model = new ProtoModelSerializer();

	private static ProtobufDispatcher instance;
	private readonly Dictionary<int, Func<Stream, int>> callbacks = new Dictionary<int, Func<Stream, int>>();

	public static ProtobufDispatcher getInstance() {
		if (instance == null) {
			instance = new ProtobufDispatcher();
		}
		return instance;
	}

	public void RegisterMessageCallback<T>(Func<T, int> callback, int id) {
		callbacks[id] = body => callback((T)Model.Deserialize(body, null, typeof(T)));
	}

	/// <summary>Deserializes body as the type registered for id and calls its callback; -1 when none is registered.</summary>
	public int Dispatch(int id, Stream body) {
		Func<Stream, int> callback;
		if (!callbacks.TryGetValue(id, out callback)) {
			UnityEngine.Debug.LogWarning("ProtobufDispatcher: no callback for message " + id);
			return -1;
		}
		return callback(body);
	}

	public int Dispatch(int id, byte[] body) {
		return Dispatch(id, new MemoryStream(body ?? new byte[0], false));
	}

	/// <summary>Dispatches a whole frame: the id, then the body.</summary>
	public int Dispatch(byte[] frame) {
		int id = (frame[0] << 24) | (frame[1] << 16) | (frame[2] << 8) | frame[3];
		return Dispatch(id, new MemoryStream(frame, 4, frame.Length - 4, false));
	}

	/// <summary>Builds a frame from an id and a message.</summary>
	public static byte[] Pack(int id, object message) {
		MemoryStream stream = new MemoryStream();
		stream.Write(new byte[] { (byte)(id >> 24), (byte)(id >> 16), (byte)(id >> 8), (byte)id }, 0, 4);
		Model.Serialize(stream, message);
		return stream.ToArray();
	}
}
