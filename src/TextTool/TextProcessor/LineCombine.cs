/*
 * Text processor that joins the lines of the first source string into one string, with the
 * LineDivider parameter between them. Lines are split only on Environment.NewLine, so other line
 * endings stay inside a line. For example, the divider ", " turns "a", newline, "b" into "a, b".
 * Empty lines are kept, so each one still adds a divider.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TextTool.TextProcessor {
	public class LineCombine : ITextProcessor {
		#region Constants

		public const string LineDividerParamName = "LineDivider";

		#endregion

		#region Implementation of ITextProcessor

		string ITextProcessor.ProcessText(string[] source, IDictionary<string, string> parameters) {

			if (source == null) throw new ArgumentNullException("source");
			if (source.Length == 0) throw new IndexOutOfRangeException("source requires one element");
			if (source[0] == null) throw new ArgumentNullException("source[0]");
			if (parameters == null) throw new ArgumentNullException("parameters");

			if (!parameters.ContainsKey(LineDividerParamName))
				throw new KeyNotFoundException(string.Format("Missing required parameter {0}", LineDividerParamName));

			string[] lines = source[0].Split(new[] {Environment.NewLine}, StringSplitOptions.None);

			var builder = new StringBuilder();

			for (int lineNum = 0; lineNum < lines.Length; lineNum++) {
				string currentLine = lines[lineNum];
				// The divider is written before every line except the first, so none is left at
				// either end. A null divider value appends nothing.
				if (lineNum > 0) builder.Append(parameters[LineDividerParamName]);
				builder.Append(currentLine);
			}
			return builder.ToString();
		}

		string ITextProcessor.ValidateSource(string[] source) {
			string result = string.Empty;

			if (source.Length == 0) result = "One source element is required.";

			return result;
		}

		/// <summary>
		/// Every parameter is accepted, so a missing LineDivider key is only reported by
		/// ProcessText.
		/// </summary>
		string ITextProcessor.ValidateParameter(string name, string value, string friendlyName) {
			var result = string.Empty;
			return result;
		}

		#endregion
	}
}
