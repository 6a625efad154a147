/*
 * Declares a subclass of the Xamarin.Forms WebView that adds no members, so it behaves exactly
 * like the base control.
 */
using Xamarin.Forms;

namespace ReportingApp.Core.Renderers
{
    public class FWWebView : WebView
    {
        public FWWebView()
        {
        }
    }
}
