/*
 * Supplies every UI text in English or Polish, picked on each read from a culture that can be
 * changed at run time.
 */
using System.Globalization;

namespace Tastebooky
{
    public static class Localization
    {
        /// <summary>
        /// Starts as the UI culture at startup; App.ChangeLanguage and the tests replace it.
        /// </summary>
        public static CultureInfo Culture { get; set; } = CultureInfo.CurrentUICulture;

        /// <summary>
        /// Only the two-letter language code is compared, so "pl-PL" yields Polish, while any other
        /// culture, such as "de-DE" or "en-US", falls back to English.
        /// </summary>
        private static string Text(string english, string polish) => Culture.TwoLetterISOLanguageName == "pl" ? polish : english;

        /// <summary>
        /// Each property is computed on every get, so a culture change affects the next read
        /// without any notification to existing bindings.
        /// </summary>
        public static string WarningDeleteRecipe => Text("Delete this recipe?", "Usunąć ten przepis?");
        public static string FindRecipe => Text("Find a recipe", "Znajdź przepis");
        public static string AddNewRecipe => Text("Add a recipe", "Dodaj przepis");
        public static string SelectCategory => Text("Categories", "Kategorie");
        public static string Settings => Text("Settings", "Ustawienia");
        public static string About => Text("About", "O programie");
        public static string AboutText => Text("Your own recipe book.", "Twoja książka z przepisami.");
        public static string Back => Text("Back", "Wstecz");
        public static string Yes => Text("Yes", "Tak");
        public static string No => Text("No", "Nie");
        public static string ChoosePhoto => Text("Choose a photo", "Wybierz zdjęcie");
        public static string Edit => Text("Edit", "Edytuj");
        public static string Delete => Text("Delete", "Usuń");
        public static string Save => Text("Save", "Zapisz");
        public static string Cancel => Text("Cancel", "Anuluj");
        public static string Category => Text("Category", "Kategoria");
        public static string Ingredients => Text("Ingredients", "Składniki");
        public static string Notes => Text("Notes", "Notatki");
        public static string Directions => Text("Directions", "Przygotowanie");
    }
}
