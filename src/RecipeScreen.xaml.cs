/*
 * Switches a recipe view between read and edit layouts and handles recipe deletion and picture
 * changes. EnableEdit and EnableRecipeDisplay toggle the same paired display and edit controls in
 * opposite directions. The two public edit entry points then choose which menu bar appears:
 * menuAdd for a new recipe or menuEdit for an existing one. Deletion and picture changes reach the
 * view models through the Locator resource, while navigation goes through
 * OdnosnikDoGlownejAplikacji.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Tastebooky
{
    public partial class RecipeScreen : UserControl
    {
        public AppWindow OdnosnikDoGlownejAplikacji { get; set; }
        public RecipeScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared half of both edit modes, so callers set the menu bars afterwards. infoDisplay is
        /// Collapsed rather than Hidden, so it gives up its layout space instead of leaving a gap.
        /// The photo is dimmed to half opacity.
        /// </summary>
        private void EnableEdit()
        {
            infoDisplay.Visibility = Visibility.Collapsed;
            infoEdit.Visibility = Visibility.Visible;
            ingredientsDisplay.Visibility = Visibility.Hidden;
            ingredientsEdit.Visibility = Visibility.Visible;
            notesDisplay.Visibility = Visibility.Hidden;
            notesEdit.Visibility = Visibility.Visible;
            directionsDisplay.Visibility = Visibility.Hidden;
            directionsEdit.Visibility = Visibility.Visible;
            titleDisplay.Visibility = Visibility.Hidden;
            titleEdit.Visibility = Visibility.Visible;
            addDeleteOptions.Visibility = Visibility.Visible;
            foto.Opacity = 0.5;
        }
        public void EnableEditNewRecipe()
        {
            EnableEdit();
            menuEdit.Visibility = Visibility.Hidden;
            menuRead.Visibility = Visibility.Hidden;
            menuAdd.Visibility = Visibility.Visible;
        }
        public void EnableEditExistingRecipe()
        {
            EnableEdit();
            menuEdit.Visibility = Visibility.Visible;
            menuRead.Visibility = Visibility.Hidden;
            menuAdd.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// These click handlers delegate to the parameterless public methods, so other code can
        /// switch modes without event arguments.
        /// </summary>
        private void EnableEditExistingRecipe(object sender, RoutedEventArgs e)
        {
            EnableEditExistingRecipe();
        }

        private void EnableRecipeDisplay(object sender, RoutedEventArgs e)
        {
            EnableRecipeDisplay();
        }
        public void EnableRecipeDisplay()
        {
            infoDisplay.Visibility = Visibility.Visible;
            infoEdit.Visibility = Visibility.Collapsed;
            ingredientsDisplay.Visibility = Visibility.Visible;
            ingredientsEdit.Visibility = Visibility.Hidden;
            notesDisplay.Visibility = Visibility.Visible;
            notesEdit.Visibility = Visibility.Hidden;
            directionsDisplay.Visibility = Visibility.Visible;
            directionsEdit.Visibility = Visibility.Hidden;
            titleDisplay.Visibility = Visibility.Visible;
            titleEdit.Visibility = Visibility.Hidden;
            menuAdd.Visibility = Visibility.Hidden;
            menuEdit.Visibility = Visibility.Hidden;
            menuRead.Visibility = Visibility.Visible;
            addDeleteOptions.Visibility = Visibility.Hidden;
            foto.Opacity = 1;
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.MoveBack(null, null);
        }

        private void ShowAlertBox(object sender, RoutedEventArgs e)
        {
            WarningWindow zapytanie = new WarningWindow();
            zapytanie.Question = Localization.WarningDeleteRecipe;
            zapytanie.ShowDialog();
            // DialogResult is nullable. A window closed without setting it gives null, which
            // counts as no, so the recipe is removed only on an explicit confirmation.
            if (zapytanie.DialogResult ?? false)
            {
                Tastebooky.ViewModels.ViewModelLocator viewModelLocator = (Tastebooky.ViewModels.ViewModelLocator)this.FindResource("Locator");
                // The recipe is removed through the Master view model before Close navigates back
                // to the previous screen.
                viewModelLocator.Master.RemoveRecipeCommand.Execute(null);
                Close(sender, e);
            }
        }

        private void AddDeleteOptions_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "Images (*.jpeg *.jpg *.png *.gif *.bmp)|*.jpeg;*.jpg;*.png;*.gif;*.bmp";
            if (dlg.ShowDialog() ?? false)
            {
                string appFolder;
                string ImageStorageFolder;
                // przygotowanie folderu docelowego
                // znalezienie ścieżki folderu aplikacji i folderu z obrazkami
                appFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Tastebooky");
                ImageStorageFolder = Path.Combine(appFolder, "img");
                // jeżeli folder docelowy nie istnieje, tworzymy go
                if (!Directory.Exists(ImageStorageFolder))
                {
                    // CreateDirectory also creates the Tastebooky parent folder under the roaming
                    // ApplicationData path when that folder is missing.
                    Directory.CreateDirectory(ImageStorageFolder);
                }
                // skopiowanie obrazka  
                string PlikDocelowy = Path.Combine(ImageStorageFolder, Guid.NewGuid().ToString() + Path.GetExtension(dlg.FileName));
                // The copy gets a fresh GUID name and keeps the source extension, so
                // C:\pics\cake.JPG becomes img\<guid>.JPG. Pictures that share a file name
                // therefore do not clash in the storage folder.
                File.Copy(dlg.FileName, PlikDocelowy, true);
                // zmiana ścieżki do obrazka w wybranym przepisie
                Tastebooky.ViewModels.ViewModelLocator viewModelLocator = (Tastebooky.ViewModels.ViewModelLocator)this.FindResource("Locator");
                // The recipe stores the path of the copy, not of the original file, so it keeps
                // its picture even if the source file is later moved or deleted.
                viewModelLocator.Details.SelectedRecipe.ImagePath = PlikDocelowy;
            }
        }
        private void ShowNewRecipe(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowNewRecipeFrom(AppWindow.Screens.FindRecipes);
        }
        private void ShowNewRecipeWithoutHistory(object sender, RoutedEventArgs e)
        {
            OdnosnikDoGlownejAplikacji.ShowNewRecipeWithoutHistory(sender, e);
        }
    }
}
