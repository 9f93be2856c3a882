namespace form
{
	public partial class SubForm : MyFormBase
	{
		// Indices into the windowret layout arrays (box edges).
		private const int WNDRET_BOX_TOP = 6, WNDRET_BOX_RIGHT = 7, WNDRET_BOX_BOTTOM = 8, WNDRET_BOX_LEFT = 9;

		public override bool Update()
		{
			base.Update();
			return true;
		}

		private void _draw2(Graphics g)
		{
		}

		void DrawMenu(Graphics g, string[] items, int x, int y, int sel)
		{
		}
	}
}
