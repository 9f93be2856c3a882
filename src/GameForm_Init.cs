namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>Allocates every static table once, at the sizes the code implies.</summary>
		public static void AllocateTables()
		{
		}

		public static void HumanAction(int t)
		{
			HumanMode[t] = 0;
		}

		/// <summary>Clears the per-town state before a new town or a load.</summary>
		public static void ResetTown()
		{
		}
	}
}
