namespace TextTool {
	/// <summary>
	/// Maintains application settings that need to persist to disk.
	/// </summary>
	/// <remarks>
	/// Implemented as a singleton. Use GetInstance() to retrieve the singleton.
	/// </remarks>
	class Settings {

		/// <summary>
		/// Read when a source box gains focus; true empties that box. Defaults to false.
		/// </summary>
		public bool SourceAutoClear { get; set; }

		/// <summary>
		/// Must be defined to prevent the compiler
		/// from providing a default constructor.
		/// </summary>
		protected Settings() {
			SourceAutoClear = false;
		}

		private static Settings _instance;

		/// <summary>
		/// Creates the shared instance on first use; every later call returns that same object.
		/// </summary>
		public static Settings GetInstance() {
			if (_instance == null)
				_instance = new Settings();
			return _instance;
		}
	}


}
