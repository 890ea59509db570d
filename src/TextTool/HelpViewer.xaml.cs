/*
 * Help window whose link click starts the website URL from the resources as a process, without
 * listening for its exit.
 */
using System.Diagnostics;
using System.Windows;

namespace TextTool {
	/// <summary>
	/// Interaction logic for HelpViewer.xaml
	/// </summary>
	public partial class HelpViewer : Window {
		public HelpViewer() {
			InitializeComponent();
		}

		private void UrlLink_Click(object sender, RoutedEventArgs e) {
			var browser = new Process { EnableRaisingEvents = false };
			browser.StartInfo.FileName = Properties.Resources.WebsiteURL;
			browser.Start();
		}
	}
}
