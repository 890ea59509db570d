/*
 * Text processor that breaks the first source string wherever the SplitOn parameter text occurs
 * and puts each piece on its own line. The separators are dropped and empty pieces are kept, so
 * splitting "a,,b" on "," gives three lines, the middle one empty.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TextTool.TextProcessor {
	public class LineSplit : ITextProcessor {
		#region Implementation of ITextProcessor

		public static string SplitOnParamName = "SplitOn";

		string ITextProcessor.ProcessText(string[] source, IDictionary<string, string> parameters) {

			if (source == null) throw new ArgumentNullException("source");
			if (source.Length == 0) throw new IndexOutOfRangeException("source must have at least one element");
			if (source[0] == null) throw new ArgumentNullException("source[0]");
			if (parameters == null) throw new ArgumentNullException("parameters");

			if (!parameters.ContainsKey(SplitOnParamName))
				throw new KeyNotFoundException(string.Format("Must contain the parameter '{0}'", SplitOnParamName));
			// An empty separator is refused here. ValidateParameter reports the same case in
			// user-facing form before this runs.
			if (string.IsNullOrEmpty(parameters[SplitOnParamName]))
				throw new ArgumentNullException(string.Format("'{0}' must be defined", SplitOnParamName));

			string[] lines = source[0].Split(new[] {parameters[SplitOnParamName]}, StringSplitOptions.None);

			var builder = new StringBuilder();

			for (int lineNum = 0; lineNum < lines.Length; lineNum++) {
				string currentLine = lines[lineNum];

				// A new line is written before each piece after the first, so the output has no
				// trailing line break.
				if (lineNum > 0) builder.AppendLine();
				builder.Append(currentLine);
			}
			return builder.ToString();
		}

		string ITextProcessor.ValidateSource(string[] source) {
			string result = string.Empty;

			if (source.Length == 0) result = "One source element is required.";

			return result;
		}

		string ITextProcessor.ValidateParameter(string name, string value, string friendlyName) {
			var result = string.Empty;
			// The message uses the friendly name when given and falls back to the parameter key
			// when it is null.
			if (name == SplitOnParamName && string.IsNullOrEmpty(value))
				result = string.Format("{0} cannot be empty.", friendlyName ?? name);
			return result;
		}

		#endregion
	}
}
