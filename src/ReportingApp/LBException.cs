using Newtonsoft.Json;

namespace ReportingApp
{
    /// <summary>
    /// Shape of a LoopBack error reply, read as error.code, error.reportId and error.statusId.
    /// </summary>
    public class LBException
    {
        [JsonProperty("error")]
        public Error error;

        public class Error
        {
            [JsonProperty("code")]
            public string code;

            [JsonProperty("reportId")]
            public int reportId;

            [JsonProperty("statusId")]
            public int statusId;
        }
    }
}
