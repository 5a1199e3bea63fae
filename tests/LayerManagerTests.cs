using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// LayerManager's stack (camera depths, world slots) and its touch raiser, over layers made from
/// small in-code prefabs: a Camera root and, optionally, a Toolkit2DButton child in front of it.
/// </summary>
public class LayerManagerTests : GameTest
{
	static readonly Color White = new Color(1f, 1f, 1f, 1f), Red = new Color(1f, 0f, 0f, 1f);
	static readonly Vector2 Center = new Vector2(Screen.width / 2f, Screen.height / 2f);

	static GameObject Prefab(bool button)
	{
		var root = new GameObject("Prefab");
		root.AddComponent<Camera>();
		if (button)
		{
			var child = new GameObject("Button");
			child.transform.parent = root.transform;
			child.transform.localPosition = new Vector3(0f, 0f, 10f);
			child.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			child.AddComponent<tk2dSprite>().color = White;
			child.AddComponent<Toolkit2DButton>().Pressed = Red;
		}
		return root;
	}

	static float[] Depths(params PeldadorLayer[] layers)
	{
		return layers.Select(l => l.Camera.depth).ToArray();
	}

	[Fact]
	public void StackRenumbersDepthsAndKeepsWorldSlotsPacked()
	{
		new GameObject("Layers").AddComponent<LayerManager>();
		var a = LayerManager.PushLayer("A", Prefab(false), false);
		var b = LayerManager.PushLayer("B", Prefab(false), false);
		var c = LayerManager.PushLayer("C", Prefab(false), false);
		var d = LayerManager.InsertLayer(1, "D", Prefab(false), false);
		Assert.Equal(new[] { 16f, 18f, 19f, 17f }, Depths(a, b, c, d));
		Assert.Equal(90f, d.Root.transform.position.y);

		// D, placed last, moves into B's freed slot; the layers above B drop one depth.
		LayerManager.RemoveLayer(b);
		Engine.Step();
		Assert.True(b.Root == null);
		Assert.Equal(30f, d.Root.transform.position.y);
		Assert.Equal(new[] { 16f, 17f, 18f }, Depths(a, d, c));

		LayerManager.BringToFront(a);
		Assert.Equal(new[] { 16f, 17f, 18f }, Depths(d, c, a));
		Assert.Equal(new[] { a, c, d }, LayerManager.GetLayers().Cast<PeldadorLayer>().ToArray());

		// D took B's place in the placement order too: once C (placed last) is gone, D is the last
		// placed and fills A's slot, so the next layer goes to the first free one.
		LayerManager.RemoveLayer(c);
		LayerManager.RemoveLayer(a);
		Assert.Equal(0f, d.Root.transform.position.y);
		var e = LayerManager.PushLayer("E", Prefab(false), false);
		Assert.Equal(30f, e.Root.transform.position.y);
		Assert.Equal(new[] { 16f, 17f }, Depths(d, e));
	}

	[Fact]
	public void TouchReachesTheTopmostButtonAndStopsAtAModalLayer()
	{
		new GameObject("Layers").AddComponent<LayerManager>();
		new GameObject("Mouse").AddComponent<MouseHandler>();
		var taps = new List<string>();
		PeldadorLayer top = null;
		foreach (var name in new[] { "Bottom", "Top" })
		{
			top = LayerManager.PushLayer(name, Prefab(true), false);
			top.Root.GetComponentInChildren<Toolkit2DButton>().RayUp += (s, e) => taps.Add(name);
		}
		var topSprite = top.Root.GetComponentInChildren<tk2dSprite>();

		// The press tints the button it reached; the release fires it and restores the colour.
		Engine.QueueTouch(Center, TouchPhase.Began);
		Engine.Step();
		Assert.Equal(Red, topSprite.color);
		Engine.QueueTouch(Center, TouchPhase.Ended);
		Engine.Step();
		Assert.Equal(new[] { "Top" }, taps);
		Assert.Equal(White, topSprite.color);

		// Sliding off before releasing fires nothing.
		taps.Clear();
		Engine.QueueTouch(Center, TouchPhase.Began);
		Engine.Step();
		Engine.QueueTouch(Vector2.zero, TouchPhase.Moved);
		Engine.Step();
		Engine.QueueTouch(Vector2.zero, TouchPhase.Ended);
		Engine.Step();
		Assert.Empty(taps);
		Assert.Equal(White, topSprite.color);

		// A hidden layer and an empty non-modal one let the touch through to the layer below.
		LayerManager.SetVisible(LayerManager.IndexOf(top), false);
		LayerManager.PushLayer("Empty", Prefab(false), false);
		Tap();
		Assert.Equal(new[] { "Bottom" }, taps);

		// A modal layer ends the search even where it shows nothing.
		LayerManager.PushLayer("Modal", Prefab(false), true);
		Tap();
		Assert.Equal(new[] { "Bottom" }, taps);
	}

	static void Tap()
	{
		Engine.QueueTouch(Center, TouchPhase.Began);
		Engine.Step();
		Engine.QueueTouch(Center, TouchPhase.Ended);
		Engine.Step();
	}
}
