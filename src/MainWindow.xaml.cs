/*
 * Opens a new, non-modal SecondWindow on each click of one button and closes itself on another.
 */
using System.Windows;

namespace Testprogramm
{
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			this.InitializeComponent();
		}

		void ButtonNeuesFenster(object sender, RoutedEventArgs e)
		{
            var neuesFenster = new SecondWindow();
            neuesFenster.Show();
		}

        void ButtonBeendenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
	}
}
