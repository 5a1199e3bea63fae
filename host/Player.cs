using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The player's side of the start: runs one command line against the running game and answers
/// with what a player would see (the stand-in for the renderer). Never throws.
/// </summary>
public class Player
{
	/// <summary>Frames run after a tap or key so that the scene loads it asks for have happened.</summary>
	const float Settle = 0.2f;

	string lastScreen;

	/// <summary>Set once a frame threw; the host's exit code reports it.</summary>
	public bool Failed { get; private set; }

	public string Run(string commandLine)
	{
		var words = commandLine.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return null;
		try
		{
			switch (words[0])
			{
				case "tap":
					if (words.Length != 2) return "usage: tap NAME";
					return Touch(words[1], null);
				case "swipe":
					if (words.Length != 3) return "usage: swipe NAME NAME";
					return Touch(words[1], words[2]);
				case "back":
					Engine.QueueKeyDown(KeyCode.Escape);
					return Frames(Settle);
				case "wait":
					float seconds;
					if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
						return "usage: wait SECONDS";
					return Frames(seconds);
				case "show":
					lastScreen = Screen();
					return lastScreen + Actors();
				case "quit":
					Application.Quit(); // the app closing: OnApplicationQuit (missions are saved there)
					return "bye";
				default:
					return "unknown command: " + words[0] + " (tap NAME, swipe NAME NAME, back, wait SECONDS, show, quit)";
			}
		}
		catch (Exception e)
		{
			Failed = true;
			return "error: " + e.GetType().Name + ": " + e.Message;
		}
	}

	/// <summary>A press on the first object and a release on the second (the same one for a tap).</summary>
	string Touch(string from, string to)
	{
		Vector2 a, b;
		if (!Point(from, out a)) return "no object named " + from + " on screen";
		if (to == null) b = a;
		else if (!Point(to, out b)) return "no object named " + to + " on screen";
		Engine.QueueTouch(a, TouchPhase.Began);
		string error = Step();
		if (to != null && error == null)
		{
			Engine.QueueTouch(new Vector2((a.x + b.x) / 2f, (a.y + b.y) / 2f), TouchPhase.Moved);
			error = Step();
			Engine.QueueTouch(b, TouchPhase.Moved);
			error = error ?? Step();
		}
		Engine.QueueTouch(b, TouchPhase.Ended);
		error = error ?? Step();
		return (error != null ? error + "\n" : "") + Frames(Settle);
	}

	/// <summary>Runs frames; prints the screen if it changed, and the first error of a frame.</summary>
	string Frames(float seconds)
	{
		string error = null;
		int n = (int)Math.Round(seconds * 60f);
		for (int i = 0; i < n && !Engine.QuitRequested; i++) error = error ?? Step();
		var screen = Screen();
		var result = screen == lastScreen ? "(no change)" : screen;
		lastScreen = screen;
		if (Engine.QuitRequested) result += "\n(the game quit)";
		return error == null ? result : error + "\n" + result;
	}

	string Step()
	{
		try
		{
			Engine.Step();
			return null;
		}
		catch (Exception e)
		{
			Failed = true;
			return "error in a frame: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
		}
	}

	/// <summary>The layers, topmost first (none when the scene has no LayerManager).</summary>
	public static List<PeldadorLayer> Layers()
	{
		try
		{
			return LayerManager.GetLayers().Cast<PeldadorLayer>().ToList();
		}
		catch (InvalidOperationException)
		{
			return new List<PeldadorLayer>(); // a scene without a LayerManager (Loading)
		}
	}

	/// <summary>The name of the top layer's root, or null.</summary>
	public static string Top()
	{
		var layers = Layers();
		return layers.Count > 0 ? layers[0].Root.name : null;
	}

