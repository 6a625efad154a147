using System.ComponentModel;

using Xamarin.Forms;

namespace ReportingApp
{
  /// <summary>
  /// Bottom bar page extensions.
  /// </summary>
  public static class BottomBarPageExtensions
  {
    /// <summary>
    /// The tab color extension.
    /// </summary>
    public static readonly BindableProperty TabColorProperty = BindableProperty.CreateAttached("TabColor", typeof(Color), typeof(BottomBarPageExtensions), Color.Transparent);

    /// <summary>
    /// Gets the Tab color of the page.
    /// </summary>
    /// <returns>The tab color.</returns>
    /// <param name="bindable">Bindable object.</param>
    public static Color GetTabColor(BindableObject bindable)
    {
      // Returns Color.Transparent for a page on which no tab color has been set.
      return (Color)bindable.GetValue(TabColorProperty);
    }

    /// <summary>
    /// Sets the color of the tab.
    /// </summary>
    /// <param name="bindable">Bindable object.</param>
    /// <param name="color">Color.</param>
    public static void SetTabColor(BindableObject bindable, Color color)
    {
      bindable.SetValue(TabColorProperty, color);
    }
  }
}
