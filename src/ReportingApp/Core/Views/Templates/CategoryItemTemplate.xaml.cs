/*
 * Shows one category as a grid cell bound to that category, dimming it to half opacity when its id
 * matches the selected id or when it is tapped, and raising Tapped with the category.
 */
using System;
using ReportingApp.Core.Events;
using ReportingApp.Core.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views.Templates
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CategoryItemTemplate : Grid
	{
		public event EventHandler<CategoryItemTappedEventArgs> Tapped;

		private Category category;

		public CategoryItemTemplate(Category category, int selectedId)
		{
			this.category = category;

			InitializeComponent();

			BindingContext = category;

			if (category.Id == selectedId) {
				// Only dims the cell; nothing here restores full opacity, so callers use
				// SetOpacity.
				Opacity = 0.5;
			}
		}

		public Category GetCategory()
		{
			return category;
		}

		public void SetOpacity(double value)
		{
			Opacity = value;
		}

		private void OnTapped(object sender, EventArgs e)
		{
			var handler = Tapped;

			// Without a subscriber, a tap neither dims the cell nor raises Tapped.
			if (handler != null) {
				Opacity = 0.5;
                handler(this, new CategoryItemTappedEventArgs { Category = category });
			}
		}
	}
}
