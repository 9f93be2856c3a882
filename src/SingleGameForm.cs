namespace form
{
	/// <summary>Sizes the town's screens share.</summary>
	public static class SingleGameForm
	{
		/// <summary>The town's text size: the screen's default font.</summary>
		public const int TOWN_FONT_SIZE = Font.DEFAULT_SIZE;
	}
}
