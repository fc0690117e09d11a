/*
 * Hosts every application screen in one window and moves between them, keeping a stack of screens
 * to return to. Each screen is created once in the constructor and swapped into screenHost on
 * demand, and most get a reference back to this window so they can call its Show methods. Forward
 * navigation pushes the screen being left, and MoveBack pops it. Recipe display and editing are
 * prepared through the shared view models from the Locator resource before the recipe screen
 * appears.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Tastebooky.ViewModels;

namespace Tastebooky
{
    public partial class AppWindow : Window
    {
        public enum Screens { Main, FindRecipes, Categories, Recipe, Settings }

        /// <summary>
        /// Screens to return to, most recent on top; MoveBack pops from here.
        /// </summary>
        private readonly Stack<Screens> history = new Stack<Screens>();
        private readonly Dictionary<Screens, UserControl> screens;
        /// <summary>
        /// Kept apart from the dictionary because its Enable methods must be called before it is
        /// shown.
        /// </summary>
        private readonly RecipeScreen recipeScreen;
        private Screens currentScreen;

        public AppWindow()
        {
            InitializeComponent();
            recipeScreen = new RecipeScreen { OdnosnikDoGlownejAplikacji = this };
            screens = new Dictionary<Screens, UserControl>
            {
                { Screens.Main, new MainScreen { OdnosnikDoGlownejAplikacji = this } },
                { Screens.FindRecipes, new FindRecipesScreen { OdnosnikDoGlownejAplikacji = this } },
                { Screens.Categories, new CategoriesScreen { OdnosnikDoGlownejAplikacji = this } },
                { Screens.Recipe, recipeScreen },
                { Screens.Settings, new SettingsScreen() },
            };
            Show(Screens.Main);
        }

        /// <summary>
        /// Looked up on each use from the resource dictionary, so every screen shares the same
        /// Master and Details instances.
        /// </summary>
        private ViewModelLocator Locator
        {
            get { return (ViewModelLocator)FindResource("Locator"); }
        }

        private void Show(Screens screen)
        {
            // Tracked so handlers that lack a source screen can push the one currently visible.
            currentScreen = screen;
            screenHost.Content = screens[screen];
        }

        private void ShowFrom(Screens from, Screens screen)
        {
            history.Push(from);
            Show(screen);
        }

        public void MoveBack(object sender, RoutedEventArgs e)
        {
            // With an empty stack, for example after opening Settings straight from Main and going
            // back twice, the window falls back to Main instead of failing.
            Show(history.Count > 0 ? history.Pop() : Screens.Main);
        }

        public void ShowAllCategories(object sender, RoutedEventArgs e)
        {
            ShowFrom(currentScreen, Screens.Categories);
        }

        public void ShowSettings(object sender, RoutedEventArgs e)
        {
            ShowFrom(currentScreen, Screens.Settings);
        }

        public void ShowFindRecipeFrom(Screens from, string text)
        {
            Locator.Master.SearchText = text;
            ShowFrom(from, Screens.FindRecipes);
        }

        public void ShowRecipeFrom(Screens from)
        {
            // Reloads Details with a copy of the master selection, discarding unsaved edits; if
            // nothing is selected, no navigation and no history push happen.
            Locator.Details.CancelCommand.Execute(null);
            if (Locator.Details.SelectedRecipe != null)
            {
                recipeScreen.EnableRecipeDisplay();
                ShowFrom(from, Screens.Recipe);
            }
        }

        public void ShowNewRecipe(object sender, RoutedEventArgs e)
        {
            ShowNewRecipeFrom(currentScreen);
        }

        public void ShowNewRecipeFrom(Screens from)
        {
            // The origin is pushed here, because ShowNewRecipeWithoutHistory only swaps the
            // screen.
            history.Push(from);
            ShowNewRecipeWithoutHistory(null, null);
        }

        /// <summary>
        /// Replaces the current view with a blank recipe in edit mode, without adding a history
        /// entry.
        /// </summary>
        public void ShowNewRecipeWithoutHistory(object sender, RoutedEventArgs e)
        {
            Locator.Details.NewRecipe();
            recipeScreen.EnableEditNewRecipe();
            Show(Screens.Recipe);
        }
    }
}
