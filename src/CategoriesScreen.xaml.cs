/*
 * Lists categories and, on a mouse button event, opens the recipe search filtered by the chosen
 * category, with Categories as the return point.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Tastebooky
{
    public partial class CategoriesScreen : UserControl
    {
        public AppWindow OdnosnikDoGlownejAplikacji { get; set; }

        public CategoriesScreen()
        {
            InitializeComponent();
        }

        private void ShowCategory(object sender, MouseButtonEventArgs e)
        {
            // Clicks with no selection, or on an item that is not a string, do nothing.
            if (categoryList.SelectedItem is string category)
            {
                OdnosnikDoGlownejAplikacji.ShowFindRecipeFrom(AppWindow.Screens.Categories, category);
            }
        }
    }
}
