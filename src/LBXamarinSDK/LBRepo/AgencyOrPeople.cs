using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK.LBRepo
{
	/// <inheritdoc />
	public class AgencyOrPeople: CRUDInterface<AgencyOrPerson>
	{
		/// <summary>
/// Patch an existing model instance or insert a new one into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <returns></returns>
public static async Task<AgencyOrPerson> patchOrCreate(AgencyOrPerson data)
{
    // PATCH on the collection root has no id in the path, so the body alone decides whether a
    // record is patched or created.
    var endpoint = @"AgencyOrPeople";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // This always replaces the "{}" default with the serialized model.
    body = JsonConvert.SerializeObject(data);
    return await Gateway.PerformRequest<AgencyOrPerson>(endpoint, body, "PATCH", uParams).ConfigureAwait(false);
}

/// <summary>
/// Replace an existing model instance or insert a new one into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <returns></returns>
public static async Task<AgencyOrPerson> replaceOrCreate(AgencyOrPerson data)
{
    var endpoint = @"AgencyOrPeople/replaceOrCreate";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    return await Gateway.PerformRequest<AgencyOrPerson>(endpoint, body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Update or insert a model instance
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="where">Criteria to match model instances</param>
/// <returns></returns>
public static async Task<AgencyOrPerson> upsertWithWhere(AgencyOrPerson data, string where = null)
{
    var endpoint = @"AgencyOrPeople/upsertWithWhere";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // The where criteria travel in the query string. A null where is left out of it.
    uParams.Add("where", where?.ToString());
    return await Gateway.PerformRequest<AgencyOrPerson>(endpoint, body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Replace attributes for a model instance and persist it into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Model id</param>
/// <returns></returns>
public static async Task<AgencyOrPerson> replaceById(AgencyOrPerson data, string id)
{
    var endpoint = @"AgencyOrPeople/:id/replace";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // Replacing by id is a POST to "/replace", not a PUT, so the full instance in the body takes
    // the place of the stored one.
    return await Gateway.PerformRequest<AgencyOrPerson>(endpoint.Replace(":id", id), body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Patch attributes for a model instance and persist it into the data source.
/// </summary>
/// <param name="data">An object of model property name/value pairs</param>
/// <param name="id">Model id</param>
/// <returns></returns>
public static async Task<AgencyOrPerson> patchAttributes(AgencyOrPerson data, string id)
{
    var endpoint = @"AgencyOrPeople/:id";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    body = JsonConvert.SerializeObject(data);
    // PATCH on a single id updates only the fields present in the serialized body.
    return await Gateway.PerformRequest<AgencyOrPerson>(endpoint.Replace(":id", id), body, "PATCH", uParams).ConfigureAwait(false);
}

/// <summary>
/// Fetches belongsTo relation agency.
/// </summary>
/// <param name="id">Report id</param>
/// <param name="refresh"></param>
/// <returns></returns>
public static async Task<AgencyOrPerson> getForReport(string id, bool refresh = false)
{
    // This reads the belongsTo agency of a report, so id is the report's id, not an AgencyOrPerson
    // id.
    var endpoint = @"Reports/:id/agency";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // bool.ToString() gives "True" or "False" with a capital letter, and that text is what the
    // query carries.
    uParams.Add("refresh", refresh.ToString());
    return await Gateway.PerformRequest<AgencyOrPerson>(endpoint.Replace(":id", id), body, "GET", uParams).ConfigureAwait(false);
}
	}
}
