/*
 * Shape of the upload server's JSON reply, read by the report push for the submission id and
 * status id.
 */
using Newtonsoft.Json;

namespace ReportingApp
{
    public class UploadResponse
    {
        [JsonProperty("result")]
        public Result result;

        public class Result
        {
            [JsonProperty("fields")]
            public Fields fields;
        }

        public class Fields
        {

            [JsonProperty("id")]
            public int id;

            [JsonProperty("statusId")]
            public int statusId;
        }

    }


}
