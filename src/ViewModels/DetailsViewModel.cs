/*
 * Holds the working copy of the recipe being viewed or edited, kept apart from the master list
 * until Save hands it over.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Tastebooky.Model;

namespace Tastebooky.ViewModels
{
    public partial class DetailsViewModel : ObservableObject
    {
        public DetailsViewModel(MasterViewModel master)
        {
            Master = master;
            // Any change of the master selection, including the one made by Save, replaces the
            // working copy with a fresh copy of the new selection.
            Master.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(MasterViewModel.SelectedRecipe))
                {
                    Cancel();
                }
            };
        }

        public MasterViewModel Master { get; }

        [ObservableProperty]
        private Recipe selectedRecipe;

        public void NewRecipe()
        {
            // Clearing the selection first fires Cancel, which sets the working copy to null; the
            // blank recipe must be assigned afterwards or it would be wiped.
            Master.SelectedRecipe = null;
            SelectedRecipe = new Recipe();
        }

        [RelayCommand]
        private void Save()
        {
            // Master writes the file and then reselects this object, which the handler above turns
            // back into a separate copy.
            Master.Save(SelectedRecipe);
        }

        [RelayCommand]
        private void Cancel()
        {
            SelectedRecipe = Master.SelectedRecipe?.Copy();
        }
    }
}
