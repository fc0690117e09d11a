/*
 * Yes/no dialog whose text is set through Question; the Yes handler sets DialogResult to true,
 * which also closes a window opened with ShowDialog.
 */
using System.Windows;

namespace Tastebooky
{
    public partial class WarningWindow : Window
    {
        public WarningWindow()
        {
            InitializeComponent();
        }

        public string Question
        {
            get { return questionText.Text; }
            set { questionText.Text = value; }
        }

        private void Yes(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
