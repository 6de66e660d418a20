// Stand-in for the game engine: WWW as a real HTTP GET (HttpClient, through the standard HTTP proxy setting
// when it is set), and asset bundles, of which this stand-in has none.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : YieldInstruction
    {
        readonly Task<byte[]> request;
        readonly string url;

        public WWW(string url)
        {
            this.url = url;
            // The standard proxy setting, read at each request.
            string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
            var handler = new HttpClientHandler { UseProxy = proxy != null, Proxy = proxy == null ? null : new WebProxy(proxy) };
            request = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) }.GetByteArrayAsync(url);
        }

        // Blocks until the answer has come, or the request has failed or timed out.
        internal void WaitForAnswer() { ((IAsyncResult)request).AsyncWaitHandle.WaitOne(); }

        public string error
        {
            get { return !request.IsCompleted || request.IsCompletedSuccessfully ? null : request.Exception.GetBaseException().Message; }
        }

        public byte[] bytes { get { return request.IsCompletedSuccessfully ? request.Result : new byte[0]; } }

        // A blank texture of the PNG's width and height (read from its header).
        public Texture2D texture
        {
            get
            {
                byte[] b = bytes;
                bool png = b.Length >= 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G';
                int width = png ? b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19] : 8;
                int height = png ? b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23] : 8;
                return new Texture2D(width, height) { name = url };
            }
        }

        public void Dispose() { }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
    }

    public class AssetBundle : Object
    {
        public AssetBundleRequest LoadAsync(string name, Type type) { return new AssetBundleRequest { isDone = true }; }
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset;
    }
}
