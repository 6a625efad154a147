using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK.LBRepo
{
	/// <inheritdoc />
	public class Containers: CRUDInterface<Container>
	{
		/// <summary>
/// Gets all containers.
/// </summary>
/// <returns></returns>
public static async Task<IList<string>> getContainers()
{
    // Only container names are read, so the response must be a JSON array of strings.
    var endpoint = @"containers";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    return await Gateway.PerformRequest<string[]>(endpoint, body, "GET", uParams).ConfigureAwait(false);
}

/// <summary>
/// Create a new instance of the model and persist it into the data source.
/// </summary>
/// <param name="options">An object of containeroptions</param>
/// <returns></returns>
public static async Task<JObject> createContainer(Container options)
{
    var endpoint = @"containers";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The container options are serialized as the POST body. The server's reply is returned as an
    // untyped JObject.
    body = JsonConvert.SerializeObject(options);
    return await Gateway.PerformRequest<JObject>(endpoint, body, "POST", uParams).ConfigureAwait(false);
}

/// <summary>
/// Destroys a container by id
/// </summary>
/// <param name="container">Container name</param>
/// <returns></returns>
public static async Task destroyContainer(string container)
{
    var endpoint = @"containers/:container";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The container name goes into the path by plain substitution, so any characters it holds
    // reach the URL as they are.
    await Gateway.PerformRequest<string>(endpoint.Replace(":container", container), body, "DELETE", uParams).ConfigureAwait(false);
}

/// <summary>
/// Get info about a specific container
/// </summary>
/// <param name="container">Container name</param>
/// <returns></returns>
public static async Task<JObject> getContainer(string container)
{
    var endpoint = @"containers/:container";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    return await Gateway.PerformRequest<JObject>(endpoint.Replace(":container", container), body, "GET", uParams).ConfigureAwait(false);
}

/// <summary>
/// Get all files in the container
/// </summary>
/// <param name="container">Container name</param>
/// <returns></returns>
public static async Task<IList<string>> getFiles(string container)
{
    var endpoint = @"containers/:container/files";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The file list is expected as a string array. Richer file objects in the response would not
    // fit this type.
    return await Gateway.PerformRequest<string[]>(endpoint.Replace(":container", container), body, "GET", uParams).ConfigureAwait(false);
}

/// <summary>
/// Find a file by name
/// </summary>
/// <param name="container">Container name</param>
/// <param name="file">File name</param>
/// <returns></returns>
public static async Task<JObject> getFile(string container, string file)
{
    var endpoint = @"containers/:container/files/:file";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // ":container" is replaced before ":file". A file name containing the text ":container" would
    // be left as it is, because that replacement has already run.
    return await Gateway.PerformRequest<JObject>(endpoint.Replace(":container", container).Replace(":file", file), body, "GET", uParams).ConfigureAwait(false);
}

/// <summary>
/// Delete a file by name
/// </summary>
/// <param name="container">Container name</param>
/// <param name="file">File name</param>
/// <returns></returns>
public static async Task removeFile(string container, string file)
{
    var endpoint = @"containers/:container/files/:file";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The DELETE response is read as a string and thrown away. Only completion or an exception
    // reaches the caller.
    await Gateway.PerformRequest<string>(endpoint.Replace(":container", container).Replace(":file", file), body, "DELETE", uParams).ConfigureAwait(false);
}

/// <summary>
/// Upload a file to the container
/// </summary>
/// <param name="container">Container name</param>
/// <param name="req"></param>
/// <param name="res"></param>
/// <returns></returns>
public static async Task<JObject> upload(string container, string req, string res)
{
    var endpoint = @"containers/:container/upload";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The result is the first property's value of the response object, so {"result": {...}} yields
    // the inner object. A reply with no properties makes First null, and the next .First throws.
    return JObject.Parse((await Gateway.PerformRequest<object>(endpoint.Replace(":container", container), body, "POST", uParams).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
}

/// <summary>
/// Download a file
/// </summary>
/// <param name="container">Container name</param>
/// <param name="file">File name</param>
/// <param name="req"></param>
/// <param name="res"></param>
/// <returns></returns>
public static async Task download(string container, string file, string req, string res)
{
    var endpoint = @"containers/:container/download/:file";
    var uParams = new Dictionary<string,string>();
    var body = "{}";
    // The downloaded content is read as a string but not returned, so callers only learn that the
    // request finished.
    await Gateway.PerformRequest<string>(endpoint.Replace(":container", container).Replace(":file", file), body, "GET", uParams).ConfigureAwait(false);
}
	}
}
