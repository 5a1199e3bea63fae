using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the store, purchase, mission, ads and progress tests (issue 5): the game started as the
/// host starts it, driven through Player, on a saved file chosen by the test.
/// </summary>
public abstract class PlayTest : GameTest
{
	protected Player player = new Player();

	/// <summary>Starts the game and waits for the menu.</summary>
	protected void Start()
	{
		player = new Player();
		Scenes.Register();
		Engine.LoadScene("Logo");
		Do("wait 0.5");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	/// <summary>A returning player: a first run saves the given progress (tutorials seen), then the game starts again on that file.</summary>
	protected void StartWith(Action<StorageManager> saved)
	{
		Start();
		var storage = StorageManager.Instance;
		storage.SetTutorialCatMouseState(0); storage.SetTutorialSwordState(0); storage.SetTutorialDynamiteState(0);
		storage.SetTutorialMissileState(0); storage.SetTutorialCannonState(0); storage.SetTutorialMissileGuidedState(0);
		storage.SetTutorialZigZagState(0); storage.SetTutorialTrapCatState(0); storage.SetTutorialCatDisguisedState(0);
		storage.SetTutorialHeartState(0); storage.SetTutorialPandoraState(0);
		saved(storage);
		Engine.Reset();
		Start();
	}

	protected string Do(string command)
	{
		var answer = player.Run(command);
		Assert.False(player.Failed, answer);
		return answer;
	}

	protected string Screen { get { return player.Screen(); } }
	protected static string Top { get { return Player.Top(); } }
	protected static int Coins { get { return StorageManager.Instance.GetAmountCoins(); } }

	/// <summary>A touch pressed and released on an object of the top layer.</summary>
	protected void TapAt(GameObject go)
	{
		var box = go.GetComponent<BoxCollider>();
		var p = LayerManager.GetLastLayer().Camera.WorldToScreenPoint(box != null ? box.bounds.center : go.transform.position);
		Engine.QueueTouch(new Vector2(p.x, p.y), TouchPhase.Began);
		Engine.Step();
		Engine.QueueTouch(new Vector2(p.x, p.y), TouchPhase.Ended);
		Do("wait 0.2");
	}

	/// <summary>The store row showing this title.</summary>
	protected static StoreItemMonobehaviour Row(string title)
	{
		return UnityEngine.Object.FindObjectsOfType<StoreItemMonobehaviour>()
			.Single(r => r.transform.FindChild("TextTitle").GetComponent<tk2dTextMesh>().shownText == title);
	}

	/// <summary>A text of a row (or of its buy button), as shown.</summary>
	protected static string Shown(StoreItemMonobehaviour row, string child)
	{
		var t = row.transform.FindChild(child);
		return t.gameObject.active ? t.GetComponent<tk2dTextMesh>().shownText : null;
	}

	/// <summary>Opens the row if closed and taps its buy button.</summary>
	protected void Buy(string title)
	{
		var row = Row(title);
		if (!row.isOpen) TapAt(row.gameObject);
		Assert.True(row.isOpen);
		TapAt(row.transform.FindChild("IconBuy").gameObject);
	}

	/// <summary>Hands off until the match is lost and the game-over screen is up.</summary>
	protected void LoseMatch()
	{
		for (int i = 0; i < 300 && Application.loadedLevelName != "GameOver"; i++) Do("wait 0.5");
		Do("wait 0.5");
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	/// <summary>Taps the zombies that rise until the match has this many kills' worth of points.</summary>
	protected void TapZombies(Func<bool> until)
	{
		for (int i = 0; i < 2000 && !until(); i++)
		{
			var cat = UnityEngine.Object.FindObjectsOfType(typeof(Gato)).Cast<Gato>()
				.FirstOrDefault(g => g.transform.position.y > -1.8f && g.state == Enums.VeiculoStateType.Subindo);
			if (cat != null)
			{
				var p = Camera.main.WorldToScreenPoint(cat.transform.position);
				Engine.QueueTouch(new Vector2(p.x, p.y), TouchPhase.Began);
				Engine.Step();
				Engine.QueueTouch(new Vector2(p.x, p.y), TouchPhase.Ended);
			}
			Engine.Run(0.25f);
		}
		Assert.True(until());
	}
}
