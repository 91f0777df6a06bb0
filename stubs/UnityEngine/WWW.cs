// Headless stand-in of the Unity engine: WWW, a real HTTP GET in the background (file:/// URLs read the file).
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task task;
        byte[] data;
        string failure;

        public string url { get; private set; }

        public WWW(string url)
        {
            this.url = url;
            task = Task.Run(async () =>
            {
                try
                {
                    if (url.StartsWith("file://")) data = File.ReadAllBytes("/" + url.Substring(7).TrimStart('/'));
                    else
                    {
                        HttpResponseMessage r = await client.GetAsync(url);
                        data = await r.Content.ReadAsByteArrayAsync();
                        if (!r.IsSuccessStatusCode) failure = (int)r.StatusCode + " " + r.ReasonPhrase;
                    }
                }
                catch (Exception e) { failure = e.Message; }
            });
        }

        public bool isDone { get { return task.IsCompleted; } }
        public string error { get { return isDone ? failure : null; } }
        public byte[] bytes { get { return isDone && data != null ? data : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture { get { return new Texture2D(1, 1) { name = url.Substring(url.LastIndexOf('/') + 1) }; } }
        public int size { get { return bytes.Length; } }
        public AssetBundle assetBundle { get { return new AssetBundle { name = url }; } }
        public void LoadImageIntoTexture(Texture2D tex) { tex.name = url.Substring(url.LastIndexOf('/') + 1); }
        public void Dispose() { }
    }
}
