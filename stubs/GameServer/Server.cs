// Plain stand-in of the game's two servers (the Photon "Lite" application and the PHP web backend), not a
// rebuild of them: no game logic. Photon side here: a client's join (operation 255) gets its actor number in
// event 255 (parameter 254); every operation is answered with an empty response of its code; operations 252
// are printed and kept for tests; events to clients are only what the operator or a test sends (Send).
// The web side is in Web.cs. Both listen on loopback only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ExitGames.Client.Photon;

namespace GameServer
{
	// An operation 252 that a client sent: its actor, message id (parameter 110), payload (parameter 111).
	public class ReceivedMessage
	{
		public int Actor;
		public int Id;
		public string Payload;
		internal bool Taken;

		public override string ToString() { return "actor=" + Actor + " id=" + Id + " payload=" + Payload; }
	}

	public class Server : IDisposable
	{
		public const int All = 0;

		readonly TcpListener photon;
		readonly Web web;
		readonly Dictionary<int, Client> clients = new Dictionary<int, Client>();
		readonly List<ReceivedMessage> received = new List<ReceivedMessage>();
		int lastActor;

		public int PhotonPort { get; private set; }
		public int WebPort { get { return web.Port; } }
		public string DataDir { get; private set; }

		// Port 0: any free port (see PhotonPort, WebPort).
		public Server(int photonPort, int webPort, string dataDir)
		{
			DataDir = dataDir;
			photon = new TcpListener(IPAddress.Loopback, photonPort);
			photon.Start();
			PhotonPort = ((IPEndPoint)photon.LocalEndpoint).Port;
			web = new Web(webPort, dataDir);
			Thread t = new Thread(Accept);
			t.IsBackground = true;
			t.Start();
		}

		// Event 253 to one actor or to all (Server.All): 110 = id, 111 = payload, and any extra parameters.
		// Returns how many clients it went to.
		public int Send(int actor, int id, string payload, IDictionary<byte, object> extra = null)
		{
			WireMessage m = new WireMessage { Kind = "ev", Code = 253 };
			m.Parameters[110] = id;
			m.Parameters[111] = payload;
			if (extra != null)
				foreach (KeyValuePair<byte, object> kv in extra) m.Parameters[kv.Key] = kv.Value;
			List<Client> to;
			lock (clients) to = clients.Values.Where(c => actor == All || c.Actor == actor).ToList();
			foreach (Client c in to) c.Send(m);
			return to.Count;
		}

		// Every operation 252 received so far, in order.
		public List<ReceivedMessage> Messages()
		{
			lock (received) return new List<ReceivedMessage>(received);
		}

		// The first operation 252 with this message id that WaitFor has not returned before; waits for it up to
		// the timeout; null if none came.
		public ReceivedMessage WaitFor(int id, TimeSpan timeout)
		{
			DateTime end = DateTime.UtcNow + timeout;
			lock (received)
			{
				while (true)
				{
					ReceivedMessage m = received.FirstOrDefault(r => !r.Taken && r.Id == id);
					if (m != null)
					{
						m.Taken = true;
						return m;
					}
					TimeSpan left = end - DateTime.UtcNow;
					if (left <= TimeSpan.Zero) return null;
					Monitor.Wait(received, left);
				}
			}
		}

		public void Stop()
		{
			photon.Stop();
			web.Stop();
			List<Client> all;
			lock (clients) all = clients.Values.ToList();
			foreach (Client c in all) c.Tcp.Close();
		}

		public void Dispose() { Stop(); }

		void Accept()
		{
			while (true)
			{
				TcpClient tcp;
				try { tcp = photon.AcceptTcpClient(); }
				catch (Exception) { return; }
				Client c = new Client { Tcp = tcp, Actor = Interlocked.Increment(ref lastActor) };
				c.Writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false));
				lock (clients) clients[c.Actor] = c;
				Console.WriteLine("photon: client connected from " + tcp.Client.RemoteEndPoint + ", actor " + c.Actor);
				Thread t = new Thread(() => Serve(c));
				t.IsBackground = true;
				t.Start();
			}
		}

		void Serve(Client c)
		{
			try
			{
				StreamReader reader = new StreamReader(c.Tcp.GetStream(), new UTF8Encoding(false));
				string line;
				while ((line = reader.ReadLine()) != null)
					Handle(c, WireMessage.FromLine(line));
			}
			catch (Exception)
			{
			}
			lock (clients) clients.Remove(c.Actor);
			c.Tcp.Close();
			Console.WriteLine("photon: actor " + c.Actor + " disconnected");
		}

		void Handle(Client c, WireMessage op)
		{
			WireMessage response = new WireMessage { Kind = "resp", Code = op.Code };
			if (op.Code == 255)
			{
				Console.WriteLine("photon: actor " + c.Actor + " joined (user " + Param(op, 107) + ", room " + Param(op, 255) + ")");
				WireMessage ev = new WireMessage { Kind = "ev", Code = 255 };
				ev.Parameters[254] = c.Actor;
				c.Send(ev);
				response.Parameters[254] = c.Actor;
			}
			else if (op.Code == 252)
			{
				object id;
				ReceivedMessage m = new ReceivedMessage { Actor = c.Actor, Payload = Param(op, 111) };
				m.Id = op.Parameters.TryGetValue(110, out id) && id != null ? Convert.ToInt32(id) : -1;
				Console.WriteLine("op252 actor=" + m.Actor + " id=" + m.Id + " payload=" + m.Payload);
				lock (received)
				{
					received.Add(m);
					Monitor.PulseAll(received);
				}
			}
			else
			{
				Console.WriteLine("op" + op.Code + " actor=" + c.Actor + " " + string.Join(" ", op.Parameters.Select(kv => kv.Key + "=" + kv.Value)));
			}
			c.Send(response);
		}

		static string Param(WireMessage m, byte key)
		{
			object v;
			return m.Parameters.TryGetValue(key, out v) && v != null ? v.ToString() : null;
		}

		class Client
		{
			public int Actor;
			public TcpClient Tcp;
			public StreamWriter Writer;

			public void Send(WireMessage m)
			{
				lock (this)
				{
					try
					{
						Writer.Write(m.ToLine() + "\n");
						Writer.Flush();
					}
					catch (Exception)
					{
						// gone: Serve notices and drops it
					}
				}
			}
		}
	}
}
