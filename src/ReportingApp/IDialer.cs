namespace ReportingApp
{
	/// <summary>
	/// Phone dialer interface.
	/// </summary>
    public interface IDialer
    {
		/// <summary>
		/// Dial the specified number.
		/// </summary>
		/// <param name="number">Number.</param>
        bool Dial(string number);
    }
}
