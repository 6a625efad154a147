/*
 * Declares a subclass of the Xamarin.Forms EntryCell that adds no members, so it keeps all of its
 * base behaviour.
 */
namespace ReportingApp.Core.Renderers
{
	using Xamarin.Forms;

    public class FWEntryCell : EntryCell
    {
        public FWEntryCell()
        {
        }
    }
}
