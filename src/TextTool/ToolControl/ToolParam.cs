using System;

namespace TextTool.ToolControl {
	/// <summary>
	/// Represents a single parameter on a <see cref="UniversalToolControl"/>. Used in a
	/// ObservableCollection&lt;ToolParam&gt; to create a list of parameters.
	/// </summary>
	public class ToolParam {
		/// <summary>
		/// Indicates the type of control to create in a <see cref="UniversalToolControl"/>.
		/// </summary>
		public enum ParamType { Text, Checkbox };

		/// <summary>
		/// Chooses a text box or a checkbox in UniversalToolControl; any other value throws when
		/// the controls are built.
		/// </summary>
		public ParamType Type { get; set; }
		public string DisplayName { get; set; }
		public string ParamName { get; set; }
		/// <summary>
		/// Edited through the generated control's binding and passed to the processor under
		/// ParamName.
		/// </summary>
		public string Value { get; set; }
	}
}
