using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK.LBRepo
{
	/// <inheritdoc />
	public class PanicAlerts: CRUDInterface<PanicAlert>
	{
		/// <summary>
/// Patch an existing model instance or insert a new one into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <returns></returns>
public static async Task<PanicAlert> patchOrCreate(PanicAlert data)
{
    // PATCH on the collection root has no id, so the server uses the body to choose between update
    // and insert.
    var endpoint = @"PanicAlerts";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The "{}" default above is always replaced by the serialized alert.
    body = JsonConvert.SerializeObject(data);
    return await Gateway.PerformRequest<PanicAlert>(endpoint, body, "PATCH", uParams).ConfigureAwait(false);
}

/// <summary>
/// Replace an existing model instance or insert a new one into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <returns></returns>
public static async Task<PanicAlert> replaceOrCreate(PanicAlert data)
{
    var endpoint = @"PanicAlerts/replaceOrCreate";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    return await Gateway.PerformRequest<PanicAlert>(endpoint, body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Update or insert a model instance
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="where">Criteria to match model instances</param>
/// <returns></returns>
public static async Task<PanicAlert> upsertWithWhere(PanicAlert data, string where = null)
{
    var endpoint = @"PanicAlerts/upsertWithWhere";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // The match criteria go in a "where" query parameter. When where is omitted, it is left out of
    // the query.
    uParams.Add("where", where?.ToString());
    return await Gateway.PerformRequest<PanicAlert>(endpoint, body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Replace attributes for a model instance and persist it into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Model id</param>
/// <returns></returns>
public static async Task<PanicAlert> replaceById(PanicAlert data, string id)
{
    var endpoint = @"PanicAlerts/:id/replace";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // The id is placed into the path by text substitution, and the alert is POSTed to "/replace".
    return await Gateway.PerformRequest<PanicAlert>(endpoint.Replace(":id", id), body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Patch attributes for a model instance and persist it into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Model id</param>
/// <returns></returns>
public static async Task<PanicAlert> patchAttributes(PanicAlert data, string id)
{
    var endpoint = @"PanicAlerts/:id";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // Only the fields serialized from data are sent. Whether null properties are included depends
    // on JsonConvert's default settings, which write them.
    return await Gateway.PerformRequest<PanicAlert>(endpoint.Replace(":id", id), body, "PATCH", uParams).ConfigureAwait(false);
}
	}
}
