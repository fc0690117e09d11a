/*
 * Exercises the view models against a real XML file, confirming saved data by loading it again
 * with a fresh MasterViewModel.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Tastebooky.ViewModels;
using Xunit;

namespace Tastebooky.Tests
{
    public class RecipeBookTests
    {
        /// <summary>
        /// A new GUID folder for each test instance, and xUnit builds one instance per test, so
        /// every test starts without a file.
        /// </summary>
        private readonly string recipesFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "recipes.xml");
        private readonly DetailsViewModel details;

        public RecipeBookTests()
        {
            details = new DetailsViewModel(new MasterViewModel(recipesFile));
        }

        /// <summary>
        /// Follows the UI path: a blank recipe, filled fields, then Save, which leaves the recipe
        /// selected.
        /// </summary>
        private void Add(string title, string category)
        {
            details.NewRecipe();
            details.SelectedRecipe.Title = title;
            details.SelectedRecipe.Category = category;
            details.SaveCommand.Execute(null);
        }

        /// <summary>
        /// A separate instance rereads the file, so only written data appears.
        /// </summary>
        private string[] TitlesInFile()
        {
            return new MasterViewModel(recipesFile).Recipes.Select(recipe => recipe.Title).ToArray();
        }

        [Fact]
        public void AddedRecipeIsSelectedAndReadBackAtTheNextStart()
        {
            Add("Bigos", "Dinner");

            Assert.Equal("Bigos", details.SelectedRecipe.Title);
            Assert.Equal(new[] { "Bigos" }, TitlesInFile());
        }

        [Fact]
        public void FindsByTitleOrCategoryIgnoringCaseAndListsCategories()
        {
            Add("Bigos", "Dinner");
            Add("Pancakes", "Breakfast");
            Add("Zurek", "Dinner");
            // The empty category is excluded from Categories but still saved as a recipe.
            Add("Toast", "");

            details.Master.SearchText = "CAKE";
            // "CAKE" matches "Pancakes" ignoring case; no category contains it.
            Assert.Equal("Pancakes", details.Master.FoundRecipes.Single().Title);
            details.Master.SearchText = "dinner";
            // Bigos and Zurek match through their Dinner category.
            Assert.Equal(2, details.Master.FoundRecipes.Count);
            Assert.Equal(new[] { "Breakfast", "Dinner" }, details.Master.Categories);
        }

        [Fact]
        public void EditIsDroppedOnCancelAndStoredOnSave()
        {
            Add("Bigos", "Dinner");

            details.SelectedRecipe.Title = "Changed";
            details.CancelCommand.Execute(null);
            Assert.Equal("Bigos", details.SelectedRecipe.Title);

            details.SelectedRecipe.Title = "Stew";
            details.SelectedRecipe.ImagePath = "stew.jpg";
            details.SaveCommand.Execute(null);
            Assert.Equal(new[] { "Stew" }, TitlesInFile());
            Assert.Contains("stew.jpg", File.ReadAllText(recipesFile));
        }

        [Fact]
        public void DeletedRecipeIsGoneFromTheFile()
        {
            Add("Bigos", "Dinner");
            Add("Toast", "Breakfast");

            // Toast was saved last and is therefore selected, so it is the one removed.
            details.Master.RemoveRecipeCommand.Execute(null);

            // Clearing the master selection also empties the working copy through Cancel.
            Assert.Null(details.SelectedRecipe);
            Assert.Equal(new[] { "Bigos" }, TitlesInFile());
        }

        [Fact]
        public void TextsFollowTheCulture()
        {
            // Polish is chosen by language code, so any "pl" culture works; the static Culture
            // stays changed for later reads.
            Localization.Culture = new CultureInfo("pl-PL");
            string polish = Localization.WarningDeleteRecipe;
            Localization.Culture = new CultureInfo("en-US");

            Assert.NotEqual(polish, Localization.WarningDeleteRecipe);
        }
    }
}
