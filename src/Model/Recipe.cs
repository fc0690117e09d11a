/*
 * Recipe data object with change-notifying string properties generated from its private fields,
 * serialized as XML by the master view model and copied to make an editable working version.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Tastebooky.Model
{
    public partial class Recipe : ObservableObject
    {
        [ObservableProperty]
        private string title;

        [ObservableProperty]
        private string category;

        [ObservableProperty]
        private string ingredients;

        [ObservableProperty]
        private string notes;

        [ObservableProperty]
        private string directions;

        [ObservableProperty]
        private string imagePath;

        /// <summary>
        /// Copies all six fields into a new object; because strings are immutable, editing the copy
        /// never alters the original, which lets Cancel discard edits.
        /// </summary>
        public Recipe Copy()
        {
            return new Recipe
            {
                Title = Title,
                Category = Category,
                Ingredients = Ingredients,
                Notes = Notes,
                Directions = Directions,
                ImagePath = ImagePath,
            };
        }
    }
}
