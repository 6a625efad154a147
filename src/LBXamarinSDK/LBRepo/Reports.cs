/*
 * Wraps REST calls on reports as static async methods that keep no state. Each one builds a path
 * from id and fk and fills a parameter dictionary and, where needed, a JSON body. It then passes
 * these with an HTTP verb to Gateway.PerformRequest. Related single records (category,
 * subcategory, status, agency) are read with GET and a refresh flag, the uploads relation has its
 * own find, update, destroy, list, create, delete-all and count calls, and the remaining methods
 * write Report records.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using LBXamarinSDK;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Splat;

namespace LBXamarinSDK.LBRepo
{
		/// <summary>
		/// Derives from CRUDInterface&lt;Report&gt;. All methods added here are static and share
		/// nothing.
		/// </summary>
		public class Reports : LBXamarinSDK.LBRepo.CRUDInterface<Report>
		{
				
				public Reports(){}

				
				/// <summary>
				/// refresh is sent as 'True' or 'False'. Categories.getForReport sends the same
				/// request.
				/// </summary>
				public async  static Task<Category> getCategory(string id,bool refresh=false)
				{
						
						string url = "Reports/:id/category".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				
				/// <summary>
				/// Reads the subcategory path but deserializes into Category, the same type
				/// getCategory returns.
				/// </summary>
				public async  static Task<Category> getSubcategory(string id,bool refresh=false)
				{
						
						string url = "Reports/:id/subcategory".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				
				/// <summary>
				/// Same GET as Statuses.getForReport.
				/// </summary>
				public async  static Task<Status> getStatus(string id,bool refresh=false)
				{
						
						string url = "Reports/:id/status".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Status>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				

				/// <summary>
				/// Reads one upload fk of report id as Media. id is substituted before fk, so an id
				/// containing ':fk' is rewritten too.
				/// </summary>
				public async  static Task<Media> findByIdUploads(string id,string fk)
				{
						
						string url = "Reports/:id/uploads/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Media>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Deletes upload fk of report id. The string result is discarded, so only
				/// completion or failure reaches the caller.
				/// </summary>
				public async  static Task destroyByIdUploads(string id,string fk)
				{
						
						string url = "Reports/:id/uploads/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// PUTs data as JSON to the upload path and returns the Media the server sends
				/// back.
				/// </summary>
				public async  static Task<Media> updateByIdUploads(Media data,string id,string fk)
				{
						
						string url = "Reports/:id/uploads/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Media>(url,body,"PUT",uParams).ConfigureAwait(false);
				}
				

				
				/// <summary>
				/// Reads the agency of report id as AgencyOrPerson. The refresh flag is always
				/// added as text.
				/// </summary>
				public async  static Task<AgencyOrPerson> getAgency(string id,bool refresh=false)
				{
						
						string url = "Reports/:id/agency".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<AgencyOrPerson>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				
				/// <summary>
				/// The filter key is added even when null. The Media[] is returned as a fixed-size
				/// IList, so Add throws NotSupportedException.
				/// </summary>
				public async  static Task<IList<Media>> getUploads(string id,string filter=null)
				{
						
						string url = "Reports/:id/uploads".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("filter",filter);

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Media[]>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POSTs a new Media to the uploads collection of report id.
				/// </summary>
				public async  static Task<Media> createUploads(Media data,string id)
				{
						
						string url = "Reports/:id/uploads".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Media>(url,body,"POST",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// DELETE on the whole uploads collection, not a single fk.
				/// </summary>
				public async  static Task deleteUploads(string id)
				{
						
						string url = "Reports/:id/uploads".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}
				
				
				public async  static Task<double> countUploads(string id,string where=null)
				{
						
						string url = "Reports/:id/uploads/count".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("where",where);

						

						// Takes the value of the first property of the JSON reply, so {"count": 2}
						// gives 2.0. An empty object or a null reply throws.
						return JObject.Parse((await LBXamarinSDK.LBRepo.Gateway.PerformRequest<object>(url,body,"GET",uParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
				}

				/// <summary>
				/// PATCH to the collection root with no id in the path.
				/// </summary>
				public async  static Task<Report> patchOrCreate(Report data)
				{
						
						string url = "Reports";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Report>(url,body,"PATCH",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POST to replaceOrCreate with the whole serialized Report.
				/// </summary>
				public async  static Task<Report> replaceOrCreate(Report data)
				{
						
						string url = "Reports/replaceOrCreate";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Report>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Sends data as the body and where as a parameter, null when omitted.
				/// </summary>
				public async  static Task<Report> upsertWithWhere(Report data,string where=null)
				{
						
						string url = "Reports/upsertWithWhere";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);
						uParams.Add("where",where);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Report>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POST to {id}/replace, whereas patchAttributes PATCHes {id} itself.
				/// </summary>
				public async  static Task<Report> replaceById(Report data,string id)
				{
						
						string url = "Reports/:id/replace".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Report>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// PATCH to Reports/{id} with data as the JSON body.
				/// </summary>
				public async  static Task<Report> patchAttributes(Report data,string id)
				{
						
						string url = "Reports/:id".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Report>(url,body,"PATCH",uParams).ConfigureAwait(false);
				}
				
		}
		

}
