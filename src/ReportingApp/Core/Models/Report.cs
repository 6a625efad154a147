using SQLite;
using System;
using ReportingApp.Helpers;

namespace ReportingApp.Core.Models
{
	/// <summary>
	/// This is the model for the Report
	/// </summary>
	public class Report 
	{
		/// <summary>
		/// Gets or sets the identifier and cannot be null.
		/// </summary>
		/// <value>The identifier.</value>
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		/// <summary>
		/// Gets or sets the category identifier.
		/// </summary>
		/// <value>The category identifier.</value>
		[Indexed]
		public int? CategoryId { get; set; }
		/// <summary>
		/// Gets or sets the status identifier.
		/// </summary>
		/// <value>The status identifier.</value>
		[Indexed]
		public int? StatusId { get; set; }

		/// <summary>
		/// Gets or sets the sub category identifier.
		/// </summary>
		/// <value>The sub category identifier.</value>
		[Indexed]
		public int? SubCategoryId { get; set; }
		/// <summary>
		/// Gets or sets the agency id.
		/// </summary>
		/// <value>The agency identifier.</value>
		[Indexed]
		public int? AgencyId { get; set; }

		/// <summary>
		/// Gets or sets the category.
		/// </summary>
		/// <value>The category.</value>
		[Ignore]
		public string Category { get; set; }

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>The status.</value>
		[Ignore]
		public string Status { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this report is removable
		/// from the local storage.
		/// </summary>
		/// <value><c>true</c> if removable; otherwise, <c>false</c>.</value>
		[Ignore]
		public bool Removable { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }
		/// <summary>
		/// Gets or sets the current latitude.
		/// </summary>
		/// <value>The current latitude.</value>
		public double? CurrentLatitude { get; set; }
		/// <summary>
		/// Gets or sets the current longitude.
		/// </summary>
		/// <value>The current longitude.</value>
		public double? CurrentLongitude { get; set; }
		/// <summary>
		/// Gets or sets the current location.
		/// </summary>
		/// <value>The current location.</value>
		public string CurrentLocation { get; set; } 
		/// <summary>
		/// Gets or sets the latitude.
		/// </summary>
		/// <value>The latitude.</value>
		public double? Latitude { get; set; } 
		/// <summary>
		/// Gets or sets the longitude.
		/// </summary>
		/// <value>The longitude.</value>
		public double? Longitude { get; set; }
		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>The location.</value>
		public string Location { get; set; }
		/// <summary>
		/// Gets or sets the addition remarks location.
		/// </summary>
		/// <value>The addition remarks location.</value>
		public string OtherLocation { get; set; } 
		/// <summary>
		/// Gets or sets the submission identifier.
		/// </summary>
		/// <value>The submission identifier.</value>
		public string SubmissionId { get; set; }
		/// <summary>
		/// Gets or sets the submitted on.
		/// </summary>
		/// <value>The submitted on.</value>
		public DateTime? SubmittedOn { get; set; }
		/// <summary>
		/// Gets or sets the sub action comment.
		/// </summary>
		/// <value>The sub action comment.</value>
		public string Comment { get; set; }

		/// <summary>
		/// Gets or sets the unique identifier.
		/// </summary>
		/// <value>The unique identifier.</value>
		public string UniqueId { get; set; }
		/// <summary>
		/// Gets or sets the owner identifier.
		/// </summary>
		/// <value>The owner identifier.</value>
		public string OwnerId { get; set; }

		/// <summary>
		/// Gets or sets the name of the sub category.
		/// </summary>
		/// <value>The name of the sub category.</value>
		[Ignore]
		public string SubCategory { get; set; }

		/// <summary>
		/// Gets or sets the sent at.
		/// </summary>
		/// <value>The sent at.</value>
		[Ignore]
		public DateTime? SentAt { get; set; }
		/// <summary>
		/// Gets or sets the date of the case.
		/// </summary>
		/// <value>The date.</value>
		public DateTime Date { get; set; } = DateTime.Now;

		/// <summary>
		/// Gets or sets the name of the victim.
		/// </summary>
		/// <value>The name of the victim.</value>
		public string NameOfVictimOrChild { get; set; }

		/// <summary>
		/// Gets or sets the age.
		/// </summary>
		/// <value>The age.</value>
		public string Age { get; set; }

		/// <summary>
		/// Gets or sets the gender.
		/// </summary>
		/// <value>The gender.</value>
		public string Gender { get; set; }

		/// <summary>
		/// Gets or sets the address of victim.
		/// </summary>
		/// <value>The address of victim.</value>
		public string AddressOfVictimOrChild { get; set; }

		/// <summary>
		/// Gets or sets the nature of problem.
		/// </summary>
		/// <value>The nature of problem.</value>
		public string NatureOfProblem { get; set; }

		/// <summary>
		/// Gets or sets the telephone.
		/// </summary>
		/// <value>The telephone.</value>
		public string Telephone { get; set; }

		/// <summary>
		/// Gets or sets the mobile number.
		/// </summary>
		/// <value>The mobile number.</value>
		public string MobileNumber { get; set; }

		/// <summary>
		/// Gets or sets the kind of abuse.
		/// </summary>
		/// <value>The kind of abuse.</value>
		public string KindOfAbuse { get; set; }

		/// <summary>
		/// Gets or sets the details of abuse.
		/// </summary>
		/// <value>The details of abuse.</value>
		public string DetailsOfAbuse { get; set; }

		/// <summary>
		/// Gets or sets the relationship to child.
		/// </summary>
		/// <value>The relationship to child.</value>
		public string RelationshipToChild { get; set; }

		/// <summary>
		/// Gets or sets the address of responsible.
		/// </summary>
		/// <value>The address of responsible.</value>
		public string AddressOfResponsible { get; set; }

		/// <summary>
		/// Gets or sets the contact of responsible.
		/// </summary>
		/// <value>The contact of responsible.</value>
		public string ContactOfResponsible { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Report"/> was
		/// already reported to the appropriate agency.
		/// </summary>
		/// <value><c>true</c> if reported to other; otherwise, <c>false</c>.</value>
		public bool ReportedToOther { get; set; }

		/// <summary>
		/// Gets or sets the name of the agency person.
		/// </summary>
		/// <value>The name of the agency person.</value>
		public string AgencyPerson { get; set; }

		/// <summary>
		/// Gets or sets the locality.
		/// </summary>
		/// <value>The locality.</value>
		public string Locality { get; set; }

		/// <summary>
		/// Gets or sets the person to contact.
		/// </summary>
		/// <value>The person to contact.</value>
		public string ContactPerson { get; set; }

		/// <summary>
		/// Gets or sets the contact number.
		/// </summary>
		/// <value>The contact number.</value>
		public string ContactNumber { get; set; }
		/// <summary>
		/// Gets or sets the name of the contact details.
		/// </summary>
		/// <value>The name of the contact details.</value>
		public string ContactDetailsName { get; set; }
		/// <summary>
		/// Gets or sets the contact details phone number.
		/// </summary>
		/// <value>The contact details phone number.</value>
		public string ContactDetailsPhoneNumber { get; set; }

		/// <summary>
		/// Reset this instance to its initial values.
		/// </summary>
		public void reset ()
		{
			// Clears every field a user fills in for a case, so the same instance can be reused
			// for a new report. Id, UniqueId, OwnerId, SubmissionId, SubmittedOn, Comment,
			// Category, Status, Removable and SentAt are left as they are. If this instance is
			// saved again after reset, it keeps its Id, so the existing row is overwritten rather
			// than a new one inserted. A new field added to the model also has to be added here,
			// or its value carries over into the next report.
			CategoryId = null;
			StatusId = null;
			Description = null;
			// Date is not nullable, so it is restamped with the current local time instead of
			// cleared. This matches the initializer on the property.
			Date = DateTime.Now;
			CurrentLatitude = null;
			CurrentLongitude = null;
			CurrentLocation = null;
			Latitude = null;
			Longitude = null;
			Location = null;
			OtherLocation = null;
			// SubCategory is the display name and is not stored. It is cleared together with
			// SubCategoryId so the label never names a subcategory the id no longer holds.
			// Category and Status get no such pairing here, so their display names can outlive
			// their cleared ids.
			SubCategory = null;
			SubCategoryId = null;

			NameOfVictimOrChild = null;
			Age = null;
			Gender = null;
			AddressOfVictimOrChild = null;
			NatureOfProblem = null;
			Telephone = null;
			MobileNumber = null;
			KindOfAbuse = null;
			DetailsOfAbuse = null;

			RelationshipToChild = null;
			AddressOfResponsible = null;
			ContactOfResponsible = null;
			// ReportedToOther is a plain bool, so false is its cleared state. There is no
			// "unknown" value.
			ReportedToOther = false;
			AgencyPerson = null;
			Locality = null;
			ContactPerson = null;
			ContactNumber = null;

			ContactDetailsName = null;
			ContactDetailsPhoneNumber = null;
			// AgencyId is the only index column cleared here. The agency person's name is cleared
			// separately above, so both are needed to drop the agency choice.
			AgencyId = null;
		}

		/// <summary>
		/// Lists every property, including the victim's and responsible person's personal details.
		/// Any log or output that uses this string carries all of that data.
		/// </summary>
		public override string ToString ()
		{
			// Arguments are matched by position. Adding or removing a property means updating both
			// the placeholder numbers and the argument list, or string.Format throws
			// FormatException.
			return string.Format ("[Report: Id={0}, CategoryId={1}, StatusId={2}, SubCategoryId={3}, AgencyId={4}, Category={5}, Status={6}, Removable={7}, Description={8}, Date={9}, CurrentLatitude={10}, CurrentLongitude={11}, CurrentLocation={12}, Latitude={13}, Longitude={14}, Location={15}, OtherLocation={16}, SubmissionId={17}, SubmittedOn={18}, Comment={19}, UniqueId={20}, OwnerId={21}, SubCategory={22}, SentAt={23}, NameOfVictimOrChild={24}, Age={25}, Gender={26}, AddressOfVictimOrChild={27}, NatureOfProblem={28}, Telephone={29}, MobileNumber={30}, KindOfAbuse={31}, DetailsOfAbuse={32}, RelationshipToChild={33}, AddressOfResponsible={34}, ContactOfResponsible={35}, ReportedToOther={36}, AgencyPerson={37}, Locality={38}, ContactPerson={39}, ContactNumber={40}, ContactDetailsName={41}, ContactDetailsPhoneNumber={42}]", Id, CategoryId, StatusId, SubCategoryId, AgencyId, Category, Status, Removable, Description, Date, CurrentLatitude, CurrentLongitude, CurrentLocation, Latitude, Longitude, Location, OtherLocation, SubmissionId, SubmittedOn, Comment, UniqueId, OwnerId, SubCategory, SentAt, NameOfVictimOrChild, Age, Gender, AddressOfVictimOrChild, NatureOfProblem, Telephone, MobileNumber, KindOfAbuse, DetailsOfAbuse, RelationshipToChild, AddressOfResponsible, ContactOfResponsible, ReportedToOther, AgencyPerson, Locality, ContactPerson, ContactNumber, ContactDetailsName, ContactDetailsPhoneNumber);
		}
	}
}
