/*
 * XAML markup extension that replaces its Text key with the string localized through the shared
 * LanguageManager.
 */
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using ReportingApp;

namespace ReportingApp
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {

        public string Text { get; set; }

        public Object ProvideValue(IServiceProvider serviceProvider)
        {
            // Null Text yields null without any resource lookup.
            if (Text == null)
            {
                return null;
            }

            return LanguageManager.SharedInstance().Localize(Text, Text);
        }




    }
}
