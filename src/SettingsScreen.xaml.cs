/*
 * Two buttons switch the application's language by passing a culture name, pl-PL or en-US, to
 * ChangeLanguage on the running App instance.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tastebooky
{
    public partial class SettingsScreen : UserControl
    {
        public SettingsScreen()
        {
            InitializeComponent();
        }

        private void ChangeLanguagePL(object sender, RoutedEventArgs e)
        {
            App app = (App)Application.Current;
            app.ChangeLanguage("pl-PL");
        }
        private void ChangeLanguageUS(object sender, RoutedEventArgs e)
        {
            App app = (App)Application.Current;
            app.ChangeLanguage("en-US");
        }
    }
}
