/*
 * Main window that ties its source auto-clear menu check to the shared Settings singleton and
 * opens the website and an About dialog. It keeps at most one help viewer at a time. The field is
 * set when the help command runs and cleared when that window closes, so the next request builds a
 * fresh one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using MessageBox = System.Windows.MessageBox;

namespace TextTool {
	/// <summary>
	/// The main window for the Text Tool.
	/// </summary>
	/// <remarks>The main window links all the main parts
	/// of the application functionality together, so there is something
	/// for a user to interact with.</remarks>
	public partial class MainWindow {
		public MainWindow() {
			InitializeComponent();
			var settings = Settings.GetInstance();
			// The menu's check is bound to SourceAutoClear on the same Settings instance that
			// UniversalToolControl reads when its source box gets focus.
			var sourceClearBinding = new Binding {Path = new PropertyPath("SourceAutoClear"), Source = settings};
			ClearSource.SetBinding(System.Windows.Controls.MenuItem.IsCheckedProperty, sourceClearBinding);
		}

		private void Exit_Click(object sender, RoutedEventArgs e) {
			Close();
		}

		private void LaunchBrowser(string url) {
			// An empty or null URL is rejected before any process is started.
			if (string.IsNullOrEmpty(url)) throw new ArgumentNullException("url");
			var browser = new Process { EnableRaisingEvents = false };
			browser.StartInfo.FileName = url;
			browser.Start();
		}

		private void VisitWebsite_Click(object sender, RoutedEventArgs e) {
			LaunchBrowser(Properties.Resources.WebsiteURL);
		}

		private void About_Click(object sender, RoutedEventArgs e) {
			var about = new About();
			about.ShowDialog();
		}

		#region HelpCommand

		private HelpViewer _viewerInstance;

		/// <summary>
		/// Clearing the field lets Help_Executed create a new viewer, because a closed WPF window
		/// cannot be shown again.
		/// </summary>
		private void _viewerInstance_Closed(object sender, EventArgs e) {
			_viewerInstance = null;
		}

		private void Help_Executed(object sender, ExecutedRoutedEventArgs e) {
			if (_viewerInstance == null) {
				_viewerInstance = new HelpViewer();
				_viewerInstance.Closed += _viewerInstance_Closed;
			}
			_viewerInstance.Show();
			_viewerInstance.Focus();
		}

		private void Help_CanExecute(object sender, CanExecuteRoutedEventArgs e) {
			e.CanExecute = true;
		}

		#endregion

	}
}
