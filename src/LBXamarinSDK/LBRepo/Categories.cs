/*
 * Wraps REST calls on categories and their relations as static async methods that keep no state
 * between calls. Each method puts id and, where present, fk into a path template and fills a
 * parameter dictionary and, for writes, a JSON body. It then passes path, body, HTTP verb and
 * parameters to Gateway.PerformRequest and returns the result the gateway deserializes. The paths
 * cover a category's accounts, subcategories and parent, the categories of an account, and a
 * report's category and subcategory, so several methods send identical requests under different
 * names. Count methods instead read the number out of the first property of the returned JSON
 * object.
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
		/// Derives from CRUDInterface&lt;Category&gt;. Every method added here is static, so none
		/// touches instance state and callers need no Categories object to use them.
		/// </summary>
		public class Categories : LBXamarinSDK.LBRepo.CRUDInterface<Category>
		{
				
				/// <summary>
				/// The public parameterless constructor is the only instance member declared in
				/// this class.
				/// </summary>
				public Categories(){}
				/// <summary>
				/// Fetches one account under category id by its key fk with a GET to
				/// Categories/{id}/accounts/{fk}. The :id placeholder is replaced first, so an id
				/// that itself contains ':fk' is rewritten by the second Replace too. For example,
				/// id 'a:fk' with fk '7' yields Categories/a7/accounts/7. Values are inserted
				/// without URL escaping, so a '/' inside id adds a path segment.
				/// </summary>
				public async  static Task<Account> findByIdAccounts(string id,string fk)
				{
						
						// String.Replace with a null replacement removes the placeholder, so a
						// null id gives a path with an empty segment, Categories//accounts/{fk}.
						string url = "Categories/:id/accounts/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						// Because of ConfigureAwait(false), the rest of the method may resume off
						// the caller's synchronization context. Nothing after any await in these
						// files touches UI; it only returns or parses the result.
						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Account>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Deletes the account fk under category id. The gateway is asked for a string, and
				/// that result is discarded, so the task only signals completion or failure.
				/// </summary>
				public async  static Task destroyByIdAccounts(string id,string fk)
				{
						
						string url = "Categories/:id/accounts/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Serializes data to JSON and PUTs it to the same path findByIdAccounts reads,
				/// returning the account the server sends back. Json.NET turns a null data into the
				/// body text null.
				/// </summary>
				public async  static Task<Account> updateByIdAccounts(Account data,string id,string fk)
				{
						
						string url = "Categories/:id/accounts/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Account>(url,body,"PUT",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Targets rel/{fk} rather than {fk}, so it addresses the link between category id
				/// and account fk, not the account record. The Category argument is serialized as
				/// the PUT body, and the reply is read as a CategoryAccount.
				/// </summary>
				public async  static Task<CategoryAccount> linkAccounts(Category data,string id,string fk)
				{
						
						string url = "Categories/:id/accounts/rel/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<CategoryAccount>(url,body,"PUT",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Removes the link at rel/{fk} with a DELETE, whereas destroyByIdAccounts aims at
				/// {fk} itself. The string result is discarded.
				/// </summary>
				public async  static Task unlinkAccounts(string id,string fk)
				{
						
						string url = "Categories/:id/accounts/rel/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Sends HEAD to the same rel path as linkAccounts and asks the gateway for a bool.
				/// Whether the link counts as existing depends on how the gateway turns a HEAD
				/// reply into that bool.
				/// </summary>
				public async  static Task<bool> existsAccounts(string id,string fk)
				{
						
						string url = "Categories/:id/accounts/rel/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<bool>(url,body,"HEAD",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Same request shape as findByIdAccounts, but on the subcategories relation and
				/// returning a Category. findByIdForCategory sends the identical GET.
				/// </summary>
				public async  static Task<Category> findByIdSubcategories(string id,string fk)
				{
						
						string url = "Categories/:id/subcategories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Sends the same DELETE as destroyByIdForCategory and drops the string result.
				/// </summary>
				public async  static Task destroyByIdSubcategories(string id,string fk)
				{
						
						string url = "Categories/:id/subcategories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Sends the same PUT as updateByIdForCategory, with the serialized Category as the
				/// body.
				/// </summary>
				public async  static Task<Category> updateByIdSubcategories(Category data,string id,string fk)
				{
						
						string url = "Categories/:id/subcategories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"PUT",uParams).ConfigureAwait(false);
				}
				
				
				/// <summary>
				/// Reads the parent category of id. getForCategory sends the identical request.
				/// </summary>
				public async  static Task<Category> getParent(string id,bool refresh=false)
				{
						
						string url = "Categories/:id/parent".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						// bool.ToString gives 'True' or 'False' with a capital letter, so that
						// exact text is what goes into the parameters, 'False' by default.
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				
				/// <summary>
				/// Lists the accounts of category id. The Account[] from the gateway is returned as
				/// IList&lt;Account&gt;, so the list is fixed-size, and Add or Remove on it throw
				/// NotSupportedException.
				/// </summary>
				public async  static Task<IList<Account>> getAccounts(string id,string filter=null)
				{
						
						string url = "Categories/:id/accounts".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						// The filter key is always added, with a null value when the caller gives
						// none. The gateway's handling of that null decides what is sent.
						uParams.Add("filter",filter);

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Account[]>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POSTs a new account as JSON to the accounts collection of category id, the same
				/// path getAccounts reads.
				/// </summary>
				public async  static Task<Account> createAccounts(Account data,string id)
				{
						
						string url = "Categories/:id/accounts".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Account>(url,body,"POST",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Sends DELETE to the whole accounts collection of category id rather than to one
				/// fk. The string result is discarded.
				/// </summary>
				public async  static Task deleteAccounts(string id)
				{
						
						string url = "Categories/:id/accounts".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}
				
				
				/// <summary>
				/// Counts the accounts under category id. Like filter in getAccounts, where is
				/// always added, null when omitted.
				/// </summary>
				public async  static Task<double> countAccounts(string id,string where=null)
				{
						
						string url = "Categories/:id/accounts/count".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("where",where);

						

						// The gateway result is turned back into text and parsed as a JSON object.
						// First picks its first property, the second First picks that property's
						// value, and ToObject converts it to double, so a reply {"count": 3} gives
						// 3.0. A reply that is not a JSON object makes JObject.Parse throw, an
						// empty object {} makes First null and throws NullReferenceException, and
						// a null gateway result throws at ToString.
						return JObject.Parse((await LBXamarinSDK.LBRepo.Gateway.PerformRequest<object>(url,body,"GET",uParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
				}

				
				/// <summary>
				/// Works like getAccounts on the subcategories relation. getForCategory1 sends the
				/// identical request and also returns a fixed-size array as IList.
				/// </summary>
				public async  static Task<IList<Category>> getSubcategories(string id,string filter=null)
				{
						
						string url = "Categories/:id/subcategories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("filter",filter);

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category[]>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POSTs a new Category under category id, the same request as createForCategory.
				/// </summary>
				public async  static Task<Category> createSubcategories(Category data,string id)
				{
						
						string url = "Categories/:id/subcategories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"POST",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Sends DELETE to the whole subcategories collection of id, the same request as
				/// deleteForCategory.
				/// </summary>
				public async  static Task deleteSubcategories(string id)
				{
						
						string url = "Categories/:id/subcategories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}
				
				
				/// <summary>
				/// Reads the number the same way as countAccounts, so it needs the same
				/// one-property object reply. countForCategory sends the identical request.
				/// </summary>
				public async  static Task<double> countSubcategories(string id,string where=null)
				{
						
						string url = "Categories/:id/subcategories/count".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("where",where);

						

						return JObject.Parse((await LBXamarinSDK.LBRepo.Gateway.PerformRequest<object>(url,body,"GET",uParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
				}

				/// <summary>
				/// PATCHes the serialized Category to the collection root with no id in the path.
				/// Which record is patched, or whether one is created, is left to the body and the
				/// server.
				/// </summary>
				public async  static Task<Category> patchOrCreate(Category data)
				{
						
						string url = "Categories";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"PATCH",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Uses POST to the replaceOrCreate path, not PUT, and carries the whole serialized
				/// Category.
				/// </summary>
				public async  static Task<Category> replaceOrCreate(Category data)
				{
						
						string url = "Categories/replaceOrCreate";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// The only method in this class that sends both a JSON body and a parameter. data
				/// goes in the body and where in the dictionary, with a null value when omitted.
				/// </summary>
				public async  static Task<Category> upsertWithWhere(Category data,string where=null)
				{
						
						string url = "Categories/upsertWithWhere";
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);
						uParams.Add("where",where);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Replaces category id by POSTing to {id}/replace, while patchAttributes PATCHes
				/// {id} itself.
				/// </summary>
				public async  static Task<Category> replaceById(Category data,string id)
				{
						
						string url = "Categories/:id/replace".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"POST",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// PATCH to Categories/{id}. The path id selects the record, and the body is data
				/// serialized to JSON.
				/// </summary>
				public async  static Task<Category> patchAttributes(Category data,string id)
				{
						
						string url = "Categories/:id".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"PATCH",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Works from the account side: id is an account key and fk a category key, the
				/// reverse of findByIdAccounts, where id is the category.
				/// </summary>
				public async  static Task<Category> findByIdForAccount(string id,string fk)
				{
						
						string url = "Accounts/:id/categories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// DELETE on Accounts/{id}/categories/{fk}. As in the other delete calls, the
				/// string result is dropped.
				/// </summary>
				public async  static Task destroyByIdForAccount(string id,string fk)
				{
						
						string url = "Accounts/:id/categories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// PUTs the serialized Category to the account-side path and returns the Category
				/// the server sends back.
				/// </summary>
				public async  static Task<Category> updateByIdForAccount(Category data,string id,string fk)
				{
						
						string url = "Accounts/:id/categories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"PUT",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Account-side mirror of linkAccounts, with the same Category body and
				/// CategoryAccount result, but id is the account and fk the category.
				/// </summary>
				public async  static Task<CategoryAccount> linkForAccount(Category data,string id,string fk)
				{
						
						string url = "Accounts/:id/categories/rel/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<CategoryAccount>(url,body,"PUT",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Mirror of unlinkAccounts, with id as the account and fk as the category.
				/// </summary>
				public async  static Task unlinkForAccount(string id,string fk)
				{
						
						string url = "Accounts/:id/categories/rel/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// HEAD on the account-side rel path. The bool again comes from the gateway's
				/// handling of the HEAD reply.
				/// </summary>
				public async  static Task<bool> existsForAccount(string id,string fk)
				{
						
						string url = "Accounts/:id/categories/rel/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<bool>(url,body,"HEAD",uParams).ConfigureAwait(false);
				}

				
				/// <summary>
				/// Lists the categories of account id. The filter key is always added, and the
				/// Category[] result is returned as a fixed-size IList.
				/// </summary>
				public async  static Task<IList<Category>> getForAccount(string id,string filter=null)
				{
						
						string url = "Accounts/:id/categories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("filter",filter);

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category[]>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// POSTs a new Category into the categories collection of account id.
				/// </summary>
				public async  static Task<Category> createForAccount(Category data,string id)
				{
						
						string url = "Accounts/:id/categories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"POST",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// DELETE on all categories of account id at once, not on one fk.
				/// </summary>
				public async  static Task deleteForAccount(string id)
				{
						
						string url = "Accounts/:id/categories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}
				
				
				/// <summary>
				/// Parses the count the same way as countAccounts, so it needs the same
				/// one-property JSON object reply.
				/// </summary>
				public async  static Task<double> countForAccount(string id,string where=null)
				{
						
						string url = "Accounts/:id/categories/count".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("where",where);

						

						return JObject.Parse((await LBXamarinSDK.LBRepo.Gateway.PerformRequest<object>(url,body,"GET",uParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
				}

				/// <summary>
				/// Sends the same GET as findByIdSubcategories. id is the parent category and fk
				/// the subcategory.
				/// </summary>
				public async  static Task<Category> findByIdForCategory(string id,string fk)
				{
						
						string url = "Categories/:id/subcategories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Same DELETE as destroyByIdSubcategories.
				/// </summary>
				public async  static Task destroyByIdForCategory(string id,string fk)
				{
						
						string url = "Categories/:id/subcategories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Same PUT as updateByIdSubcategories.
				/// </summary>
				public async  static Task<Category> updateByIdForCategory(Category data,string id,string fk)
				{
						
						string url = "Categories/:id/subcategories/:fk".Replace(":id",id).Replace(":fk",fk);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"PUT",uParams).ConfigureAwait(false);
				}
				
				
				/// <summary>
				/// Same request as getParent, including the capitalized refresh text.
				/// </summary>
				public async  static Task<Category> getForCategory(string id,bool refresh=false)
				{
						
						string url = "Categories/:id/parent".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				
				/// <summary>
				/// Same request as getSubcategories, returning a fixed-size array as IList.
				/// </summary>
				public async  static Task<IList<Category>> getForCategory1(string id,string filter=null)
				{
						
						string url = "Categories/:id/subcategories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("filter",filter);

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category[]>(url,body,"GET",uParams).ConfigureAwait(false);
				}

				/// <summary>
				/// Same POST as createSubcategories.
				/// </summary>
				public async  static Task<Category> createForCategory(Category data,string id)
				{
						
						string url = "Categories/:id/subcategories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						body = JsonConvert.SerializeObject(data);


						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"POST",uParams).ConfigureAwait(false);
				}
				
				/// <summary>
				/// Same collection-wide DELETE as deleteSubcategories.
				/// </summary>
				public async  static Task deleteForCategory(string id)
				{
						
						string url = "Categories/:id/subcategories".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";

						

						
						await LBXamarinSDK.LBRepo.Gateway.PerformRequest<string>(url,body,"DELETE",uParams).ConfigureAwait(false);
				}
				
				
				/// <summary>
				/// Same request and count parsing as countSubcategories.
				/// </summary>
				public async  static Task<double> countForCategory(string id,string where=null)
				{
						
						string url = "Categories/:id/subcategories/count".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("where",where);

						

						return JObject.Parse((await LBXamarinSDK.LBRepo.Gateway.PerformRequest<object>(url,body,"GET",uParams).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
				}
				

				
				/// <summary>
				/// Reads the category of report id, the same request as Reports.getCategory.
				/// </summary>
				public async  static Task<Category> getForReport(string id,bool refresh=false)
				{
						
						string url = "Reports/:id/category".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
				
				/// <summary>
				/// Reads the subcategory of report id, the same request as Reports.getSubcategory.
				/// Both deserialize into Category.
				/// </summary>
				public async  static Task<Category> getForReport1(string id,bool refresh=false)
				{
						
						string url = "Reports/:id/subcategory".Replace(":id",id);
						IDictionary<string,string> uParams = new Dictionary<string,string>();
						string body = "";
						uParams.Add("refresh",refresh.ToString());

						

						return await LBXamarinSDK.LBRepo.Gateway.PerformRequest<Category>(url,body,"GET",uParams).ConfigureAwait(false);
				}
				
		}
		

}
