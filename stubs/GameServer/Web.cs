// Plain stand-in of the game's PHP web backend, not a rebuild of it: no game logic. A small HTTP/1.1 server
// on loopback that answers each request under /answer/ with a file of the data folder:
//   /answer/<script>.php?action=<a>&...  ->  <data>/<script>.<a>.json
//   /answer/<script>.php?...  (no action, e.g. headId.action.php, start.php)  ->  <data>/<script>.json
//   /answer/web/<path>  ->  <data>/web/<path>
// and 404 when there is no such file. Each request is printed with its query.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
	class Web
	{
		readonly TcpListener listener;
		readonly string dataDir;

		public int Port { get; private set; }

		public Web(int port, string dataDir)
		{
			this.dataDir = dataDir;
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Thread t = new Thread(Accept);
			t.IsBackground = true;
			t.Start();
		}

		public void Stop() { listener.Stop(); }

		void Accept()
		{
			while (true)
			{
				TcpClient tcp;
				try { tcp = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				Thread t = new Thread(() => Answer(tcp));
				t.IsBackground = true;
				t.Start();
			}
		}

		void Answer(TcpClient tcp)
		{
			using (tcp)
			{
				try
				{
					NetworkStream stream = tcp.GetStream();
					StreamReader reader = new StreamReader(stream, Encoding.UTF8);
					string[] request = (reader.ReadLine() ?? "").Split(' ');
					while (!string.IsNullOrEmpty(reader.ReadLine())) { }
					string target = request.Length > 1 ? request[1] : "/";
					string file = FileFor(target);
					byte[] body = file != null && File.Exists(file) ? File.ReadAllBytes(file) : null;
					Console.WriteLine("web: " + request[0] + " " + Uri.UnescapeDataString(target) + " -> "
						+ (body != null ? Path.GetRelativePath(dataDir, file) : "404" + (file != null ? " (no " + Path.GetRelativePath(dataDir, file) + ")" : "")));
					string head = body != null
						? "HTTP/1.1 200 OK\r\nContent-Type: " + (file.EndsWith(".json") ? "application/json; charset=utf-8" : "application/octet-stream") + "\r\n"
						: "HTTP/1.1 404 Not Found\r\nContent-Type: text/plain\r\n";
					if (body == null) body = Encoding.ASCII.GetBytes("404 Not Found");
					byte[] headBytes = Encoding.ASCII.GetBytes(head + "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
					stream.Write(headBytes, 0, headBytes.Length);
					stream.Write(body, 0, body.Length);
				}
				catch (Exception)
				{
				}
			}
		}

		string FileFor(string target)
		{
			string path = target, query = "";
			int q = target.IndexOf('?');
			if (q >= 0)
			{
				path = target.Substring(0, q);
				query = target.Substring(q + 1);
			}
			path = Uri.UnescapeDataString(path);
			if (!path.StartsWith("/answer/")) return null;
			string rest = path.Substring("/answer/".Length);
			if (rest.StartsWith("web/")) return Path.Combine(dataDir, "web", rest.Substring(4));
			string script = rest.EndsWith(".php") ? rest.Substring(0, rest.Length - 4) : rest;
			string action = null;
			foreach (string kv in query.Split('&'))
				if (kv.StartsWith("action=")) action = Uri.UnescapeDataString(kv.Substring(7));
			return Path.Combine(dataDir, action == null ? script + ".json" : script + "." + action + ".json");
		}
	}
}
