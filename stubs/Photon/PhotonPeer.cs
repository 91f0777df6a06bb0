// Replacement of the Photon client library, written for this project (not Exit Games' code).
// Only the members that the game's scripts use. PhotonPeer talks over TCP to the server stand-in
// (stubs/GameServer) in the line format of Wire.cs; what arrives is handed to the listener by Service().
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ExitGames.Client.Photon
{
	public enum ConnectionProtocol { Tcp }

	public enum DebugLevel : byte { OFF = 0 }

	public enum StatusCode { Connect = 1024, Disconnect = 1025 }

	public interface IPhotonPeerListener
	{
		void DebugReturn(DebugLevel level, string message);
		void OnOperationResponse(OperationResponse operationResponse);
		void OnStatusChanged(StatusCode statusCode);
		void OnEvent(EventData eventData);
	}

	public class EventData
	{
		public byte Code;
		public Dictionary<byte, object> Parameters;
	}

	public class OperationResponse
	{
		public byte OperationCode;
		public string DebugMessage;
		public Dictionary<byte, object> Parameters;
	}

	public class PhotonPeer
	{
		readonly IPhotonPeerListener listener;
		readonly ConcurrentQueue<Action> arrived = new ConcurrentQueue<Action>();
		readonly object serviceLock = new object();
		readonly object gate = new object();
		Connection current;

		public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
		{
			this.listener = listener;
		}

		// "host:port". Starts connecting in the background; false when the address can't be used
		// or a connection is already there or under way.
		public bool Connect(string serverAddress, string applicationName)
		{
			int colon = serverAddress == null ? -1 : serverAddress.LastIndexOf(':');
			int port;
			if (colon <= 0 || !int.TryParse(serverAddress.Substring(colon + 1), out port) || port <= 0 || port > 65535)
				return false;
			string host = serverAddress.Substring(0, colon);
			Connection c;
			lock (gate)
			{
				if (current != null) return false;
				current = c = new Connection(this);
			}
			Thread t = new Thread(() => c.Run(host, port));
			t.IsBackground = true;
			t.Start();
			return true;
		}

		// Hands everything that arrived since the last call to the listener, in order, on the calling thread.
		public void Service()
		{
			lock (serviceLock)
			{
				Action a;
				while (arrived.TryDequeue(out a)) a();
			}
		}

		// Sends what waits to be sent and hands nothing to the listener, so another thread may call it. OpCustom
		// writes each operation at once, so nothing waits: false, as there is nothing more to send.
		public bool SendOutgoingCommands()
		{
			return false;
		}

		public bool OpCustom(byte customOpCode, Dictionary<byte, object> customOpParameters, bool sendReliable, byte channelId = 0)
		{
			Connection c;
			lock (gate) c = current;
			WireMessage m = new WireMessage { Kind = "op", Code = customOpCode };
			if (customOpParameters != null) m.Parameters = customOpParameters;
			return c != null && c.Send(m);
		}

		public void Disconnect()
		{
			Connection c;
			lock (gate) c = current;
			if (c != null) c.Close();
		}

		class Connection
		{
			readonly PhotonPeer peer;
			readonly TcpClient tcp = new TcpClient();
			StreamWriter writer;
			bool closed;

			public Connection(PhotonPeer peer) { this.peer = peer; }

			public void Run(string host, int port)
			{
				try
				{
					tcp.Connect(host, port);
					NetworkStream stream = tcp.GetStream();
					lock (this)
					{
						if (closed) return;
						writer = new StreamWriter(stream, new UTF8Encoding(false));
						peer.arrived.Enqueue(() => peer.listener.OnStatusChanged(StatusCode.Connect));
					}
					StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						WireMessage m = WireMessage.FromLine(line);
						if (m.Kind == "ev")
						{
							EventData e = new EventData { Code = m.Code, Parameters = m.Parameters };
							peer.arrived.Enqueue(() => peer.listener.OnEvent(e));
						}
						else if (m.Kind == "resp")
						{
							OperationResponse r = new OperationResponse { OperationCode = m.Code, DebugMessage = m.DebugMessage, Parameters = m.Parameters };
							peer.arrived.Enqueue(() => peer.listener.OnOperationResponse(r));
						}
					}
				}
				catch (Exception)
				{
					// refused, dropped or closed: reported as Disconnect below
				}
				finally
				{
					Close();
				}
			}

			public bool Send(WireMessage m)
			{
				lock (this)
				{
					if (closed || writer == null) return false;
					try
					{
						writer.Write(m.ToLine() + "\n");
						writer.Flush();
						return true;
					}
					catch (Exception)
					{
					}
				}
				Close();
				return false;
			}

			public void Close()
			{
				lock (this)
				{
					if (closed) return;
					closed = true;
					tcp.Close();
					lock (peer.gate)
						if (peer.current == this) peer.current = null;
					peer.arrived.Enqueue(() => peer.listener.OnStatusChanged(StatusCode.Disconnect));
				}
			}
		}
	}
}
