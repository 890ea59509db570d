using System;
using System.Collections.Generic;
using System.Text;

namespace TextTool.TextProcessor {
	/// <summary>
	/// Decorate each line with a header and footer.
	/// </summary>
	/// <remarks>
	/// Text is split into lines on the Environment.NewLine character.
	/// </remarks>
	public class LineDecorator : ITextProcessor {
		#region Constants

		public const string BeforeLineParamName = "BeforeLine";
		public const string AfterLineParamName = "AfterLine";
		public const string SkipEmptyLinesParamName = "SkipEmpty";

		#endregion

		#region Implementation of ITextProcessor

		/// <summary>
		/// Break a string into lines, and decorate each line
		/// with a header and footer.
		/// </summary>
		/// <param name="source">The source text to be processed.</param>
		/// <param name="parameters">Any parameters required for processing.</param>
		/// <returns>The original source text with lines decorated.</returns>
		/// <exception cref="ArgumentNullException">
		/// source, parameters, or source[0] are null
		/// </exception>
		/// <exception cref="IndexOutOfRangeException">
		/// source.Length == 0
		/// </exception>
		/// <exception cref="KeyNotFoundException">
		/// parameters does not contain key BeforeLineParamName or  AfterLineParamName
		/// </exception>
		/// <remarks>
		/// Text is split into lines on the Environment.NewLine character.
		/// </remarks>
		string ITextProcessor.ProcessText(string[] source, IDictionary<string, string> parameters) {

			if (source == null) throw new ArgumentNullException("source");
			if (source.Length == 0) throw new IndexOutOfRangeException("source requires one element");
			if (source[0] == null) throw new ArgumentNullException("source[0]");
			if (parameters == null) throw new ArgumentNullException("parameters");

			if (!parameters.ContainsKey(BeforeLineParamName))
				throw new KeyNotFoundException(
					string.Format("Missing required parameter {0}", BeforeLineParamName));
			if (!parameters.ContainsKey(AfterLineParamName))
				throw new KeyNotFoundException(
					string.Format("Missing required parameter {0}", AfterLineParamName));

			// Empty entries are kept, so blank lines, including one after a trailing newline, are
			// decorated unless SkipEmpty applies.
			string[] lines = source[0].Split(new[] {Environment.NewLine}, StringSplitOptions.None);

			var builder = new StringBuilder();

			for (int lineNum = 0; lineNum < lines.Length; lineNum++) {
				string currentLine = lines[lineNum];

				// A newline goes before every line after the first, even a skipped one, so the
				// line count is preserved. For example, "a", NewLine, "", NewLine, "b" with "<",
				// ">" and SkipEmpty "true" gives "<a>", NewLine, NewLine, "<b>".
				if (lineNum > 0) builder.AppendLine();
				// A line is left bare only when SkipEmpty is present, equals "True" ignoring case,
				// and the line is empty. Any other SkipEmpty value decorates every line.
				if (!parameters.ContainsKey(SkipEmptyLinesParamName) ||
				    !string.Equals(parameters[SkipEmptyLinesParamName], Boolean.TrueString,
				                   StringComparison.CurrentCultureIgnoreCase) ||
				    !string.IsNullOrEmpty(currentLine)) {
					// A null BeforeLine or AfterLine value is treated as empty.
					builder.Append(parameters[BeforeLineParamName] ?? string.Empty)
						.Append(currentLine)
						.Append(parameters[AfterLineParamName] ?? string.Empty);					
				}
			}
			return builder.ToString();
		}

		string ITextProcessor.ValidateSource(string[] source) {
			string result = string.Empty;

			if (source.Length == 0) result = "One source element is required.";

			return result;
		}

		/// <summary>
		/// All parameter values are accepted, including null.
		/// </summary>
		string ITextProcessor.ValidateParameter(string name, string value, string friendlyName) {
			var result = string.Empty;
			return result;
		}

		#endregion
	}
}
