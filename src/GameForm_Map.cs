namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>Whether the map overview shows the funds and the town name in its top left box;
		/// nothing in the game turns it on.</summary>
		internal static bool HidariUeEnabled;

		/// <summary>Whether the screen is the small 240-wide layout, where the map overview has no
		/// room for the buildings' names.</summary>
		public static bool IsMapView_Small()
		{
			return GameView.GetInstance().GetGameWidth() <= 240;
		}

		/// <summary>
		/// Writes building t's name above its tile on the map overview (SubForm, ModeForm 16), which
		/// puts tile X, Y at WX + X*4 - Y*4, TMapY + X*2 + Y*2 - MapTakasa/20*2.
		/// </summary>
		public static void DrawBillInfoTitle(Graphics g, int t)
		{
			GameView view = GameView.GetInstance();
			int x = view.GetGameWidth() / 2 + MapMaxY * 4 - (MapMaxX * 4 + MapMaxY * 4) / 2 - 2 + BillPointX[t] * 4 - BillPointY[t] * 4;
			int y = view.GetGameHeight() / 2 - 60 + BillPointX[t] * 2 + BillPointY[t] * 2 - MapTakasa[BillPointX[t]][BillPointY[t]] / 20 * 2;
			g.SetColor(30, 30, 30);
			g.DrawString(LF("11,,+1"), KentikuName[BillKentiku[t]], x, y, 2 | 64);
		}
	}
}
