/*
 * Shows one Contact in a Xamarin.Forms view by making it the BindingContext. When OnTapped runs,
 * the view dims itself and raises Tapped with that same contact. The event-argument types for
 * media, category and contact taps are declared alongside it.
 */
using ReportingApp.Core.Models;
using System;
using ReportingApp.Core.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactItemTemplate : ContentView
    {
        #region Variables
        Contact contact;
        #endregion

        #region Events
        public event EventHandler<ContactItemTappedEventArgs> Tapped;
        #endregion

        #region Constructors
        public ContactItemTemplate(Contact contact)
        {
            this.contact = contact;

            InitializeComponent();

            // The context is set after InitializeComponent, so the bindings that the loaded XAML
            // declares resolve against the contact.
            BindingContext = contact;
        }

        public Contact GetContact()
        {
            return contact;
        }

        public void SetOpacity(double value)
        {
            Opacity = value;
        }
        #endregion

        #region Events
        void OnTapped(object sender, EventArgs e)
        {
            // When nothing is subscribed, a tap does nothing and the opacity stays unchanged.
            if (Tapped != null)
            {
                // This code never undoes the dimming, so a subscriber must call SetOpacity to
                // restore it.
                Opacity = 0.5;
                Tapped(this, new ContactItemTappedEventArgs
                {
                    Contact = contact
                });
            }
        }
        #endregion
    }
}

namespace ReportingApp.Core.Events
{
    #region EventArgs
    public class MediaItemTappedEventArgs : EventArgs
    {
        public Media Media { get; set; }

        public bool IsEditable { get; set; }
    }

    public class CategoryItemTappedEventArgs : EventArgs
    {
        public Category Category { get; set; }
    }

    public class ContactItemTappedEventArgs : EventArgs
    {
        public Contact Contact { get; set; }
    }
    #endregion
}
