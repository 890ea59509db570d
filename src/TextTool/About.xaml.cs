/*
 * Shows an About window whose label reports the running assembly's version, and closes when its
 * button is clicked.
 */
using System.Reflection;
using System.Windows;

namespace TextTool {
	/// <summary>
	/// Interaction logic for About.xaml
	/// </summary>
	public partial class About : Window {
		public About() {
			InitializeComponent();
			ProgramVersion.Content = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
		}

		private void CloseAbout_Click(object sender, RoutedEventArgs e) {
			Close();
		}
	}
}
