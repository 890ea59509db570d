using System.Collections.Generic;

namespace TextTool.TextProcessor {
	/// <summary>
	/// Defines a basic text processing method.
	/// </summary>
	public interface ITextProcessor {
		/// <summary>
		/// Accept a single source string, and optional parameters to transform the source
		/// into some output string.
		/// </summary>
		/// <param name="source">The original text to be processed.</param>
		/// <param name="parameters">An array of parameters that may be passed to
		/// the processing algorithm.</param>
		/// <returns>The processed source text.</returns>
		string ProcessText(string[] source, IDictionary<string, string> parameters);

		/// <summary>
		/// Validates the source array before processing.
		/// </summary>
		/// <param name="source">See ProcessText.</param>
		/// <returns>An error message if the source cannot be validated, or an empty
		/// string if everything is valid.</returns>
		string ValidateSource(string[] source);

		/// <summary>
		/// Validates the value (and optionally falling back to the name) before processing.
		/// </summary>
		/// <param name="name">The name of the parameter.</param>
		/// <param name="value">The value of the parameter to validate.</param>
		/// <param name="friendlyName">A call to action name used in error messages.</param>
		/// <returns>An error message if the given value cannot be validated, or an
		/// empty string if the value is valid.</returns>
		string ValidateParameter(string name, string value, string friendlyName);
	}
}
