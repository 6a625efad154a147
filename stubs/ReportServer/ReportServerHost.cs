// Stand-in for the app's LoopBack report server (the routes under /api that the app calls) and for
// Google's geocoding service (/maps/api/geocode/json over a small gazetteer), which can't be had here.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ReportServer;

/// <summary>
/// Start seeds Data afresh from seed.json, maps the report and geocoding routes over that Store and
/// starts listening on the URL before it returns; Main then blocks until shutdown.
/// </summary>
public static class ReportServerHost
{
	/// <summary>
	/// The data of the server last started, seeded afresh by each Start.
	/// </summary>
	public static Store Data { get; private set; } = null!;

	public static void Main()
	{
		var app = Start();
		Console.WriteLine($"Report server stand-in on {string.Join(", ", app.Urls)}");
		app.WaitForShutdown();
	}

	public static WebApplication Start(string url = "http://127.0.0.1:3004")
	{
		var store = Data = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
		var builder = WebApplication.CreateBuilder();
		builder.Logging.SetMinimumLevel(LogLevel.Warning);
		// The app allows uploads of up to 50 MB.
		builder.WebHost.ConfigureKestrel(o => o.Limits.MaxRequestBodySize = null);
		var app = builder.Build();
		app.Urls.Add(url);

		app.MapGet("/api/Categories", (string? filter) => Results.Json(Store.Where(store.Categories, filter)));
		app.MapGet("/api/Statuses", (string? filter) => Results.Json(Store.Where(store.Statuses, filter)));
		app.MapGet("/api/AgencyOrPeople", (string? filter) => Results.Json(Store.Where(store.Agencies, filter)));

		app.MapPost("/api/Reports", (JsonObject report) => Results.Json(store.AddReport(report)));
		app.MapGet("/api/Reports/findOne", (string? filter) =>
		{
			var found = Store.Where(store.Reports.Select(r => r.Report), filter).Take(1).ToList();
			return found.Count > 0
				? Results.Json(found[0])
				: Error(404, "MODEL_NOT_FOUND", "Unknown \"Report\" instance.");
		});

		app.MapPost("/api/PanicAlerts", (JsonObject alert) => Results.Json(store.AddPanicAlert(alert)));

		app.MapPost("/api/containers/reports/upload", async (HttpRequest request, string? guid) =>
		{
			var form = await request.ReadFormAsync();
			var part = form.Files.GetFile("report");
			if (string.IsNullOrEmpty(guid) || part == null)
				return Error(400, "BAD_REQUEST", "A guid and a report part are required.");
			JsonObject report;
			using (var stream = part.OpenReadStream())
				report = JsonNode.Parse(stream)!.AsObject();
			var files = new List<StoredFile>();
			foreach (var file in form.Files.Where(f => f.Name != "report"))
			{
				using var bytes = new MemoryStream();
				await file.CopyToAsync(bytes);
				files.Add(new StoredFile(file.FileName, file.ContentType, bytes.ToArray()));
			}
			if (!store.TryAddUpload(guid, report, files, out var stored))
				return Results.Json(new { error = new { statusCode = 409, name = "Error", message = "The report already exists.", code = "REPORT_ALREADY_EXISTS", reportId = stored.Id, statusId = stored.StatusId } }, statusCode: 409);
			return Results.Json(new { result = new { fields = new { id = stored.Id, statusId = stored.StatusId } } });
		});

		// Unlike Google's geocoding service, which needs an API key and geocodes free text, this
		// route ignores any key and only matches gazetteer names found inside the address, longest
		// name first, or for latlng gives just the nearest place, however far away.
		app.MapGet("/maps/api/geocode/json", (string? address, string? latlng) =>
		{
			IEnumerable<JsonElement> found = [];
			if (address != null)
				found = store.Places.Where(p => address.Contains(Name(p), StringComparison.OrdinalIgnoreCase)).OrderByDescending(p => Name(p).Length);
			else if (latlng?.Split(',') is [var latText, var lngText])
			{
				double lat = double.Parse(latText, CultureInfo.InvariantCulture), lng = double.Parse(lngText, CultureInfo.InvariantCulture);
				found = store.Places.OrderBy(p => Distance(p, lat, lng)).Take(1);
			}
			var results = found.Select(Geocoded).ToList();
			return Results.Json(new { status = results.Count > 0 ? "OK" : "ZERO_RESULTS", results });
		});

		app.StartAsync().GetAwaiter().GetResult();
		return app;
	}

	static IResult Error(int statusCode, string code, string message) =>
		Results.Json(new { error = new { statusCode, name = "Error", message, code } }, statusCode: statusCode);

	static string Name(JsonElement place) => place.GetProperty("name").GetString()!;

	static double Distance(JsonElement place, double lat, double lng)
	{
		double dLat = place.GetProperty("lat").GetDouble() - lat;
		double dLng = (place.GetProperty("lng").GetDouble() - lng) * Math.Cos(lat * Math.PI / 180);
		return dLat * dLat + dLng * dLng;
	}

	/// <summary>
	/// A place in the shape of Google's geocoding result, with its country component.
	/// </summary>
	static object Geocoded(JsonElement place)
	{
		string name = Name(place), country = place.GetProperty("countryName").GetString()!;
		return new
		{
			formatted_address = $"{name}, {country}",
			geometry = new { location = new { lat = place.GetProperty("lat").GetDouble(), lng = place.GetProperty("lng").GetDouble() } },
			address_components = new[]
			{
				new { long_name = name, short_name = name, types = new[] { "locality", "political" } },
				new { long_name = country, short_name = place.GetProperty("country").GetString()!, types = new[] { "country", "political" } },
			},
			place_id = "stand-in-" + name.ToLowerInvariant().Replace(' ', '-'),
			types = new[] { "locality", "political" },
		};
	}
}
