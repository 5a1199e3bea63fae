// Stand-in for the Unity engine's application services (Application, Debug, SystemInfo, Handheld, TouchScreenKeyboard, Texture2D, SendMessageOptions and misc enums): headless; see README.
using System;
using System.Globalization;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Deferred to the end of the current frame; immediate when called outside a frame.</summary>
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static string loadedLevelName { get { return Engine.levelName; } }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
		/// <summary>Sends OnApplicationQuit, saves PlayerPrefs and sets Engine.QuitRequested.</summary>
		public static void Quit()
		{
			if (Engine.QuitRequested) return;
			Engine.QuitRequested = true;
			Engine.Broadcast("OnApplicationQuit");
			PlayerPrefs.Save();
		}
		/// <summary>A local network: the game's own paths (the shop asking the billing stand-in) run; nothing goes out.</summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "pt" ? SystemLanguage.Portuguese : SystemLanguage.English; }
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public sealed class SystemInfo
	{
		public static string deviceModel { get { return "Headless"; } }
	}

	public class Handheld
	{
		public static void Vibrate() { }
	}

	public class TouchScreenKeyboard
	{
		internal TouchScreenKeyboard() { }
		public static TouchScreenKeyboard Open(string text) { return new TouchScreenKeyboard(); }
		public bool done { get; }
		public string text { get; } = "";
	}

	public class Texture2D : Object
	{
	}

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum NetworkReachability { NotReachable = 0, ReachableViaLocalAreaNetwork = 2 }
	public enum SystemLanguage { English = 10, Portuguese = 28 }
}
