// Stand-in for the game's farm server, a server that is not rebuilt: it keeps the players' farms in
// memory while it runs. It listens on http://localhost:<port>/FarmServer/ (port 3347 unless the
// first argument gives another; the second argument is its capacity, 100 unless given).
// GET /FarmServer answers 200. GET /FarmServer/FarmServlet?content=C with the header "name: N"
// keeps C as N's farm, in place of an older one, where N and C are both not empty and it keeps
// fewer farms than its capacity; it answers with every kept farm as "N&C" joined by "#", an empty
// body where it keeps none, and "Data_Full" once it keeps as many as its capacity.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

public class FarmServer
{
    private HttpListener listener = new HttpListener();

    private Dictionary<string, string> farms = new Dictionary<string, string>();

    private int capacity;

    public FarmServer(int port, int capacity)
    {
        this.capacity = capacity;
        this.listener.Prefixes.Add("http://localhost:" + port + "/FarmServer/");
        this.listener.Start();
        Thread thread = new Thread(this.Serve);
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 3347;
        int capacity = args.Length > 1 ? int.Parse(args[1]) : 100;
        new FarmServer(port, capacity);
        Console.WriteLine("Farm server on http://localhost:" + port + "/FarmServer/, capacity " + capacity);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Stop()
    {
        this.listener.Close();
    }

    private void Serve()
    {
        while (this.listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = this.listener.GetContext();
            }
            catch (HttpListenerException)
            {
                return;
            }
            string answer = string.Empty;
            if (context.Request.Url.AbsolutePath.TrimEnd('/').EndsWith("/FarmServlet"))
            {
                answer = this.Answer(context.Request.Headers["name"] ?? string.Empty, context.Request.QueryString["content"] ?? string.Empty);
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    private string Answer(string name, string content)
    {
        if (name != string.Empty && content != string.Empty && this.farms.Count < this.capacity)
        {
            this.farms[name] = content;
            Console.WriteLine("Kept the farm of " + name);
        }
        if (this.farms.Count >= this.capacity)
        {
            return "Data_Full";
        }
        List<string> kept = new List<string>();
        foreach (KeyValuePair<string, string> farm in this.farms)
        {
            kept.Add(farm.Key + "&" + farm.Value);
        }
        return string.Join("#", kept);
    }
}
