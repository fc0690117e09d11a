/*
 * Code-behind for a window that only loads its XAML-defined content.
 */
using System.Windows;

namespace Tastebooky
{
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }
    }
}
