/*
 * Holds the container number, name and id parsed from a file upload JSON reply.
 */
namespace ReportingApp.Core.Helpers
{
    public class FileUploadJsonResponse{
        public int Container { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
    }
}
