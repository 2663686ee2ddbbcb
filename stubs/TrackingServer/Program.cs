// Stand-in for the parcel tracking service that MailManager asks: it answers GET /api?com=&nu=
// from the parcels in parcels.json beside it, with the XML reply MailManager parses. Clients
// reach it through their proxy setting, so the request line holds the service's absolute URL.
using System.Text.Json;
using System.Xml;

TrackingServer.Build(args).Run();

/// <summary>
/// Builds the server; the caller picks its address with --urls.
/// </summary>
public static class TrackingServer
{
    public static WebApplication Build(string[] args)
    {
        WebApplication app = WebApplication.Create(args);
        string file = Path.Combine(AppContext.BaseDirectory, "parcels.json");
        List<Parcel> parcels = JsonSerializer.Deserialize<List<Parcel>>(File.ReadAllText(file), new JsonSerializerOptions(JsonSerializerDefaults.Web));
        app.MapGet("/api", (HttpRequest request) =>
        {
            Parcel parcel = parcels.Find(p => p.Com == request.Query["com"] && p.Nu == request.Query["nu"]);
            MemoryStream stream = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(stream))
            {
                writer.WriteStartElement("xml");
                if (parcel == null)
                {
                    writer.WriteElementString("message", "没有查到此单号的记录");
                    writer.WriteElementString("status", "0");
                }
                else
                {
                    writer.WriteElementString("message", "ok");
                    writer.WriteElementString("status", "1");
                    writer.WriteElementString("state", parcel.State.ToString());
                    IEnumerable<Event> events = request.Query["order"] == "desc" ? parcel.Events.OrderByDescending(e => e.Time) : parcel.Events.OrderBy(e => e.Time);
                    foreach (Event e in events)
                    {
                        writer.WriteStartElement("data");
                        writer.WriteElementString("time", e.Time.ToString("yyyy-MM-dd HH:mm:ss"));
                        writer.WriteElementString("context", e.Context);
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            return Results.Bytes(stream.ToArray(), "text/xml; charset=utf-8");
        });
        return app;
    }
}

/// <summary>
/// A parcel of the data file: its courier's code, its number, its state and its events.
/// </summary>
public record Parcel(string Com, string Nu, int State, List<Event> Events);

public record Event(DateTime Time, string Context);
