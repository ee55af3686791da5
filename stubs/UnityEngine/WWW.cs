// Stand-in for the Unity engine's WWW web requests and textures. The request completes at once.
// When the GAME_SERVER_URL environment variable is set (e.g. http://127.0.0.1:5080), every http(s)
// request goes to that scheme, host and port instead of the URL's own, path kept.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage response = form == null ? client.GetAsync(Route(url)).Result : client.PostAsync(Route(url), new FormUrlEncodedContent(form.fields)).Result;
                text = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    texture = new Texture2D { name = url };
                }
                else
                {
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        public string error { get; }
        public string text { get; }
        public Texture2D texture { get; }

        static string Route(string url)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            if (string.IsNullOrEmpty(server) || !url.StartsWith("http"))
            {
                return url;
            }
            var target = new Uri(server);
            return new UriBuilder(url) { Scheme = target.Scheme, Host = target.Host, Port = target.Port }.ToString();
        }
    }

    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }
    }

    /// <summary>
    /// Named after the URL it was downloaded from; no pixels are decoded.
    /// </summary>
    public class Texture2D : Object
    {
    }
}
