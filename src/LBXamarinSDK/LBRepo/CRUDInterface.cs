/*
 * Maps each model type to its LoopBack collection path. Find, FindOne and Create are built on
 * Gateway.PerformRequest, which appends that path to the server base address. T must be one of the
 * five listed types: any other type makes the lookup throw KeyNotFoundException before a request
 * is sent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace LBXamarinSDK.LBRepo
{
	/// <summary>
	/// The calls that every model shares, sent to the model's LoopBack collection.
	/// </summary>
	public class CRUDInterface<T> where T : LBModel
	{
		/// <summary>
		/// Keys are exact runtime types, so a subclass of a listed model is not found.
		/// </summary>
		private static readonly IDictionary<Type,string> collections = new Dictionary<Type,string>
		{
			{ typeof(Category), "Categories" },
			{ typeof(Status), "Statuses" },
			{ typeof(Report), "Reports" },
			{ typeof(PanicAlert), "PanicAlerts" },
			{ typeof(AgencyOrPerson), "AgencyOrPeople" },
		};

		/// <summary>
		/// An empty filter sends no filter parameter.
		/// </summary>
		public async static Task<IList<T>> Find(string filter = "")
		{
			string url = collections[typeof(T)];
			IDictionary<string,string> uParams = new Dictionary<string,string>();
			string body = "";
			if (!string.IsNullOrEmpty(filter))
				uParams.Add("filter",filter);

			// The reply is read as a JSON array and returned as a T array; an error status throws
			// from the gateway instead.
			return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<T[]>(url,body,"GET",uParams).ConfigureAwait(false);
		}

		public async static Task<T> FindOne(string filter = "")
		{
			// For Report this requests Reports/findOne, LoopBack's endpoint for the first match of
			// a filter.
			string url = collections[typeof(T)] + "/findOne";
			IDictionary<string,string> uParams = new Dictionary<string,string>();
			string body = "";
			if (!string.IsNullOrEmpty(filter))
				uParams.Add("filter",filter);

			return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<T>(url,body,"GET",uParams).ConfigureAwait(false);
		}

		public async static Task<T> Create(T model)
		{
			string url = collections[typeof(T)];
			IDictionary<string,string> uParams = new Dictionary<string,string>();
			// The whole model is sent as the JSON body, and the server's reply, deserialised as T,
			// is returned.
			string body = JsonConvert.SerializeObject(model);

			return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<T>(url,body,"POST",uParams).ConfigureAwait(false);
		}
	}
}
