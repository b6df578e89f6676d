/*
 * Entry point: Awake saves the loader's logger in the static Log and then runs the boss
 * registration, so Log is already set when Initialize runs.
 */
using BepInEx;
using BepInEx.Logging;
using DiskCardGame.Zerg;

namespace ZergMod
{
	[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
	public class Plugin : BaseUnityPlugin
	{
		public const string PluginGuid = "zergmod";
		public const string PluginName = "ZergMod";
		public const string PluginVersion = "1.0.0";

		public static ManualLogSource Log;

		public void Awake()
		{
			Log = Logger;
			MyBossOpponent.Initialize();
		}
	}
}
