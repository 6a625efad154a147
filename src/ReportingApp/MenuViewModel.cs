using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace ReportingApp
{
    /// <summary>
    /// The menu's entries: 0 goes back, 1 is New report, 2 Phone numbers, 3 Useful information.
    /// </summary>
    public class MenuViewModel : INotifyPropertyChanged
    {
        int currentMenuIndex;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<int> MenuItemClicked;

        public ICommand MenuItemCommand { get; private set; }

        public MenuViewModel()
        {
            MenuItemCommand = new Command<string>(index => MenuItemClicked?.Invoke(this, int.Parse(index)));
        }

        /// <summary>
        /// The entry of the tab the user came from, marked in the menu.
        /// </summary>
        public int CurrentMenuIndex
        {
            get { return currentMenuIndex; }
            set
            {
                currentMenuIndex = value;
                OnPropertyChanged();
            }
        }

        void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
