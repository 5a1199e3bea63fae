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
				case "swipe":
					return Touch(words);
				case "back":
					if (HZInterstitialAd.IsShowing) HZInterstitialAd.Close(); // a shown interstitial takes the key and closes
					else Engine.QueueKeyDown(KeyCode.Escape);
					return Frames(Settle);
				case "wait":
					float seconds;
					if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
						return "usage: wait SECONDS";
					return Frames(seconds);
				case "show":
					lastScreen = Screen();
					return lastScreen + World() + Actors();
				case "quit":
					Application.Quit(); // the app closing: OnApplicationQuit (missions are saved there)
					return "bye";
				default:
					return "unknown command: " + words[0] + " (tap NAME [N], swipe NAME [N] NAME [N], back, wait SECONDS, show, quit)";
			}
		}
		catch (Exception e)
		{
			Failed = true;
			return "error: " + e.GetType().Name + ": " + e.Message;
		}
	}

	/// <summary>
	/// `tap NAME [N]` or `swipe NAME [N] NAME [N]`: a press on the first object and a release on the
	/// second (the same one for a tap), each the Nth of its name on the screen counted from the top
	/// (then from the left).
	/// </summary>
	string Touch(string[] words)
	{
		var targets = new List<KeyValuePair<string, int>>();
		for (int i = 1; i < words.Length; i++)
		{
			int n = 1;
			bool counted = i + 1 < words.Length && int.TryParse(words[i + 1], out n);
			targets.Add(new KeyValuePair<string, int>(words[i], counted ? n : 1));
			if (counted) i++;
		}
		if (targets.Count != (words[0] == "tap" ? 1 : 2) || targets.Any(t => t.Value < 1)) return "usage: tap NAME [N], swipe NAME [N] NAME [N]";
		var points = new List<Vector2>();
		foreach (var target in targets)
		{
			Vector2 point;
			var missing = Point(target.Key, target.Value, out point);
			if (missing != null) return missing;
			points.Add(point);
		}
		Vector2 a = points[0], b = points[points.Count - 1];
		Engine.QueueTouch(a, TouchPhase.Began);
		string error = Step();
		// A swipe's finger moves a frame for every 10 points of the way, passing over what lies between.
		int moves = points.Count == 2 ? Math.Max(2, (int)Math.Ceiling(Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y)) / 10)) : 0;
		for (int k = 1; k <= moves && error == null; k++)
		{
			Engine.QueueTouch(new Vector2(a.x + (b.x - a.x) * k / moves, a.y + (b.y - a.y) * k / moves), TouchPhase.Moved);
			error = Step();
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
		Camera camera;
		return Matches(name, out camera).FirstOrDefault();
	}

	/// <summary>
	/// The active objects of that name (or the one at that path under a layer root) on the topmost
	/// layer that holds one, a button before its own text, with that layer's camera; else the
	/// active objects with a collider of that name in the match's world, with the main camera.
	/// </summary>
	static List<GameObject> Matches(string name, out Camera camera)
	{
		var layers = Layers();
		foreach (var layer in layers)
		{
			camera = layer.Camera;
			// Only active objects are listed (inactive ones and their children are left out).
			var shown = layer.Root.GetComponentsInChildren<Transform>().Select(t => t.gameObject).ToList();
			var byPath = name.Contains("/") ? layer.Root.transform.FindChild(name) : null;
			if (byPath != null && shown.Contains(byPath.gameObject)) return new List<GameObject> { byPath.gameObject };
			var found = shown.Where(g => g.name == name || g.name == name + "(Clone)").ToList();
			if (found.Any(g => g.GetComponent<BoxCollider>() != null)) found.RemoveAll(g => g.GetComponent<BoxCollider>() == null);
			if (found.Count > 0) return found;
		}
		camera = Camera.main;
		var inLayers = InLayers(layers);
		return UnityEngine.Object.FindObjectsOfType<BoxCollider>()
			.Where(c => !inLayers.Contains(c.transform) && (c.gameObject.name == name || c.gameObject.name == name + "(Clone)"))
			.Select(c => c.gameObject).ToList();
	}

	/// <summary>
	/// The screen point (its collider's centre) of the Nth object of that name on the screen, counted
	/// from the top, then from the left; null, or why there is none.
	/// </summary>
	static string Point(string name, int n, out Vector2 point)
	{
		point = Vector2.zero;
		Camera camera;
		var found = Matches(name, out camera);
		if (found.Count == 0 || camera == null) return "no object named " + name + " on screen";
		var onScreen = found.Select(g => camera.WorldToScreenPoint(g.GetComponent<BoxCollider>() != null ? g.GetComponent<BoxCollider>().bounds.center : g.transform.position))
			.Where(OnScreen).OrderByDescending(p => p.y).ThenBy(p => p.x).ToList();
		if (onScreen.Count == 0) return name + " is off the screen";
		if (n > onScreen.Count) return "only " + onScreen.Count + " " + name + " on the screen";
		point = new Vector2(onScreen[n - 1].x, onScreen[n - 1].y);
		return null;
	}

	/// <summary>Every active object of the layers: the world is what lies outside them.</summary>
	static HashSet<Transform> InLayers(List<PeldadorLayer> layers)
	{
		return new HashSet<Transform>(layers.SelectMany(l => l.Root.GetComponentsInChildren<Transform>()));
	}

	/// <summary>A camera's point lies on the screen, in front of the camera.</summary>
	static bool OnScreen(Vector3 p)
	{
		return p.z > 0 && p.x >= 0 && p.x <= UnityEngine.Screen.width && p.y >= 0 && p.y <= UnityEngine.Screen.height;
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
			// A text behind the camera (as a switched-off X is put) or off the screen is not seen.
			foreach (var text in root.GetComponentsInChildren<tk2dTextMesh>().Where(t => t.enabled && OnScreen(camera.WorldToScreenPoint(t.transform.position))))
				sb.Append("\n  ").Append(text.gameObject.name).Append(": ").Append(text.shownText.Replace("\n", " / "));
			var buttons = root.GetComponentsInChildren<AbstractComponent>()
				.Where(b => b.GetComponent<BoxCollider>() != null && OnScreen(camera.WorldToScreenPoint(b.GetComponent<BoxCollider>().bounds.center)))
				.Select(b => b.gameObject.name).Distinct();
			if (buttons.Any()) sb.Append("\n  buttons: ").Append(string.Join(" ", buttons));
		}
		return sb.ToString();
	}

	/// <summary>
	/// What the main camera shows in the world, outside the layers: its texts, and the objects with a
	/// collider on the GUI layer (a tutorial's button).
	/// </summary>
	static string World()
	{
		if (Camera.main == null) return "";
		var sb = new StringBuilder();
		var inLayers = InLayers(Layers());
		Func<Component, bool> seen = c => !inLayers.Contains(c.transform) && OnScreen(Camera.main.WorldToScreenPoint(c.transform.position));
		foreach (var text in UnityEngine.Object.FindObjectsOfType<tk2dTextMesh>().Where(t => t.enabled && seen(t)))
			sb.Append("\n  world text ").Append(text.gameObject.name).Append(": ").Append(text.shownText.Replace("\n", " / "));
		foreach (var box in UnityEngine.Object.FindObjectsOfType<BoxCollider>().Where(b => seen(b) && b.gameObject.layer == LayerMask.NameToLayer("GUI") && b.GetComponent<Veiculo>() == null))
			sb.Append("\n  world button ").Append(box.gameObject.name);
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
