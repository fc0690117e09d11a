/*
 * Search results screen; a mouse button event asks the main window to open whatever recipe the
 * master view model has selected, returning to FindRecipes afterwards.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Tastebooky
{
    public partial class FindRecipesScreen : UserControl
    {
        public AppWindow OdnosnikDoGlownejAplikacji { get; set; }

        public FindRecipesScreen()
        {
            InitializeComponent();
        }

        private void ShowRecipe(object sender, MouseButtonEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowRecipeFrom(AppWindow.Screens.FindRecipes);
        }
    }
}
