// Test helper: runs the game's scenes in the engine stand-in as the player does, with a fixed time step,
// against an in-process GameServer whose web answers are the files a test writes.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class Play : IDisposable
    {
        static bool tableLoaded;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "garlenor-test-" + Guid.NewGuid().ToString("N"));
        public readonly GameServer.Server Server;
        public readonly LogWriter Log = new LogWriter();

        public Play()
        {
            if (!tableLoaded)
            {
                Engine.LoadTable(Path.Combine(AppContext.BaseDirectory, "Assets", "scenes.txt"), typeof(GARLENOR_tools).Assembly);
                tableLoaded = true;
            }
            Directory.CreateDirectory(Path.Combine(Dir, "data"));
            Console.SetOut(Log.Sync = TextWriter.Synchronized(Log));
            Engine.Reset();
            Application.persistentDataPath = Dir;
            Application.streamingAssetsPath = Path.Combine(Dir, "StreamingAssets");
            Server = new GameServer.Server(0, 0, Path.Combine(Dir, "data"));
            typeof(GARLENOR_tools).GetField("mGARLENOR_ServerControl_All", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            GARLENOR_tools.ActorNr = -10;
            GARLENOR_tools.ServerAddress = "127.0.0.1:" + Server.PhotonPort;
            GARLENOR_tools.allStrWWW = "http://127.0.0.1:" + Server.WebPort + "/answer/";
            GARLENOR_tools.allStrWWW2 = GARLENOR_tools.allStrWWW + "web/";
        }

        public void Data(string file, string json) { File.WriteAllText(Path.Combine(Dir, "data", file), json); }

        public void Scene(string name)
        {
            GARLENOR_tools.nameCurentScene = name;
            Engine.LoadScene(name);
        }

        public void Frames(int n, float step = 0.05f)
        {
            for (int i = 0; i < n; i++) Engine.Frame(step);
        }

        // Runs frames (letting real time pass for the network) until the condition holds.
        public void Until(Func<bool> done, float seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now >= end)
                {
                    string log = Log.ToString();
                    Assert.Fail("timed out; the game printed:\n" + log.Substring(Math.Max(0, log.Length - 3000)));
                }
                Frames(1);
                System.Threading.Thread.Sleep(5);
            }
        }

        public void Key(KeyCode key)
        {
            Engine.Press(key);
            Frames(3);
        }

        public string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

        public bool Shown(string name) { return Engine.Show().Any(l => l == name || l.StartsWith(name + ":") || l.StartsWith(name + " [")); }

        public void Dispose()
        {
            Server.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    // What the game printed; read under the lock that the game's threads write it with.
    public class LogWriter : StringWriter
    {
        internal TextWriter Sync;

        public override string ToString() { lock (Sync) return base.ToString(); }
    }
}
