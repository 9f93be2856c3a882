namespace form
{
	/// <summary>Settings of this build of the game.</summary>
	public static class GameDefines
	{
		/// <summary>The game's web site. It points at this machine; the browser stand-in only prints it.</summary>
		public static readonly string URL_SITE = System.Environment.GetEnvironmentVariable("TOWN_URL_SITE") ?? "http://localhost/";

		/// <summary>No ad service in this build.</summary>
		public const bool ADMOB_ENABLE = false;

		/// <summary>The title shows the language form's button (its exit button on this host).</summary>
		public const bool NoLanguageFrom = false;

		/// <summary>No platform SDK asks to be told of the quit.</summary>
		public const bool B_NeedCallSDKQuit = false;
	}
}
