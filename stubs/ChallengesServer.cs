// Stand-in for the game's challenges server (not rebuilt): an HttpListener on 127.0.0.1, on a free
// port. It logs each posted form and answers the file under its data folder at the request's path
// (POST /challenges/v1/getChallenges.json, GET /avatars/...), 404 when there is none.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class ChallengesServer
{
    readonly HttpListener listener = new HttpListener();
    readonly string data = Path.Combine(AppContext.BaseDirectory, "data");

    public ChallengesServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        listener.Prefixes.Add(Url + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public string Url { get; }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            if (context.Request.HttpMethod == "POST")
            {
                Console.WriteLine("Server got form: " + WebUtility.UrlDecode(new StreamReader(context.Request.InputStream).ReadToEnd()));
            }
            string path = Path.Combine(data, context.Request.Url.AbsolutePath.TrimStart('/'));
            if (File.Exists(path))
            {
                context.Response.OutputStream.Write(File.ReadAllBytes(path));
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }
    }
}
