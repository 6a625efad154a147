using System;

using Xamarin.Forms;

namespace ReportingApp
{
  /// <summary>
  /// Bottom bar page.
  /// </summary>
  public class BottomBarPage : TabbedPage
  {
    #region Enums

    /// <summary>
    /// Enum Bar Themes
    /// </summary>
    public enum BarThemeTypes
    {
      /// <summary>
      /// Bar background color is light
      /// </summary>
      Light,

      /// <summary>
      /// Dark Color with slight transparency
      /// </summary>
      DarkWithAlpha,

      /// <summary>
      /// Dark Color with opacity
      /// </summary>
      DarkWithoutAlpha
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets a value indicating whether the bar is in fixed mode.
    /// </summary>
    public bool FixedMode
    {
      // Stored only. The platform renderer is expected to read it.
      get;
      set;
    }

    /// <summary>
    /// Gets or sets the bar theme.
    /// </summary>
    public BarThemeTypes BarTheme
    {
      // Set to DarkWithAlpha on Android by ReportingAppPageCS.
      get;
      set;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Raises the current page changed event.
    /// </summary>
    public void RaiseCurrentPageChanged()
    {
      // Lets a platform renderer raise the TabbedPage CurrentPageChanged event itself, because
      // OnCurrentPageChanged is protected.
      OnCurrentPageChanged();
    }

    #endregion
  }
}
