// Replacement of the Photon client library, written for this project (not Exit Games' code).
// The wire format shared by this client and the server stand-in (stubs/GameServer):
// one JSON line per message, {"kind":"op"|"ev"|"resp","code":N,"params":{"110":{"int":21002},...},"debug":"..."},
// each parameter value tagged with its type so that it comes back as the same .NET type.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;

[assembly: InternalsVisibleTo("GameServer")]

namespace ExitGames.Client.Photon
{
	internal class WireMessage
	{
		public string Kind;   // "op" (client to server), "ev" (event to a client), "resp" (operation response)
		public byte Code;
		public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
		public string DebugMessage;

		public string ToLine()
		{
			JsonObject p = new JsonObject();
			foreach (KeyValuePair<byte, object> kv in Parameters)
				p[kv.Key.ToString()] = Tag(kv.Value);
			JsonObject o = new JsonObject { ["kind"] = Kind, ["code"] = (int)Code, ["params"] = p };
			if (DebugMessage != null) o["debug"] = DebugMessage;
			return o.ToJsonString();
		}

		public static WireMessage FromLine(string line)
		{
			JsonObject o = JsonNode.Parse(line).AsObject();
			WireMessage m = new WireMessage();
			m.Kind = (string)o["kind"];
			m.Code = (byte)(int)o["code"];
			m.DebugMessage = (string)o["debug"];
			foreach (KeyValuePair<string, JsonNode> kv in o["params"].AsObject())
				m.Parameters[byte.Parse(kv.Key)] = Untag(kv.Value.AsObject());
			return m;
		}

		static JsonObject Tag(object v)
		{
			switch (v)
			{
				case null: return new JsonObject { ["null"] = null };
				case byte b: return new JsonObject { ["byte"] = b };
				case short s: return new JsonObject { ["short"] = s };
				case int i: return new JsonObject { ["int"] = i };
				case long l: return new JsonObject { ["long"] = l };
				case bool b: return new JsonObject { ["bool"] = b };
				case float f: return new JsonObject { ["float"] = f };
				case double d: return new JsonObject { ["double"] = d };
				default: return new JsonObject { ["string"] = v.ToString() };
			}
		}

		static object Untag(JsonObject t)
		{
			foreach (KeyValuePair<string, JsonNode> kv in t)
			{
				switch (kv.Key)
				{
					case "byte": return (byte)kv.Value;
					case "short": return (short)kv.Value;
					case "int": return (int)kv.Value;
					case "long": return (long)kv.Value;
					case "bool": return (bool)kv.Value;
					case "float": return (float)kv.Value;
					case "double": return (double)kv.Value;
					case "string": return (string)kv.Value;
				}
			}
			return null;
		}
	}
}
