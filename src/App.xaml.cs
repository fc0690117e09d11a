/*
 * Switches the interface language by setting the shared culture, then shows a newly built main
 * window before closing the old one, so the replacement is created under the new culture.
 */
using System.Globalization;
using System.Windows;

namespace Tastebooky
{
    public partial class App : Application
    {
        public void ChangeLanguage(string culture)
        {
            Localization.Culture = new CultureInfo(culture);
            Window oldWindow = MainWindow;
            MainWindow = new AppWindow();
            MainWindow.Show();
            oldWindow.Close();
        }
    }
}
