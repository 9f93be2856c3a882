using System.Drawing;
using System.IO;
using form;
using Xunit;
using Canvas = bririlin.unity.ui.Canvas;
using Image = bririlin.unity.ui.Image;

namespace Tests
{
	public class MapDrawTests
	{
		// The screen pixel at the middle of the pointer tile, as RenderGameScreen projects it.
		static Color AtPointerTile()
		{
			int x = GameForm.PointX * 30 - GameForm.PointY * 30 + 30 - GameForm.CameraX;
			int y = GameForm.PointX * 15 + GameForm.PointY * 15 - 15 * (GameForm.MapTakasa[GameForm.PointX][GameForm.PointY] / 20) + 14 - GameForm.CameraY;
			return Canvas.GetInstance().Screen.GetPixel(x * GameForm.scale_ / 100, y * GameForm.scale_ / 100);
		}

		[Fact]
		public void TheTownViewIsRenderedEveryFrameWithTheCursorOnThePointerTile()
		{
			Game.Start();
			Game.Press(Canvas.SELECT);	// スタート, an empty slot: the new town's screens
			Game.Press(Canvas.SELECT);
			Game.Frames(1);
			Game.Press(Canvas.SELECT);	// the first field, down to the start row, and start
			for (int i = 0; i < 4; i++) {
				Game.Press(Canvas.DOWN);
			}
			Game.Press(Canvas.SELECT);
			GameForm.HelpTalk[0] = 6;	// no talk, and days long enough that no event opens
			GameForm.TimeDayWidth = 1000;
			// The art is missing: the cursor sheet becomes one solid colour to be seen.
			using (Bitmap bmp = new Bitmap(240, 120))
			using (MemoryStream png = new MemoryStream()) {
				using (Graphics g = Graphics.FromImage(bmp)) {
					g.Clear(Color.Magenta);
				}
				bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
				GameForm.imgComTouch_ = Image.Load(png.ToArray());
			}
			GameForm.PointerMode = 1;	// 破壊: the pointer tile is marked
			GameForm.PointerIndex = 2;
			Game.Frames(1);
			Assert.Equal(Color.Magenta.ToArgb(), AtPointerTile().ToArgb());
			int pointX = GameForm.PointX, cameraX = GameForm.CameraX;
			for (int i = 0; i < 8; i++) {
				Game.Press(Canvas.RIGHT);
			}
			Assert.True(GameForm.PointX > pointX && GameForm.CameraX > cameraX);
			Assert.Equal(Color.Magenta.ToArgb(), AtPointerTile().ToArgb());
		}
	}
}
