// Plain stand-in for the BepInEx plug-in loader: only the members that are called.
using System;
using BepInEx.Logging;

namespace BepInEx
{
	[AttributeUsage(AttributeTargets.Class)]
	public class BepInPlugin : Attribute
	{
		public BepInPlugin(string GUID, string Name, string Version)
		{
		}
	}

	public class BaseUnityPlugin : UnityEngine.MonoBehaviour
	{
		protected ManualLogSource Logger = new ManualLogSource();
	}
}

namespace BepInEx.Logging
{
	public class ManualLogSource
	{
		public void LogInfo(object data) => Console.WriteLine("[Info] " + data);
	}
}
