// Stand-in for the missing phone game framework's build settings.
namespace bririlin.common.cfg
{
	public static class Config
	{
		// This is the trial (Lite) build: its checks stay in force. Keep it true.
		public const bool TRIAL_VERSION = true;

		// Debug screens, debug keys and log output are off.
		public const bool DEBUG = false;
		public const bool DEBUG_CMD = false;
		public const bool PRINT = false;

		// Product id put into the lineup's store addresses ("<pid>").
		public const int PID = 0;

		// Store platform; 2 opens lineup addresses at once without a confirm dialog. Not that here.
		public const int APPLI_TYPE = 0;
	}
}
