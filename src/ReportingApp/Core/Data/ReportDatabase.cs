/*
 * Keeps the app's categories, statuses, reports, report media and agencies or persons in one
 * SQLite database through a single async connection, creating every table when constructed.
 * Reference lists are replaced wholesale by dropping and recreating their table before a bulk
 * insert. A report counts as unsent while SubmittedOn is null. Media rows point to their report
 * through ReportId, and report deletion removes only the Report row, so media are cleared
 * separately with DeleteMediasAsync.
 */
using System;
using SQLite;
using ReportingApp.Core.Models;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Splat;

namespace ReportingApp.Core.Data
{
	public class ReportDatabase
	{
		readonly SQLiteAsyncConnection database;

		public ReportDatabase(string dbPath)
		{
			// The second argument tells sqlite-net to store DateTime values as ticks.
			database = new SQLiteAsyncConnection(dbPath, true);
			// Each Wait blocks the constructor until its table exists, so queries issued right
			// after construction find every table.
			database.CreateTableAsync<Category>().Wait();
			database.CreateTableAsync<Status>().Wait();
			database.CreateTableAsync<Report>().Wait();
			database.CreateTableAsync<Media>().Wait();
            database.CreateTableAsync<AgencyOrPerson>().Wait();
		}

		public Task<List<Category>> GetCategoriesAsync()
		{
			// Top-level categories are those whose ParentId is null or 0; their children come from
			// GetSubCategoriesAsync.
			return database.Table<Category>().Where(c => c.ParentId == null || c.ParentId == 0).OrderBy(c => c.Name).ToListAsync();
		}

		public Task<int> InsertCategoriesAsync(IEnumerable categories)
		{
			// Dropping and recreating first discards every old row, so the list after insert is
			// exactly the given one; the waits make the insert run only after the new table
			// exists.
			database.DropTableAsync<Category>().Wait();
			database.CreateTableAsync<Category>().Wait();
			return database.InsertAllAsync(categories);
		}

		public Task<int> InsertStatusesAsync(IEnumerable statuses)
		{
			database.DropTableAsync<Status>().Wait();
			database.CreateTableAsync<Status>().Wait();
			return database.InsertAllAsync(statuses);
		}

		public Task<Report> GetReportByIdAsync(int id)
		{
			return database.Table<Report>().Where(r => r.Id == id).FirstOrDefaultAsync();
		}

        public Task<List<Report>> GetMyReportsAsync(Status status = null)
		{
            // A null status or one with Id 0 means no filter; for a status with Id 3, only
            // submitted reports with StatusId 3 are returned, newest SubmittedOn first.
            return status != null && status.Id > 0 ?
				database.Table<Report>().Where(r => r.SubmittedOn != null && r.StatusId == status.Id).OrderByDescending(r => r.SubmittedOn).ToListAsync() :
				database.Table<Report>().Where(r => r.SubmittedOn != null).OrderByDescending(r => r.SubmittedOn).ToListAsync();
		}

		public Task<Report> GetNotSentReportAsync()
		{
			// Returns the first unsubmitted report, or null when there is none.
			return database.Table<Report>().Where(r => r.SubmittedOn == null).FirstOrDefaultAsync();
		}

        public Task<List<Report>> GetNotSentReportsAsync()
        {
            // Reports that have a SubmittedOn but no SubmissionId yet.
            return database.Table<Report>().Where(r => r.SubmittedOn != null && r.SubmissionId == null).ToListAsync();
        }


		public Task<int> SaveReportAsync(Report report)
		{
			// A nonzero Id marks a stored row to update; otherwise a fresh GUID string becomes the
			// UniqueId before insert.
			if (report.Id != 0)
			{
				return database.UpdateAsync(report);
			}
			report.UniqueId = Guid.NewGuid().ToString();
			return database.InsertAsync(report);
		}


		public Task<int> ExecuteAsync(string query, params object[] args)
		{
			return database.ExecuteAsync(query, args);
		}

		public Task<List<Media>> GetMediasAsync(Report report)
		{
			return database.Table<Media>().Where(m => m.ReportId == report.Id).ToListAsync();
		}

		public Task<Media> GetMediaByIdAsync(int id)
		{
			return database.Table<Media>().Where(m => m.Id == id).FirstOrDefaultAsync();
		}

		public Task<int> DeleteMediaAsync(Media media)
		{
			return database.DeleteAsync(media);
		}

        public Task<int> DeleteMediasAsync(Report report)
        {
            // Removes all media of the report in one statement.
            return database.ExecuteAsync("DELETE FROM [Media] WHERE ReportId = ?", report.Id);
        }

		public Task<int> CreateMediaAsync(Media media)
		{
			return database.InsertAsync(media);
		}

		public Task<Category> GetCategoryAsync(Report report)
		{
			return database.Table<Category>().Where(c => c.Id == report.CategoryId).FirstOrDefaultAsync();
		}


		public Task<List<Category>> GetSubCategoriesAsync(int categoryId)
		{
			return database.Table<Category>().Where(c => c.ParentId == categoryId).OrderBy(c => c.Name).ToListAsync();
		}

        public Task<List<AgencyOrPerson>> GetAgenciesAsync()
        {
            return database.Table<AgencyOrPerson>().OrderBy(c => c.Name).ToListAsync();
        }

		public Task<Category> GetCategoryByIdAsync(int id)
		{
			return database.Table<Category>().Where(c => c.Id == id).FirstOrDefaultAsync();
		}

		public Task<List<Status>> GetStatusesAsync()
		{
			return database.Table<Status>().OrderBy(s => s.Name).ToListAsync();
		}

		public Task<Status> GetStatusByIdAsync(int id)
		{
			return database.Table<Status>().Where(s => s.Id == id).FirstOrDefaultAsync();
		}

		public Task<Report> GetReportBySubmissionIdAsync(string submissionId)
		{
			return database.Table<Report>().Where(r => r.SubmissionId == submissionId).FirstOrDefaultAsync();
		}

		public Task<Status> GetInitialStatusAsync()
		{
			// The first status flagged initial, or null if none is flagged.
			return database.Table<Status>().Where(s => s.IsInitialStatus == true).FirstOrDefaultAsync();
		}


		public Task<int> DeleteReportAsync(Report report)
		{
			// Media rows of the report are left in place.
			return database.ExecuteAsync("DELETE FROM [Report] WHERE Id = ?", report.Id);
		}

        public Task<int> InsertAgenciesAsync(IEnumerable agencies)
        {
            database.DropTableAsync<AgencyOrPerson>().Wait();
            database.CreateTableAsync<AgencyOrPerson>().Wait();
            return database.InsertAllAsync(agencies);
        }
	}

}
