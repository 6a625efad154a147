using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK.LBRepo
{
	/// <inheritdoc />
	public class Medias: CRUDInterface<Media>
	{
		/// <summary>
/// Patch an existing model instance or insert a new one into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <returns></returns>
public static async Task<Media> patchOrCreate(Media data)
{
    // PATCH to the collection root has no id in the path, so the server decides from the
    // serialized body whether to patch or insert.
    var endpoint = @"Media";
    var uParams = new Dictionary<string,string>();
    // "{}" is only the default. It is overwritten below, so the body sent is always the serialized
    // model.
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // ConfigureAwait(false) lets the continuation run off the caller's synchronization context, so
    // awaiting this from UI code does not resume on the UI thread.
    return await Gateway.PerformRequest<Media>(endpoint, body, "PATCH", uParams).ConfigureAwait(false);
}

/// <summary>
/// Replace an existing model instance or insert a new one into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <returns></returns>
public static async Task<Media> replaceOrCreate(Media data)
{
    var endpoint = @"Media/replaceOrCreate";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    return await Gateway.PerformRequest<Media>(endpoint, body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Update or insert a model instance
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="where">Criteria to match model instances</param>
/// <returns></returns>
public static async Task<Media> upsertWithWhere(Media data, string where = null)
{
    var endpoint = @"Media/upsertWithWhere";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // The criteria go in the query string, not the body. A null where is left out of the query.
    uParams.Add("where", where?.ToString());
    return await Gateway.PerformRequest<Media>(endpoint, body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Replace attributes for a model instance and persist it into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Model id</param>
/// <returns></returns>
public static async Task<Media> replaceById(Media data, string id)
{
    var endpoint = @"Media/:id/replace";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // ":id" is filled by plain text substitution, not URL escaping, so the id string is used as
    // given.
    return await Gateway.PerformRequest<Media>(endpoint.Replace(":id", id), body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Patch attributes for a model instance and persist it into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Model id</param>
/// <returns></returns>
public static async Task<Media> patchAttributes(Media data, string id)
{
    var endpoint = @"Media/:id";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    return await Gateway.PerformRequest<Media>(endpoint.Replace(":id", id), body, "PATCH", uParams).ConfigureAwait(false);
}

/// <summary>
/// Find a related item by id for uploads.
/// </summary>
/// <param name="id">Report id</param>
/// <param name="fk">Foreign key for uploads</param>
/// <returns></returns>
public static async Task<Media> findByIdForReport(string id, string fk)
{
    // This reaches a Media through its parent report's "uploads" relation rather than the Media
    // collection.
    var endpoint = @"Reports/:id/uploads/:fk";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The ":id" replacement cannot touch ":fk", so the two substitutions can run in either order.
    return await Gateway.PerformRequest<Media>(endpoint.Replace(":id", id).Replace(":fk", fk), body, "GET", uParams).ConfigureAwait(false);
}

/// <summary>
/// Delete a related item by id for uploads.
/// </summary>
/// <param name="id">Report id</param>
/// <param name="fk">Foreign key for uploads</param>
/// <returns></returns>
public static async Task destroyByIdForReport(string id, string fk)
{
    var endpoint = @"Reports/:id/uploads/:fk";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The response is read as a string and discarded. The task completes when the request does.
    await Gateway.PerformRequest<string>(endpoint.Replace(":id", id).Replace(":fk", fk), body, "DELETE", uParams).ConfigureAwait(false);
}

/// <summary>
/// Update a related item by id for uploads.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Report id</param>
/// <param name="fk">Foreign key for uploads</param>
/// <returns></returns>
public static async Task<Media> updateByIdForReport(Media data, string id, string fk)
{
    var endpoint = @"Reports/:id/uploads/:fk";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // This uses PUT, not PATCH, on the related item.
    return await Gateway.PerformRequest<Media>(endpoint.Replace(":id", id).Replace(":fk", fk), body, "PUT", uParams).ConfigureAwait(false);
}

/// <summary>
/// Queries uploads of Report.
/// </summary>
/// <param name="id">Report id</param>
/// <param name="filter">Filter defining fields, where, include, order, offset, and limit</param>
/// <returns></returns>
public static async Task<IList<Media>> getForReport(string id, string filter = null)
{
    var endpoint = @"Reports/:id/uploads";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The filter string is passed through in the query. A null filter is left out of it.
    uParams.Add("filter", filter?.ToString());
    // A Media[] is returned as IList<Media>. Arrays implement IList<T>, so no copy is made here.
    return await Gateway.PerformRequest<Media[]>(endpoint.Replace(":id", id), body, "GET", uParams).ConfigureAwait(false);
}

/// <summary>
/// Creates a new instance in uploads of this model.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Report id</param>
/// <returns></returns>
public static async Task<Media> createForReport(Media data, string id)
{
    var endpoint = @"Reports/:id/uploads";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    return await Gateway.PerformRequest<Media>(endpoint.Replace(":id", id), body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Deletes all uploads of this model.
/// </summary>
/// <param name="id">Report id</param>
/// <returns></returns>
public static async Task deleteForReport(string id)
{
    var endpoint = @"Reports/:id/uploads";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // This targets the whole uploads relation of the report, not a single Media.
    await Gateway.PerformRequest<string>(endpoint.Replace(":id", id), body, "DELETE", uParams).ConfigureAwait(false);
}

/// <summary>
/// Counts uploads of Report.
/// </summary>
/// <param name="id">Report id</param>
/// <param name="where">Criteria to match model instances</param>
/// <returns></returns>
public static async Task<double> countForReport(string id, string where = null)
{
    var endpoint = @"Reports/:id/uploads/count";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    uParams.Add("where", where?.ToString());
    // The response is read as the value of its first property, so {"count": 3} yields 3.0. A
    // response with no properties makes First null, and the next .First throws.
    return JObject.Parse((await Gateway.PerformRequest<object>(endpoint.Replace(":id", id), body, "GET", uParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
}
	}
}
