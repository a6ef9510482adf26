// Stand-in for the scoreboard server: ten places kept in memory, each answered as rank,score,name and joined by ';'.
using System.Linq;
using System.Net;
using System.Text;

var places = Enumerable.Repeat((score: 0, name: ""), 10).ToList();
var listener = new HttpListener();
listener.Prefixes.Add(args[0]);
listener.Start();
while (true)
{
    var context = listener.GetContext();
    var query = context.Request.QueryString;
    if (query["name"] != null && query["score"] != null)
    {
        var score = int.Parse(query["score"]);
        places.Insert(places.Count(p => p.score >= score), (score, query["name"]));
        places.RemoveAt(10);
    }
    var body = Encoding.UTF8.GetBytes(string.Join(";", places.Select((p, i) => $"{i + 1},{p.score},{p.name}")));
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}
