using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace ReportingApp.Core.Helpers
{
    /// <summary>
    /// One multipart/form-data request holding every part added. A failure comes back as an
    /// AggregateException whose inner exception is the WebException, which carries the server's
    /// response when there is one.
    /// </summary>
    public class FileUploadRequest
    {
        readonly string method;
        readonly Uri uri;
        readonly string boundary = "----" + Guid.NewGuid().ToString("N");
        readonly MemoryStream body = new MemoryStream();

        public FileUploadRequest(string method, Uri uri)
        {
            this.method = method;
            this.uri = uri;
        }

        public void AddMultipartData(string name, Stream stream, string contentType, string fileName)
        {
            var header = new StringBuilder();
            header.Append($"--{boundary}\r\n");
            header.Append($"Content-Disposition: form-data; name=\"{name}\"; filename=\"{fileName}\"\r\n");
            if (contentType != null)
            {
                header.Append($"Content-Type: {contentType}\r\n");
            }
            header.Append("\r\n");

            Write(header.ToString());
            stream.CopyTo(body);
            Write("\r\n");
        }

        public Task<WebResponse> GetResponseAsync()
        {
            return Task.Run(() =>
            {
                Write($"--{boundary}--\r\n");

                var request = WebRequest.CreateHttp(uri);
                request.Method = method;
                request.ContentType = $"multipart/form-data; boundary={boundary}";

                // Result, rather than await, hands a failure on wrapped in an AggregateException.
                using (var requestStream = request.GetRequestStreamAsync().Result)
                {
                    body.WriteTo(requestStream);
                }

                return request.GetResponseAsync().Result;
            });
        }

        void Write(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            body.Write(bytes, 0, bytes.Length);
        }
    }

    public static class WebResponseExtensions
    {
        /// <summary>
        /// Reads the response's body as text.
        /// </summary>
        public static string GetResponseText(this WebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
