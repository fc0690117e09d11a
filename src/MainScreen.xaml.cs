/*
 * Forwards clicks on the main screen to the AppWindow held in OdnosnikDoGlownejAplikacji, which
 * must be assigned before any handler runs, and shows the About dialog itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Tastebooky
{
    public partial class MainScreen : UserControl
    {
        public AppWindow OdnosnikDoGlownejAplikacji { get; set; }

        public MainScreen()
        {
            InitializeComponent();
        }

        private void ShowAllCategories(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowAllCategories(sender, null);
        }

        /// <summary>
        /// Overload for mouse clicks; unlike the RoutedEventArgs overload above, which passes null
        /// in place of the event arguments, this one forwards them.
        /// </summary>
        private void ShowAllCategories(object sender, MouseButtonEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowAllCategories(sender, e);
        }

        private void ShowSettings(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowSettings(sender, e);
        }

        private void ShowRecipe(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowRecipeFrom(AppWindow.Screens.Main);
        }

        private void ShowNewRecipe(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowNewRecipe(sender, e);
        }

        private void ShowFindRecipe(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowFindRecipeFrom(AppWindow.Screens.Main, "");
        }

        private void ShowAbout(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the About window closes, so coverRectangle on the main
            // window stays visible exactly while the dialog is open.
            OdnosnikDoGlownejAplikacji.coverRectangle.Visibility = Visibility.Visible;
            AboutWindow zapytanie = new AboutWindow();
            zapytanie.ShowDialog();
            OdnosnikDoGlownejAplikacji.coverRectangle.Visibility = Visibility.Hidden;
        }
    }
}
