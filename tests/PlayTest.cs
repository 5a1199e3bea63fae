using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the tests that play: the game started as the host starts it, driven through Player, on a
/// saved file chosen by the test.
/// </summary>
public abstract class PlayTest : GameTest
{
	protected Player player = new Player();

	public override void Dispose()
	{
		// The plug-ins are static: what this test left is taken down.
		Unibiller.AnswerPaidForTests = false;
		HZInterstitialAd.Close();
		AdMobAndroid.destroyBanner();
		base.Dispose();
	}

	/// <summary>Starts the game, skips the intro and waits for the menu.</summary>
	protected void Start()
	{
		player = new Player();
		Scenes.Start();
		Do("wait 0.5");
		Do("tap ButtonSkip");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	/// <summary>A returning player: a first run saves the given progress (tutorials seen), then the game starts again on that file.</summary>
	protected void StartWith(Action<StorageManager> saved)
	{
		Start();
		CloseTutorials(StorageManager.Instance);
		saved(StorageManager.Instance);
		Engine.Reset();
		Start();
	}

	/// <summary>Every tutorial seen.</summary>
	protected static void CloseTutorials(StorageManager storage)
	{
		storage.SetTutorialCatMouseState(0); storage.SetTutorialSwordState(0); storage.SetTutorialDynamiteState(0);
		storage.SetTutorialMissileState(0); storage.SetTutorialCannonState(0); storage.SetTutorialMissileGuidedState(0);
		storage.SetTutorialZigZagState(0); storage.SetTutorialTrapCatState(0); storage.SetTutorialCatDisguisedState(0);
		storage.SetTutorialHeartState(0); storage.SetTutorialPandoraState(0);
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

	/// <summary>Drags the store list with a finger from the screen's middle until the row is in view.</summary>
	protected void ScrollTo(StoreItemMonobehaviour row)
	{
		for (int i = 0; i < 5; i++)
		{
			float y = LayerManager.GetLastLayer().Camera.WorldToScreenPoint(row.GetComponent<BoxCollider>().bounds.center).y;
			if (y > 70 && y < 400) return;
			float delta = Math.Max(-160f, Math.Min(160f, 240 - y)); // the finger stays on the list, off the bottom buttons
			Engine.QueueTouch(new Vector2(160, 240), TouchPhase.Began);
			for (int k = 1; k <= 10; k++) { Engine.Step(); Engine.QueueTouch(new Vector2(160, 240 + delta * k / 10), TouchPhase.Moved); }
			Engine.Run(0.2f);
			Engine.QueueTouch(new Vector2(160, 240 + delta), TouchPhase.Ended);
			Do("wait 1");
		}
	}

	/// <summary>Opens the row if closed and taps its buy button.</summary>
	protected void Buy(string title)
	{
		var row = Row(title);
		ScrollTo(row);
		if (!row.isOpen) TapAt(row.gameObject);
		Assert.True(row.isOpen, title);
		TapAt(row.transform.FindChild("IconBuy").gameObject);
	}

	/// <summary>Hands off until the match is lost and the game-over screen is up (past a new high score's screen).</summary>
	protected void LoseMatch()
	{
		for (int i = 0; i < 300 && Application.loadedLevelName != "GameOver"; i++) Do("wait 0.5");
		Do("wait 0.5");
		Assert.Equal("GameOver", Application.loadedLevelName);
		if (Top == "CameraNewHighScore") Do("tap ButtonSkip");
	}

	/// <summary>Taps the zombies, missiles and zigzags that rise, humans spared, until the condition holds.</summary>
	protected void TapZombies(Func<bool> until)
	{
		for (int i = 0; i < 3000 && !until() && Application.loadedLevelName == "Game"; i++)
		{
			foreach (Veiculo v in UnityEngine.Object.FindObjectsOfType(typeof(Veiculo)))
			{
				if (v is Rato || v is TrapCat || v is CloudAnim || v.state != Enums.VeiculoStateType.Subindo || v.transform.position.y < -1.8f) continue;
				var p = Camera.main.WorldToScreenPoint(v.transform.position);
				Engine.QueueTouch(new Vector2(p.x, p.y), TouchPhase.Began);
				Engine.Step();
				Engine.QueueTouch(new Vector2(p.x, p.y), TouchPhase.Ended);
				Engine.Step();
				break;
			}
			Engine.Run(0.1f);
		}
		Assert.True(until(), "the match ended first");
	}
}
