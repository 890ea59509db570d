namespace TextTool {
	/// <summary>
	/// Interaction logic for App.xaml.
	/// </summary>
	/// <remarks>
	/// This is an auto-generated class and most of the code is auto-generated.
	/// You will not see the Main() method here if you are using VS11+.  In that case
	/// Main() is found in obj/x86/[Debug|Release]/App.g.cs. The auto-generation caused by the
	/// build files will add the underlying Main to this partial class.
	///</remarks>
	public partial class App {
	}
}
