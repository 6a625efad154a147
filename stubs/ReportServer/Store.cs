// Stand-in for the report server's database: the seed data from seed.json, and the reports and panic
// alerts that the app sends, all in memory. Stored JSON is kept as JsonElement, which never changes.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ReportServer;

public record StoredFile(string Name, string ContentType, byte[] Bytes);

/// <summary>
/// Guid is the upload's guid (or a created report's "guid"); Report is the stored JSON with its id.
/// </summary>
public record StoredReport(int Id, string? Guid, int StatusId, JsonElement Report, IReadOnlyList<StoredFile> Files);

public class Store
{
	readonly object gate = new();
	readonly List<StoredReport> reports = new();
	readonly List<JsonElement> panicAlerts = new();
	int lastId;

	public IReadOnlyList<JsonElement> Categories { get; }
	public IReadOnlyList<JsonElement> Statuses { get; }
	public IReadOnlyList<JsonElement> Agencies { get; }
	public IReadOnlyList<JsonElement> Places { get; }
	public int InitialStatusId { get; }

	Store(JsonElement seed)
	{
		Categories = seed.GetProperty("categories").EnumerateArray().ToList();
		Statuses = seed.GetProperty("statuses").EnumerateArray().ToList();
		Agencies = seed.GetProperty("agencies").EnumerateArray().ToList();
		Places = seed.GetProperty("places").EnumerateArray().ToList();
		InitialStatusId = Statuses.Single(s => s.GetProperty("isInitialStatus").GetBoolean()).GetProperty("id").GetInt32();
	}

	internal static Store Load(string path)
	{
		var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip };
		return new Store(JsonDocument.Parse(File.ReadAllText(path), options).RootElement.Clone());
	}

	public IReadOnlyList<StoredReport> Reports { get { lock (gate) return reports.ToList(); } }

	public IReadOnlyList<JsonElement> PanicAlerts { get { lock (gate) return panicAlerts.ToList(); } }

	/// <summary>
	/// POST /api/Reports: a string id, as the SDK's model reads it; the body's statusId, or the initial one.
	/// </summary>
	internal JsonElement AddReport(JsonObject report)
	{
		lock (gate)
		{
			int id = ++lastId;
			report["id"] = id.ToString(CultureInfo.InvariantCulture);
			int statusId = report["statusId"] is JsonValue s && s.TryGetValue(out double d) ? (int)d : InitialStatusId;
			var stored = new StoredReport(id, report["guid"]?.ToString(), statusId, JsonSerializer.SerializeToElement(report), Array.Empty<StoredFile>());
			reports.Add(stored);
			return stored.Report;
		}
	}

	/// <summary>
	/// The upload: false, with the report already held, when the guid is known; otherwise stores it
	/// with a numeric id and the initial status.
	/// </summary>
	internal bool TryAddUpload(string guid, JsonObject report, IReadOnlyList<StoredFile> files, out StoredReport stored)
	{
		lock (gate)
		{
			var held = reports.FirstOrDefault(r => r.Guid == guid);
			if (held != null)
			{
				stored = held;
				return false;
			}
			int id = ++lastId;
			report["id"] = id;
			report["guid"] = guid;
			report["statusId"] = InitialStatusId;
			stored = new StoredReport(id, guid, InitialStatusId, JsonSerializer.SerializeToElement(report), files);
			reports.Add(stored);
			return true;
		}
	}

	internal JsonElement AddPanicAlert(JsonObject alert)
	{
		lock (gate)
		{
			alert["id"] = (panicAlerts.Count + 1).ToString(CultureInfo.InvariantCulture);
			var stored = JsonSerializer.SerializeToElement(alert);
			panicAlerts.Add(stored);
			return stored;
		}
	}

	/// <summary>
	/// A LoopBack filter's where of equal fields ({"where":{"code":"CHILD_ABUSE"}}); numbers and
	/// strings compare by their text, and a missing field equals null.
	/// </summary>
	internal static IEnumerable<JsonElement> Where(IEnumerable<JsonElement> items, string? filter)
	{
		if (string.IsNullOrEmpty(filter) || !JsonSerializer.Deserialize<JsonElement>(filter).TryGetProperty("where", out var where) || where.ValueKind != JsonValueKind.Object)
			return items;
		return items.Where(i => where.EnumerateObject().All(c => Text(i.TryGetProperty(c.Name, out var v) ? v : null) == Text(c.Value)));
	}

	static string Text(JsonElement? e) => e?.ValueKind switch
	{
		null or JsonValueKind.Null => "null",
		JsonValueKind.String => e.Value.GetString()!,
		JsonValueKind.Number => e.Value.GetDouble().ToString(CultureInfo.InvariantCulture),
		_ => e.Value.GetRawText(),
	};
}
