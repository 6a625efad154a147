using Xamarin.Forms;
using System.IO;

namespace ReportingApp
{
	/// <summary>
	/// File helper intrface.
	/// </summary>
	public interface IFileHelper 
	{
		/// <summary>
		/// Gets the local file path of a file.
		/// </summary>
		/// <returns>The local file path.</returns>
		/// <param name="filename">Filename.</param>
		string GetLocalFilePath(string filename);
	}
}
