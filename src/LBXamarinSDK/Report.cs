/*
 * Holds a report as a JSON model: free-text fields, two nested GeoPoint locations, several
 * timestamps, flags and numeric ids. Strings and GeoPoints are plain properties omitted from JSON
 * when null. Each date, bool and number is instead stored in a private nullable property that
 * Json.NET maps through JsonProperty, wrapped by a public non-nullable property marked JsonIgnore.
 * Reading an unset wrapper gives the type's default, and writing one makes the backing value
 * non-null, so that field is included from then on.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LBXamarinSDK
{
	public class Report : LBModel
	{
		[JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
		public string description { get; set; }

		/// <summary>
		/// Reads DateTime.MinValue while _date is null, so an unsent date and that minimum value
		/// look the same to callers.
		/// </summary>
		[JsonIgnore]
		public DateTime date
		{
			get { return _date ?? default(DateTime); }
			set { _date = value; }
		}

		/// <summary>
		/// Json.NET honours JsonProperty on private members, so this is what actually travels as
		/// "date".
		/// </summary>
		[JsonProperty("date", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _date { get; set; }

		/// <summary>
		/// Serialized as a nested object with lat and lng; dropped entirely while null.
		/// </summary>
		[JsonProperty("currentLocation", NullValueHandling = NullValueHandling.Ignore)]
		public GeoPoint currentLocation { get; set; }

		[JsonProperty("currentAddress", NullValueHandling = NullValueHandling.Ignore)]
		public string currentAddress { get; set; }

		/// <summary>
		/// A second GeoPoint beside currentLocation; each is serialized on its own and either may
		/// be null.
		/// </summary>
		[JsonProperty("location", NullValueHandling = NullValueHandling.Ignore)]
		public GeoPoint location { get; set; }

		[JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
		public string address { get; set; }

		[JsonProperty("otherAddress", NullValueHandling = NullValueHandling.Ignore)]
		public string otherAddress { get; set; }

		[JsonProperty("comment", NullValueHandling = NullValueHandling.Ignore)]
		public string comment { get; set; }

		/// <summary>
		/// Like date, the other timestamps below default to DateTime.MinValue until a value is set
		/// or read from JSON.
		/// </summary>
		[JsonIgnore]
		public DateTime submittedOn
		{
			get { return _submittedOn ?? default(DateTime); }
			set { _submittedOn = value; }
		}

		[JsonProperty("submittedOn", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _submittedOn { get; set; }

		/// <summary>
		/// sentAt follows the same null-to-MinValue rule; its setter accepts any DateTime,
		/// including MinValue, which is then sent.
		/// </summary>
		[JsonIgnore]
		public DateTime sentAt
		{
			get { return _sentAt ?? default(DateTime); }
			set { _sentAt = value; }
		}

		[JsonProperty("sentAt", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _sentAt { get; set; }

		[JsonIgnore]
		public DateTime receivedOn
		{
			get { return _receivedOn ?? default(DateTime); }
			set { _receivedOn = value; }
		}

		[JsonProperty("receivedOn", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _receivedOn { get; set; }

		[JsonIgnore]
		public DateTime updatedOn
		{
			get { return _updatedOn ?? default(DateTime); }
			set { _updatedOn = value; }
		}

		[JsonProperty("updatedOn", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _updatedOn { get; set; }

		[JsonProperty("guid", NullValueHandling = NullValueHandling.Ignore)]
		public string guid { get; set; }

		/// <summary>
		/// Reads false when absent; assigning false still sends "deleted": false, unlike leaving it
		/// unset.
		/// </summary>
		[JsonIgnore]
		public bool deleted
		{
			get { return _deleted ?? default(bool); }
			set { _deleted = value; }
		}

		[JsonProperty("deleted", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _deleted { get; set; }

		/// <summary>
		/// This and the other numeric ids below are doubles; JSON 42 reads back as 42.0, and an
		/// absent value as 0.
		/// </summary>
		[JsonIgnore]
		public double ownerId
		{
			get { return _ownerId ?? default(double); }
			set { _ownerId = value; }
		}

		[JsonProperty("ownerId", NullValueHandling = NullValueHandling.Ignore)]
		private double? _ownerId { get; set; }

		[JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
		public string email { get; set; }

		[JsonProperty("phoneNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string phoneNumber { get; set; }

		[JsonProperty("nameOfVictimOrChild", NullValueHandling = NullValueHandling.Ignore)]
		public string nameOfVictimOrChild { get; set; }

		/// <summary>
		/// age is a double too, so a fractional value such as 7.5 round-trips unchanged.
		/// </summary>
		[JsonIgnore]
		public double age
		{
			get { return _age ?? default(double); }
			set { _age = value; }
		}

		[JsonProperty("age", NullValueHandling = NullValueHandling.Ignore)]
		private double? _age { get; set; }

		[JsonProperty("gender", NullValueHandling = NullValueHandling.Ignore)]
		public string gender { get; set; }

		[JsonProperty("addressOfVictimOrChild", NullValueHandling = NullValueHandling.Ignore)]
		public string addressOfVictimOrChild { get; set; }

		[JsonProperty("natureOfProblem", NullValueHandling = NullValueHandling.Ignore)]
		public string natureOfProblem { get; set; }

		[JsonProperty("telephone", NullValueHandling = NullValueHandling.Ignore)]
		public string telephone { get; set; }

		[JsonProperty("mobileNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string mobileNumber { get; set; }

		[JsonProperty("kindOfAbuse", NullValueHandling = NullValueHandling.Ignore)]
		public string kindOfAbuse { get; set; }

		[JsonProperty("detailsOfAbuse", NullValueHandling = NullValueHandling.Ignore)]
		public string detailsOfAbuse { get; set; }

		[JsonProperty("relationshipToChild", NullValueHandling = NullValueHandling.Ignore)]
		public string relationshipToChild { get; set; }

		[JsonProperty("addressOfResponsible", NullValueHandling = NullValueHandling.Ignore)]
		public string addressOfResponsible { get; set; }

		[JsonProperty("contactOfResponsible", NullValueHandling = NullValueHandling.Ignore)]
		public string contactOfResponsible { get; set; }

		/// <summary>
		/// Reads false when absent, as with deleted; the backing value becomes non-null on any set.
		/// </summary>
		[JsonIgnore]
		public bool reportedToOther
		{
			get { return _reportedToOther ?? default(bool); }
			set { _reportedToOther = value; }
		}

		[JsonProperty("reportedToOther", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _reportedToOther { get; set; }

		[JsonProperty("agencyPerson", NullValueHandling = NullValueHandling.Ignore)]
		public string agencyPerson { get; set; }

		[JsonProperty("locality", NullValueHandling = NullValueHandling.Ignore)]
		public string locality { get; set; }

		[JsonProperty("contactPerson", NullValueHandling = NullValueHandling.Ignore)]
		public string contactPerson { get; set; }

		[JsonProperty("contactNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string contactNumber { get; set; }

		[JsonProperty("contactDetailsName", NullValueHandling = NullValueHandling.Ignore)]
		public string contactDetailsName { get; set; }

		[JsonProperty("contactDetailsPhoneNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string contactDetailsPhoneNumber { get; set; }

		/// <summary>
		/// id is a string, unlike the numeric ids, and is what getID returns.
		/// </summary>
		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get; set; }

		/// <summary>
		/// Example: after report.categoryId = 5 the JSON carries "categoryId":5; on a fresh Report
		/// the key is omitted and the getter returns 0.
		/// </summary>
		[JsonIgnore]
		public double categoryId
		{
			get { return _categoryId ?? default(double); }
			set { _categoryId = value; }
		}

		[JsonProperty("categoryId", NullValueHandling = NullValueHandling.Ignore)]
		private double? _categoryId { get; set; }

		[JsonIgnore]
		public double subcategoryId
		{
			get { return _subcategoryId ?? default(double); }
			set { _subcategoryId = value; }
		}

		[JsonProperty("subcategoryId", NullValueHandling = NullValueHandling.Ignore)]
		private double? _subcategoryId { get; set; }

		/// <summary>
		/// statusId and agencyId read 0 when missing, the same as the other numeric ids.
		/// </summary>
		[JsonIgnore]
		public double statusId
		{
			get { return _statusId ?? default(double); }
			set { _statusId = value; }
		}

		[JsonProperty("statusId", NullValueHandling = NullValueHandling.Ignore)]
		private double? _statusId { get; set; }

		[JsonIgnore]
		public double agencyId
		{
			get { return _agencyId ?? default(double); }
			set { _agencyId = value; }
		}

		[JsonProperty("agencyId", NullValueHandling = NullValueHandling.Ignore)]
		private double? _agencyId { get; set; }

		/// <summary>
		/// Returns id as is, so null until one is assigned or deserialized.
		/// </summary>
		public override string getID()
		{
			return id;
		}
	}
}
