// Stand-in for the game's HTTP servers: the contest codes and the score page. It listens on
// http://127.0.0.1:5080 unless --urls says otherwise; the game reaches it through http_proxy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;

ServerStandIn.Build(args).Run();

public static class ServerStandIn
{
    public static WebApplication Build(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        if (builder.Configuration["urls"] == null)
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        WebApplication app = builder.Build();

        // The first request for a code and device gets a 6-character redeem code made from them.
        HashSet<string> asked = new HashSet<string>();
        app.MapGet("/contest/app/request/{code}/{device}", (string code, string device) =>
        {
            lock (asked)
                if (!asked.Add(code + "/" + device))
                    return "USED";
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(code + "/" + device))).Substring(0, 6);
        });

        // Keeps a name and score when given, and answers the kept scores, best first.
        List<Tuple<string, int>> scores = new List<Tuple<string, int>>();
        app.MapGet("/projekty/ice/index.php", (string imie, int? pkt) =>
        {
            lock (scores)
            {
                if (!string.IsNullOrEmpty(imie) && pkt != null)
                    scores.Add(Tuple.Create(imie, pkt.Value));
                return string.Join("\n", scores.OrderByDescending(s => s.Item2).Select(s => s.Item1 + " " + s.Item2));
            }
        });
        return app;
    }
}
