/*
 * Builds the single master and details view model pair, storing recipes in recipes.xml inside a
 * Tastebooky folder under the user's roaming application data.
 */
using System;
using System.IO;

namespace Tastebooky.ViewModels
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            Master = new MasterViewModel(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Tastebooky", "recipes.xml"));
            Details = new DetailsViewModel(Master);
        }

        public MasterViewModel Master { get; }

        public DetailsViewModel Details { get; }
    }
}