	/// <summary>An active object of the layers, top first, by name or by path under a layer root.</summary>
	public static GameObject Find(string name)
	{
		foreach (var layer in Layers())
		{
			// Only active objects are listed (inactive ones and their children are left out).
			var shown = layer.Root.GetComponentsInChildren<Transform>().Select(t => t.gameObject).ToList();
			var byPath = name.Contains("/") ? layer.Root.transform.FindChild(name) : null;
			if (byPath != null && shown.Contains(byPath.gameObject)) return byPath.gameObject;
			var found = shown.Where(g => g.name == name || g.name == name + "(Clone)")
				.OrderBy(g => g.GetComponent<BoxCollider>() == null).FirstOrDefault();
			if (found != null) return found;
		}
		return null;
	}

	/// <summary>The screen point of the object (its collider's centre) through its layer's camera.</summary>
	static bool Point(string name, out Vector2 point)
	{
		point = Vector2.zero;
		var go = Find(name);
		if (go == null) return Actor(name, out point);
		var layer = Layers().First(l => l.Root.GetComponentsInChildren<Transform>().Contains(go.transform));
		var box = go.GetComponent<BoxCollider>();
		var world = box != null ? box.bounds.center : go.transform.position;
		var p = layer.Camera.WorldToScreenPoint(world);
		point = new Vector2(p.x, p.y);
		return true;
	}

	/// <summary>An actor in play by name (the highest one first), through the main camera.</summary>
	static bool Actor(string name, out Vector2 point)
	{
		point = Vector2.zero;
		var actor = UnityEngine.Object.FindObjectsOfType(typeof(Veiculo)).Concat(UnityEngine.Object.FindObjectsOfType(typeof(Item)))
			.Cast<Component>().Where(c => c.gameObject.name == name || c.gameObject.name == name + "(Clone)")
			.OrderByDescending(c => c.transform.position.y).FirstOrDefault();
		if (actor == null || Camera.main == null) return false;
		var p = Camera.main.WorldToScreenPoint(actor.transform.position);
		point = new Vector2(p.x, p.y);
		return true;
	}

	/// <summary>The layer stack from the bottom, then the texts shown and the buttons on the top layer.</summary>
	public string Screen()
	{
		var layers = Layers();
		var sb = new StringBuilder();
		sb.Append("scene ").Append(Application.loadedLevelName).Append(" | layers: ");
		sb.Append(layers.Count == 0 ? "(none)" : string.Join(" > ", layers.Select(l => l.Root.name).Reverse()));
		if (layers.Count > 0)
		{
			var root = layers[0].Root;
			var camera = layers[0].Camera;
			// A text behind the camera (as a switched-off X is put) is not seen.
			foreach (var text in root.GetComponentsInChildren<tk2dTextMesh>().Where(t => t.enabled && camera.WorldToScreenPoint(t.transform.position).z > 0))
				sb.Append("\n  ").Append(text.gameObject.name).Append(": ").Append(text.shownText.Replace("\n", " / "));
			var buttons = root.GetComponentsInChildren<AbstractComponent>()
				.Where(b => b.GetComponent<BoxCollider>() != null)
				.Select(b => b.gameObject.name).Distinct();
			if (buttons.Any()) sb.Append("\n  buttons: ").Append(string.Join(" ", buttons));
		}
		return sb.ToString();
	}

	/// <summary>The actors in play and, during a match, what its GUI shows.</summary>
	static string Actors()
	{
		var sb = new StringBuilder();
		var actors = UnityEngine.Object.FindObjectsOfType(typeof(Veiculo)).Concat(UnityEngine.Object.FindObjectsOfType(typeof(Item)));
		foreach (Component actor in actors)
		{
			var go = actor.gameObject;
			var p = go.transform.position;
			sb.Append(string.Format(CultureInfo.InvariantCulture, "\n  actor {0} at ({1:0.00}, {2:0.00})", go.name, p.x, p.y));
		}
		var match = SceneProperties.Instance;
		if (match != null)
			sb.Append(string.Format("\n  match: score {0}, coins {1}, lives {2}", match.amountOfPoints, match.AmountOfCoins, match.amountOfLives));
		sb.Append("\n  ads: banner " + (AdMobAndroid.IsBannerShown ? "shown" : "hidden") + ", interstitial " + (HZInterstitialAd.IsShowing ? "showing" : HZInterstitialAd.IsCached ? "cached" : "none"));
		return sb.ToString();
	}
}
