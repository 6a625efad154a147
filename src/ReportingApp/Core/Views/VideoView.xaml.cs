using ReportingApp.Core.Models;
using System;
using System.Net.Http;
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views
{
    public partial class VideoView : ContentPage
    {
        /// <summary>
        /// Set once in the constructor; its Path becomes the video source URL.
        /// </summary>
        Media media;
        public VideoView(Media media)
        {
            this.media = media;
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, true);
        } 
        public object ViewModel
        {
            get
            {
                return BindingContext;
            }
            set
            {
                BindingContext = value;
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clearing Source unloads the page so the clip stops playing; the web view stays, so
            // a later size pass shows the clip again.
            this.browser.Source = null;
        }

        /// <summary>
        /// Runs on every layout pass, including rotation, so the video markup is rebuilt to the web
        /// view's current size each time. The 10 and 15 subtracted leave margin inside the view.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
                // The empty catch swallows any failure to build the markup.
                try
                {
                
                var htmlSource = new HtmlWebViewSource();
                htmlSource.Html = $"<html><body>" +
                    $"<video width='{this.browser.Width - 10}' height='{this.browser.Height - 15}' controls>" +
                    $"<source src='{this.media.Path}' type='video/mp4'>" +
                    $"</video>" +
                    $"</body></html>";
                this.browser.Source = htmlSource;
            }
            catch (Exception)
            { }
        }
    } 
}
