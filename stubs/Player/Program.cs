// The Unity player's part (host of the engine stand-in): sets the game's server settings to this machine, loads
// the scene table, runs the first scene (or --scene NAME, as the editor plays the open scene) in real time, and
// takes commands on stdin: a KeyCode name presses that key, "type TEXT", "wait SECONDS", "show", "quit".
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        string server = "127.0.0.1", data = Path.Combine(Path.GetTempPath(), "garlenor-player"), scene = null;
        string photonPort = "4530", webPort = "9100";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--server") server = args[i + 1];
            else if (args[i] == "--data") data = args[i + 1];
            else if (args[i] == "--scene") scene = args[i + 1];
            else if (args[i] == "--photon-port") photonPort = args[i + 1];
            else if (args[i] == "--web-port") webPort = args[i + 1];
            else { Console.Error.WriteLine("usage: Player [--server HOST] [--data DIR] [--scene NAME] [--photon-port N] [--web-port N]"); return 2; }
        }
        GARLENOR_tools.ServerAddress = server + ":" + photonPort;
        GARLENOR_tools.allStrWWW = "http://" + server + ":" + webPort + "/answer/";
        GARLENOR_tools.allStrWWW2 = GARLENOR_tools.allStrWWW + "web/";
        Application.persistentDataPath = Path.GetFullPath(data);
        Application.streamingAssetsPath = Path.Combine(Application.persistentDataPath, "StreamingAssets");
        Application.dataPath = Path.Combine(Application.persistentDataPath, "Data");

        Engine.LoadTable(Path.Combine(AppContext.BaseDirectory, "Assets", "scenes.txt"), typeof(GARLENOR_tools).Assembly);
        GARLENOR_tools.nameCurentScene = scene ?? Engine.FirstScene;
        Engine.LoadScene(GARLENOR_tools.nameCurentScene);

        BlockingCollection<string> commands = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) commands.Add(line.Trim());
            commands.CompleteAdding();
        }) { IsBackground = true }.Start();

        Stopwatch clock = Stopwatch.StartNew();
        double last = 0, waitUntil = 0;
        while (!Engine.Quitting)
        {
            double now = clock.Elapsed.TotalSeconds;
            string command;
            while (now >= waitUntil && commands.TryTake(out command))
            {
                KeyCode key;
                if (command == "quit") return 0;
                if (command == "show") foreach (string l in Engine.Show()) Console.WriteLine("  " + l);
                else if (command.StartsWith("type ")) Engine.Type(command.Substring(5));
                else if (command.StartsWith("wait ")) waitUntil = now + double.Parse(command.Substring(5));
                else if (Enum.TryParse(command, out key)) { Engine.Press(key); break; }
                else if (command.Length > 0) Console.WriteLine("unknown command: " + command);
            }
            if (commands.IsCompleted && now >= waitUntil) return 0;
            Engine.Frame((float)(now - last));
            last = now;
            Thread.Sleep(1000 / 30);
        }
        return 0;
    }
}
