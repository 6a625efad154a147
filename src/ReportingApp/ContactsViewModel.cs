/*
 * Holds the two hotline entries for the contacts page and the commands that dial them or raise a
 * panic alert. CallCommand dials a contact's number through the registered IDialer. PanicCommand
 * confirms with the user, posts a PanicAlert when a connection is reported, and dials the
 * emergency number in every confirmed case.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using LBXamarinSDK;
using Plugin.Connectivity;
using ReportingApp.Core;
using ReportingApp.Core.Helpers;
using ReportingApp.Core.Models;
using ReportingApp.Core.Services;
using ReportingApp.Helpers;
using ReportingApp.i18n;
using Xamarin.Forms;

namespace ReportingApp
{
    /// <summary>
    /// The hotlines to call and the panic alert.
    /// </summary>
    public class ContactsViewModel
    {
        public ICommand CallCommand { get; private set; }
        public ICommand PanicCommand { get; private set; }

        protected IUserDialogs Dialogs
        {
            get;
        }

        public ContactsViewModel(Page page, IUserDialogs dialogs)
        {
            this.Dialogs = dialogs;

            // The first hotline parses GlobalSetting.PanicPhoneNumber as an int, so a non-numeric
            // or overlong setting throws here; as an int, any leading zeros are lost.
            Contacts = new List<Contact>
            {
                new Contact { Id = 1, Name = AppResources.CDU_Hotline, PhoneNumber = int.Parse(GlobalSetting.PanicPhoneNumber) },
                new Contact { Id = 2, Name = AppResources.FWPU_Hotline, PhoneNumber = 139 }
            };

            // Dial receives the number as decimal text; the second hotline, for example, dials
            // "139".
            CallCommand = new Command<Contact>(contact => DependencyService.Get<IDialer>().Dial(contact.PhoneNumber.ToString()));
            PanicCommand = new Command(async () => await Panic());
        }

        public IList<Contact> Contacts { get; private set; }

        /// <summary>
        /// Asks once for the user's agreement, then on confirmation sends the alert with the
        /// current position when online and calls the emergency number.
        /// </summary>
        async Task Panic()
        {
            // The permission question is asked only until the user agrees once; a No leaves the
            // flag unset, so the question comes back next time.
            if (!Settings.HasAcceptedPanic)
            {
                if (!await Dialogs.ConfirmAsync(AppResources.Panic_Permissions, AppResources.Panic, AppResources.Yes, AppResources.No))
                {
                    return;
                }

                Settings.HasAcceptedPanic = true;
            }

            if (!await Dialogs.ConfirmAsync(AppResources.Panic_alert_confirmation, AppResources.Panic, AppResources.Yes, AppResources.No))
            {
                return;
            }

            // A user-set emergency number wins; a null or empty setting falls back to the global
            // panic number.
            var number = string.IsNullOrEmpty(Settings.PanicEmergencyNumber) ? GlobalSetting.PanicPhoneNumber : Settings.PanicEmergencyNumber;

            // Offline, no alert is attempted and only the call is made.
            if (CrossConnectivity.Current.IsConnected)
            {
                // The position can be null, in which case the alert is sent without a location.
                var position = await GeolocationHelper.CurrentPositionAsync();

                try
                {
                    await RemoteService.Instance.CreatePanicAlert(new PanicAlert
                    {
                        location = position == null ? null : new GeoPoint { Latitude = position.Latitude, Longitude = position.Longitude },
                        date = DateTime.UtcNow,
                        phoneNumber = number
                    });
                }
                catch (Exception)
                {
                    // The call goes out even when the alert could not be sent.
                }
            }

            // The number is shown and then dialled on both the online and offline paths.
            Dialogs.Toast($"{AppResources.Emergency_telephone_number}: {number}");
            DependencyService.Get<IDialer>().Dial(number);
        }
    }
}
