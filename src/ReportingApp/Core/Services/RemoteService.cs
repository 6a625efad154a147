/*
 * A lazily created singleton that passes fetch and create calls for statuses, categories,
 * agencies, reports and panic alerts to the SDK's generic CRUDInterface, returning its tasks
 * without awaiting them.
 */
using LBXamarinSDK;
using LBXamarinSDK.LBRepo;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ReportingApp.Core.Services
{
    public class RemoteService
    {
        private static RemoteService _instance;

        /// <summary>
        /// The private constructor makes Instance the only way to get an object.
        /// </summary>
        private RemoteService() { }

        public static RemoteService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RemoteService();
                }

                return _instance;
            }
        }


        /// <summary>
        /// The filter string goes to Find unchanged, including the default empty string.
        /// </summary>
        public Task<IList<Status>> FetchStatuses(String filter = "")
        {
            return CRUDInterface<Status>.Find(filter);
        }

        public Task<IList<Category>> FetchCategories(String filter = "")
        {
            return CRUDInterface<Category>.Find(filter);
        }

        public Task<IList<AgencyOrPerson>> FetchAgencies(String filter = "")
        {
            return CRUDInterface<AgencyOrPerson>.Find(filter);
        }

        public Task<Report> CreateReport(Report report)
        {
            return CRUDInterface<Report>.Create(report);
        }

        public Task<Report> FetchReport(string filter = "")
        {
            // FindOne yields a single Report task rather than a list.
            return CRUDInterface<Report>.FindOne(filter);
        }

        public Task<PanicAlert> CreatePanicAlert(PanicAlert panicAlert)
        {
            return CRUDInterface<PanicAlert>.Create(panicAlert);
        }
    }
}
