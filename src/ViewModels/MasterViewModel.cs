/*
 * Owns the recipe list, loads it from an XML file at construction, and rewrites that whole file
 * after every save or removal. Search results and the category list are computed from the list on
 * each read, and change notifications for them are raised after searches and writes. The selected
 * recipe is the original entry that the details view model copies for editing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Tastebooky.Model;

namespace Tastebooky.ViewModels
{
    public partial class MasterViewModel : ObservableObject
    {
        /// <summary>
        /// Static so the costly serializer setup happens once for all instances.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<Recipe>));
        private readonly string recipesFile;

        public MasterViewModel(string recipesFile)
        {
            this.recipesFile = recipesFile;
            Recipes = new List<Recipe>();
            // A missing file leaves an empty list; no file exists until the first Write.
            if (File.Exists(recipesFile))
            {
                using (FileStream stream = File.OpenRead(recipesFile))
                {
                    Recipes = (List<Recipe>)Serializer.Deserialize(stream);
                }
            }
        }

        public List<Recipe> Recipes { get; }

        [ObservableProperty]
        private Recipe selectedRecipe;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(FoundRecipes))]
        private string searchText = "";

        public List<Recipe> FoundRecipes
        {
            // With the default empty SearchText, every recipe with a non-null title or category
            // matches, because any string contains "".
            get { return Recipes.Where(recipe => Contains(recipe.Title) || Contains(recipe.Category)).ToList(); }
        }

        public List<string> Categories
        {
            // Recipes in Dinner, Breakfast, Dinner and "" give ["Breakfast", "Dinner"]: blanks are
            // dropped, duplicates merged, and the result is sorted.
            get { return Recipes.Select(recipe => recipe.Category).Where(category => !string.IsNullOrEmpty(category)).Distinct().OrderBy(category => category).ToList(); }
        }

        private bool Contains(string text)
        {
            return text != null && text.Contains(SearchText, StringComparison.OrdinalIgnoreCase);
        }

        public void Save(Recipe recipe)
        {
            // The position is found by the selected original, not by the argument, so an edited
            // copy takes the original's place; with no selection, or one not in the list, the
            // recipe is appended.
            int index = Recipes.IndexOf(SelectedRecipe);
            if (index < 0)
            {
                Recipes.Add(recipe);
            }
            else
            {
                Recipes[index] = recipe;
            }
            Write();
            // Selecting the saved object makes DetailsViewModel reload a copy of it.
            SelectedRecipe = recipe;
        }

        [RelayCommand]
        private void RemoveRecipe()
        {
            // Removes the first matching entry; with nothing selected, Remove(null) normally finds
            // nothing.
            Recipes.Remove(SelectedRecipe);
            Write();
            SelectedRecipe = null;
        }

        private void Write()
        {
            // Creates the data folder on first save; existing folders are left untouched.
            Directory.CreateDirectory(Path.GetDirectoryName(recipesFile));
            // File.Create truncates, so the file always holds exactly the current list.
            using (FileStream stream = File.Create(recipesFile))
            {
                Serializer.Serialize(stream, Recipes);
            }
            OnPropertyChanged(nameof(FoundRecipes));
            OnPropertyChanged(nameof(Categories));
        }
    }
}
