// Plain stand-in of the game's servers, not a rebuild of them: no game logic. The exe around Server:
//   dotnet run --project stubs/GameServer -- [--data DIR] [--photon-port N] [--web-port N]
// Each stdin line is a command:
//   send <actor|all> <id> <payload> [key=value ...]   event 253 (110 = id, 111 = payload, key = value as strings);
//       the payload is the rest of the line up to the first " <number>=" token, so it may hold spaces
//       (and be left out); a value runs up to the next " <number>=" token.
//   quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace GameServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			string data = null;
			int photonPort = 4530, webPort = 9100;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
				else if (args[i] == "--photon-port" && i + 1 < args.Length) photonPort = int.Parse(args[++i]);
				else if (args[i] == "--web-port" && i + 1 < args.Length) webPort = int.Parse(args[++i]);
				else
				{
					Console.Error.WriteLine("usage: GameServer [--data DIR] [--photon-port N] [--web-port N]");
					return 2;
				}
			}
			if (data == null) data = DefaultData();
			data = Path.GetFullPath(data);
			using (Server server = new Server(photonPort, webPort, data))
			{
				Console.WriteLine("photon on 127.0.0.1:" + server.PhotonPort + ", web on http://127.0.0.1:" + server.WebPort
					+ "/answer/, data " + data + (Directory.Exists(data) ? "" : " (missing: every request gets 404)"));
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					line = line.Trim();
					if (line == "") continue;
					if (line == "quit") return 0;
					Match m = Regex.Match(line, @"^send\s+(all|\d+)\s+(-?\d+)(?:\s+(.*))?$");
					if (!m.Success)
					{
						Console.WriteLine("commands: send <actor|all> <id> <payload> [key=value ...] | quit");
						continue;
					}
					try
					{
						int actor = m.Groups[1].Value == "all" ? Server.All : int.Parse(m.Groups[1].Value);
						string[] parts = Regex.Split(" " + m.Groups[3].Value, @"\s+(?=\d{1,3}=)");
						Dictionary<byte, object> extra = new Dictionary<byte, object>();
						for (int i = 1; i < parts.Length; i++)
						{
							int eq = parts[i].IndexOf('=');
							extra[byte.Parse(parts[i].Substring(0, eq))] = parts[i].Substring(eq + 1);
						}
						int n = server.Send(actor, int.Parse(m.Groups[2].Value), parts[0].Trim(), extra);
						Console.WriteLine("sent to " + n + " client(s)");
					}
					catch (Exception e)
					{
						Console.WriteLine("send: " + e.Message);
					}
				}
				Thread.Sleep(Timeout.Infinite); // stdin closed: serve until killed
			}
			return 0;
		}

		// stubs/GameServer/data next to the project, found from the build output folder.
		static string DefaultData()
		{
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				if (File.Exists(Path.Combine(d.FullName, "GameServer.csproj")))
					return Path.Combine(d.FullName, "data");
			return "data";
		}
	}
}
