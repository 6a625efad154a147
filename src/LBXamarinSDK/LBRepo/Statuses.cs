/*
 * Wraps REST writes on Status records, plus one read from the report side, as static async methods
 * that keep no state. Each builds a path, an optional JSON body and a parameter dictionary, then
 * calls Gateway.PerformRequest with an HTTP verb.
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
		/// Derives from CRUDInterface&lt;Status&gt;. Every added method is static.
		/// </summary>
		public class Statuses : LBXamarinSDK.LBRepo.CRUDInterface<Status>
		{
				
				public Statuses(){}
				/// <summary>
				/// PATCH to the collection root with no id in the path.
				/// </summary>
				public async  static Task<Status> patchOrCreate(Status data)
				{
						
						string url = "Statuses";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Status>(url,body,"PATCH",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POST to replaceOrCreate carrying the whole serialized Status.
				/// </summary>
				public async  static Task<Status> replaceOrCreate(Status data)
				{
						
						string url = "Statuses/replaceOrCreate";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Status>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// The only method here that sends both a body and a parameter. where is added even
				/// when null.
				/// </summary>
				public async  static Task<Status> upsertWithWhere(Status data,string where=null)
				{
						
						string url = "Statuses/upsertWithWhere";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);
						uParams.Add("where",where);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Status>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POST to {id}/replace, unlike patchAttributes, which PATCHes {id}.
				/// </summary>
				public async  static Task<Status> replaceById(Status data,string id)
				{
						
						string url = "Statuses/:id/replace".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Status>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// PATCH to Statuses/{id} with data serialized as the body.
				/// </summary>
				public async  static Task<Status> patchAttributes(Status data,string id)
				{
						
						string url = "Statuses/:id".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Status>(url,body,"PATCH",uParams).ConfigureAwait(false);
				}
				

				
				/// <summary>
				/// Same GET as Reports.getStatus. refresh is sent as 'True' or 'False'.
				/// </summary>
				public async  static Task<Status> getForReport(string id,bool refresh=false)
				{
						
						string url = "Reports/:id/status".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Status>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
		}
		

}
