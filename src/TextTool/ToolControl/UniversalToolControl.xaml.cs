/*
 * Reusable text tool panel. The host supplies a Processor and a list of ToolParam entries, and the
 * control builds one grid row of inputs for them, each bound to its entry's Value. Processing
 * wraps the source box text in a one-element array and has the processor validate it and every
 * parameter. It then gathers the parameters into a dictionary keyed by ParamName and writes the
 * output into the result box. Any exception ends in a warning message box rather than propagating.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MessageBox = System.Windows.MessageBox;

namespace TextTool.ToolControl {
	/// <summary>
	/// Defines a UI Control, that processes text according to Processor, and any extra state defined
	/// by ProcessLabel, ResultLabel, and SourceLabel.
	/// </summary>
	/// <remarks>
	/// This class is expected to be configured by the client to achieve a desired function. No interaction
	/// with Result is this class is expected to "just work".  Only Processor, ProcessLabel, SourceLabel, and
	/// ResultLabel should need to be configured.
	/// </remarks>
	public partial class UniversalToolControl {
		#region Private Members

		private string _sourceLabel;
		private ObservableCollection<ToolParam> _toolParameters;
		private string _resultLabel;
		private string _processLabel;

		#endregion

		#region Public Properties

		public string SourceLabel {
			get { return _sourceLabel; }
			set {
				_sourceLabel = value;
				SourceDescription.Content = _sourceLabel;
			}
		}

		public ObservableCollection<ToolParam> ToolParameters {
			get { return _toolParameters; }
			set {
				_toolParameters = value;
				// The grid is rebuilt only when this collection raises CollectionChanged, so
				// assigning an already filled collection does not draw its parameters by itself.
				_toolParameters.CollectionChanged += ToolParameters_CollectionChanged;
			}
		}

		public string ResultLabel {
			get { return _resultLabel; }
			set {
				_resultLabel = value;
				ResultDescription.Content = _resultLabel;
			}
		}

		public string ProcessLabel {
			get { return _processLabel; }
			set {
				_processLabel = value;
				Process.Content = _processLabel;
			}
		}

		public TextProcessor.ITextProcessor Processor { get; set; }

		#endregion

		public UniversalToolControl() {
			InitializeComponent();
			SourceLabel = "Source:";
			ResultLabel = "Result:";
			ProcessLabel = "_Process";
			ToolParameters = new ObservableCollection<ToolParam>();
		}

		private void Source_GotFocus(object sender, RoutedEventArgs e) {
			// With auto-clear on, every focus wipes the box. PasteIntoSource focuses first and
			// only then sets the text, so pasted text survives.
			if (Settings.GetInstance().SourceAutoClear) Source.Text = String.Empty;
		}

		private void Process_Click(object sender, RoutedEventArgs e) {
			// Moving focus onto the button takes it out of any parameter text box. A TextBox
			// binding updates its source on lost focus by default, so the latest typed value
			// reaches ToolParam.Value before processing.
			Process.Focus();
			ProcessText();
		}

		private void ToolParameters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			// Each change discards all generated controls and columns and rebuilds them from the
			// whole list, so list order is left-to-right order on screen. For example, a text and
			// a checkbox parameter use columns 0, 1 and 2.
			Parameters.Children.Clear();
			Parameters.ColumnDefinitions.Clear();

			int currentColumn = 0;

			foreach (ToolParam param in ToolParameters) {
				switch (param.Type) {
					case ToolParam.ParamType.Text:
						var txtLabel = new Label {
							Content = param.DisplayName,
							Margin = new Thickness(5, 2, 2, 2)
						};
						AddParameter(txtLabel, true, currentColumn++);

						var txtText = new TextBox { Text = param.Value, Margin = new Thickness(2, 2, 5, 2) };
						AddParameter(txtText, false, currentColumn++);

						var txtTextBinding = new Binding {Path = new PropertyPath("Value"), Source = param};
						txtText.SetBinding(TextBox.TextProperty, txtTextBinding);

						break;
					case ToolParam.ParamType.Checkbox:
						var checkbox = new CheckBox { Content = param.DisplayName, Margin = new Thickness(5, 2, 5, 2) };
						AddParameter(checkbox, true, currentColumn++);

						var checkBinding = new Binding {Path = new PropertyPath("Value"), Source = param};
						checkbox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, checkBinding);

						break;
					default:
						throw new NotImplementedException(string.Format("Unknown parameter type '{0}'",
						                                                param.Type.ToString()));
				}
			}
		}

		private void AddParameter(Control control, bool bindWidth, int currentColumn) {
			control.VerticalAlignment = VerticalAlignment.Center;

			var labelColDef = new ColumnDefinition();
			if (bindWidth) {
				// For labels and checkboxes the column follows the control's Width. A text box
				// column keeps the default star width and takes the remaining space.
				var labelWidthBinding = new Binding {Path = new PropertyPath(WidthProperty), Source = control};
				labelColDef.SetBinding(ColumnDefinition.WidthProperty, labelWidthBinding);
			}

			Parameters.ColumnDefinitions.Add(labelColDef);
			Parameters.Children.Add(control);
			Grid.SetRow(control, 0);
			Grid.SetColumn(control, currentColumn);
		}

		private void CopyResult_Click(object sender, RoutedEventArgs e) {
			CopyFromResult();
		}

		private void PasteSource_Click(object sender, RoutedEventArgs e) {
			PasteIntoSource();
		}

		private void PasteProcessCopy_Click(object sender, RoutedEventArgs e) {
			PasteProcessCopyText();
		}

		private void CopyFromResult() {
			Result.Focus();
			Result.SelectAll();
			Clipboard.SetText(Result.Text);
		}

		private void PasteIntoSource() {
			Source.Focus();
			Source.Text = Clipboard.GetText();
			Source.SelectAll();
		}

		private void PasteProcessCopyText() {
			PasteIntoSource();
			// The result is copied only when processing succeeded, so after a failure the
			// clipboard still holds the pasted source.
			if (ProcessText()) CopyFromResult();
		}

		/// <summary>
		/// Make the call to Processor, formatting exceptions for a MessagBox, and updating Result.
		/// </summary>
		/// <returns>True if Processing has fired off correctly, false if it has not.</returns>
		/// <remarks>This method correctly handles null for Processor. It throws an exception, telling
		/// the user to set the processor before using.</remarks>
		private bool ProcessText() {
			var result = false;

			try {
				if (Processor == null)
					throw new Exception("Processor was not specified.  Unable to process text.");

				string[] processSource = {Source.Text};
				string validateResult = Processor.ValidateSource(processSource);
				if (!string.IsNullOrEmpty(validateResult)) throw new Exception(validateResult);

				var processParams = new Dictionary<string, string>();
				foreach (var param in ToolParameters) {
					// The display name, stripped of access-key underscores and colons, becomes the
					// friendly name in messages; "_Split on:" gives "Split on".
					validateResult = Processor.ValidateParameter(
						param.ParamName, param.Value,
						param.DisplayName.Replace("_", string.Empty).Replace(":", string.Empty));
					if (!string.IsNullOrEmpty(validateResult)) throw new Exception(validateResult);
					// A repeated ParamName makes Add throw, which ends in the message box like any
					// other error.
					processParams.Add(param.ParamName, param.Value);
				}

				string resultText = Processor.ProcessText(processSource, processParams);

				Result.Text = resultText;
				// A failure leaves the previous result text in place, because the result box is
				// written only after the processor returns.
				result = true;
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, "Unable to Process Text", MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			return result;
		}
	}
}
