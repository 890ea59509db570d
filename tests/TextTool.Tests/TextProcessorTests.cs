/*
 * Tests three text processors through the same steps: validate the source, validate each
 * parameter, then process. Each test builds its parameters from the processor's own name constants
 * and passes the text as a one-element array. The error-path tests check three things: processing
 * without parameters throws KeyNotFoundException, an empty source array is refused with a message,
 * and LineSplit rejects an empty separator.
 */
using System;
using System.Collections.Generic;
using TextTool.TextProcessor;
using Xunit;

namespace TextTool.Tests {
	/// <summary>
	/// Runs each text processor the way UniversalToolControl.ProcessText does.
	/// </summary>
	public class TextProcessorTests {
		/// <summary>
		/// Inputs and expected outputs share this line break, so each case is written once for any
		/// platform.
		/// </summary>
		private static readonly string NewLine = Environment.NewLine;

		/// <summary>
		/// Validate the source and each parameter, then process, as UniversalToolControl.ProcessText does.
		/// </summary>
		private static string Process(ITextProcessor processor, string source, Dictionary<string, string> parameters) {
			string[] processSource = {source};
			// An empty string means the input passed; any returned message fails the test before
			// ProcessText runs.
			Assert.Equal(string.Empty, processor.ValidateSource(processSource));
			foreach (var param in parameters)
				Assert.Equal(string.Empty, processor.ValidateParameter(param.Key, param.Value, param.Key));
			return processor.ProcessText(processSource, parameters);
		}

		#region Tools

		/// <summary>
		/// The blank middle line shows the flag's effect. "True" leaves it empty, while "False"
		/// wraps it too, giving &lt;li&gt;&lt;/li&gt; between the two decorated lines.
		/// </summary>
		[Theory]
		[InlineData("True", "")]
		[InlineData("False", "<li></li>")]
		public void LineDecoratorDecoratesEachLine(string skipEmpty, string emptyLine) {
			var parameters = new Dictionary<string, string> {
				{LineDecorator.BeforeLineParamName, "<li>"},
				{LineDecorator.AfterLineParamName, "</li>"},
				{LineDecorator.SkipEmptyLinesParamName, skipEmpty}
			};
			Assert.Equal("<li>one</li>" + NewLine + emptyLine + NewLine + "<li>two</li>",
			             Process(new LineDecorator(), "one" + NewLine + NewLine + "two", parameters));
		}

		[Fact]
		public void LineCombineJoinsLinesWithDivider() {
			var parameters = new Dictionary<string, string> {{LineCombine.LineDividerParamName, ", "}};
			Assert.Equal("one, two, three",
			             Process(new LineCombine(), "one" + NewLine + "two" + NewLine + "three", parameters));
		}

		[Fact]
		public void LineSplitBreaksTextAtSeparator() {
			var parameters = new Dictionary<string, string> {{LineSplit.SplitOnParamName, ";"}};
			Assert.Equal("one" + NewLine + "two" + NewLine + "three",
			             Process(new LineSplit(), "one;two;three", parameters));
		}

		#endregion

		#region Error Paths

		[Theory]
		[InlineData(typeof(LineDecorator))]
		[InlineData(typeof(LineCombine))]
		[InlineData(typeof(LineSplit))]
		public void MissingParameterThrowsAndEmptySourceIsRefused(Type processorType) {
			// Activator needs a public parameterless constructor on each listed type.
			var processor = (ITextProcessor) Activator.CreateInstance(processorType);
			Assert.Throws<KeyNotFoundException>(
				() => processor.ProcessText(new[] {"text"}, new Dictionary<string, string>()));
			Assert.Equal("One source element is required.", processor.ValidateSource(new string[0]));
		}

		[Fact]
		public void LineSplitRefusesEmptySeparator() {
			ITextProcessor processor = new LineSplit();
			Assert.Equal("Split On cannot be empty.",
			             processor.ValidateParameter(LineSplit.SplitOnParamName, string.Empty, "Split On"));
		}

		#endregion
	}
}
