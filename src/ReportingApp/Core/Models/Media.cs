using System;
using SQLite;

namespace ReportingApp.Core.Models
{
	/// <summary>
	/// Media types of the attached media.
	/// </summary>
	public enum MediaType
	{
		/// <summary>
		/// The numeric values are what SQLite-net stores for Media.Type. Renumbering them changes
		/// the meaning of rows already saved.
		/// </summary>
		None = 0,
		Image = 1,
		Video = 2
	}

	/// <summary>
	/// One attached photo or video. It belongs to a Report through ReportId; there is no foreign
	/// key constraint, only an index.
	/// </summary>
	public class Media
	{
		/// <summary>
		/// The id is assigned by SQLite on insert. Until then it is 0.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the report identifier.
		/// </summary>
		/// <value>The report identifier.</value>
		[Indexed]
		public int ReportId { get; set; }

		/// <summary>
		/// Gets or sets the path.
		/// </summary>
		/// <value>The path.</value>
		public string Path { get; set; }

		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		public MediaType Type { get; set; }

		/// <summary>
		/// Gets or sets the bytes.
		/// </summary>
		/// <value>The bytes.</value>
		public byte[] bytes { get; set; } 

		/// <summary>
		/// Gets or sets the size.
		/// </summary>
		/// <value>The size.</value>
		public long size { get; set; }

		public override string ToString()
		{
			// bytes is formatted through its type name, so the output never includes the binary
			// content.
			return string.Format("[Media: Id={0}, ReportId={1}, Path={2}, Type={3}, bytes={4}, size={5}]", Id, ReportId, Path, Type, bytes, size);
		}
	}
}
