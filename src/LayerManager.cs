using UnityEngine;

using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public delegate void LayerEventHandler(PeldadorLayer layer);

/// <summary>
/// Keeps layers in two orders. `layers` is the stack order: index 0 is the bottom and its camera
/// depth is index + DEPTH_OFFSET. `layersOrder` is the order of world placement.
/// </summary>
public class LayerManager : MonoBehaviour {
	// ----------------------------------------------------------------
	// Constants
	public const string GUI_LAYER_NAME = "GUI";
	
	private const float DEPTH_OFFSET = 16f;
	/// <summary>
	/// A new layer is spawned at y = Count * 30, z = -500. With three layers present, the fourth
	/// goes to y = 90.
	/// </summary>
	private const float HEIGHT_DIFFERENCE = 30f;
	private const float Z_DISTANCE = -500f;
	
	// ----------------------------------------------------------------
	// Instance
	private static LayerManager _instance = null;
	
	/// <summary>
	/// Gets the instance of this class. Throws if it doesn't exist.
	/// </summary>
	protected static LayerManager Instance {
		get {
			if (_instance == null) {
				throw new InvalidOperationException("No instance of LayerManager was found on the scene");
			}
			return _instance;
		}
	}
	
	// ----------------------------------------------------------------
	// Fields
	private List<PeldadorLayer> layers = new List<PeldadorLayer>();
	/// <summary>
	/// The last entry is always the layer in the highest world slot. Removal relies on this to keep
	/// the slots packed from y = 0 upward.
	/// </summary>
	private List<PeldadorLayer> layersOrder = new List<PeldadorLayer>();
	
	/// <summary>
	/// The touch source listened to, the GUI object the current touch pressed, its layer, and
	/// whether the finger is still on it.
	/// </summary>
	private MouseHandler mouseHandler;
	private GameObject pressedObject;
	private PeldadorLayer pressedLayer;
	private bool pressedInside;
	
	// ----------------------------------------------------------------
	// Events
	// ----------------------------------------------------------------
	
	/// <summary>
	/// Occurs when a layer is added.
	/// </summary>
	public event LayerEventHandler LayerAdded;

	/// <summary>
	/// Occurs when a layer is removed.
	/// </summary>
	public event LayerEventHandler LayerRemoved;
	
	// ----------------------------------------------------------------
	// Properties
	public static int Count {
		get {
			return Instance.layers.Count;
		}
	}
	
	// ----------------------------------------------------------------
	// Utilities public methods
	private static bool ValidateIndex(int index, int min, int max) {
		// Bounds are inclusive. On an empty list max is -1, so every index fails.
		return index == Mathf.Clamp(index, min, max);
	}
	
	/// <summary>
	/// Iterates over all layers.
	/// </summary>
	public static IEnumerable GetLayers() {
		// Returns a reversed copy, topmost layer first, so callers may add or remove layers while
		// iterating.
		PeldadorLayer[] tmp = Instance.layers.ToArray();
		Array.Reverse(tmp);
		return tmp;
	}
	
	/// <summary>
	/// Returns the index of a given layer.
	/// </summary>
	/// <param name="layer">
	/// An already managed <see cref="PeldadorLayer"/>.
	/// </param>
	public static int IndexOf(PeldadorLayer layer) {
		int index = Instance.layers.IndexOf(layer);
		if (index < 0) {
			throw new ArgumentException("Provided layer must be a managed one", "layer");
		}
		return index;
	}
	
	/// <summary>
	/// Inserts a layer into a certain position in the stack.
	/// </summary>
	/// <param name="index">
	/// The index in which the new layer will be inserted at.
	/// </param>
	/// <param name="name">
	/// The name of the new layer. Objects can find their layer by using Layer.FindLayerOf
	/// </param>
	/// <param name="prefab">
	/// A prefab representing the full layer. This game object must have a <see cref="Camera"/>
	/// component which will be used to render the layer's elements.
	/// </param>
	/// <param name="modal">
	/// Whether this layer is modal and thus will block any touchs pressed outside them.
	/// </param>
	public static PeldadorLayer InsertLayer(int index, string name, GameObject prefab, bool modal) {
		LayerManager instance = Instance;
		instance.InstanceInsertLayer(index, name, prefab, modal);
		return instance.layers[index];
	}
	
	/// <summary>
	/// Pushes a layer on top of the stack.
	/// </summary>
	/// <param name="prefab">
	/// A prefab representing the full layer. This game object must have a <see cref="Camera"/>
	/// component which will be used to render the layer's elements.
	/// </param>
	/// <param name="modal">
	/// Whether this layer is modal and thus will block any touchs pressed outside them.
	/// </param>
	public static PeldadorLayer PushLayer(string name, GameObject prefab, bool modal) {
		LayerManager instance = Instance;
		int index = instance.layers.Count;
		instance.InstanceInsertLayer(index, name, prefab, modal);
		return instance.layers[index];
	}
	
	/// <summary>
	/// Sets a specific layer to be visible or not.
	/// </summary>
	/// <param name="index">
	/// The index of the layer that should be hidden.
	/// </param>
	/// <param name="visible">
	/// Whether the layer specified by index parameter is to be shown or not.
	/// </param>
	public static void SetVisible(int index, bool visible) {
		LayerManager instance = Instance;
		if (!ValidateIndex(index, 0, instance.layers.Count - 1)) {
			throw new ArgumentOutOfRangeException("index", "Value " + index + " is outside valid range");
		}
		instance.layers[index].Camera.enabled = visible;
	}
	
	/// <summary>
	/// Children are removed before the parent. Each child's index, then the parent's, is looked up
	/// afresh because every removal shifts later indices down.
	/// </summary>
	private static void RemoveLayerRecursively(int index) {
		LayerManager instance = Instance;
		List<PeldadorLayer> theLayers = instance.layers;
		if (!ValidateIndex(index, 0, theLayers.Count - 1)) {
			throw new ArgumentOutOfRangeException("index", "Value " + index + " is outside valid range");
		}
		
		PeldadorLayer parent = theLayers[index];
		foreach (PeldadorLayer child in parent.GetChildren()) {
			RemoveLayerRecursively(theLayers.IndexOf(child));
		}
		instance.InstanceRemoveLayer(theLayers.IndexOf(parent));
	}
	
	/// <summary>
	/// Removes a layer at a certain position in the stack.
	/// </summary>
	/// <param name="index">The position in the stack of the layer that should be removed.</param>
	public static void RemoveLayer(int index) {
		RemoveLayerRecursively(index);
	}
	
	/// <summary>
	/// Removes a layer at a certain position in the stack.
	/// </summary>
	/// <param name="layer">The <see cref="PeldadorLayer"/> object that should be removed.</param>
	public static void RemoveLayer(PeldadorLayer layer) {
		RemoveLayerRecursively(IndexOf(layer));
	}
	
	/// <summary>
	/// Pops the top layer off the stack.
	/// </summary>
	public static void PopLayer() {
		// On an empty stack this is -1, which fails validation and throws.
		RemoveLayerRecursively(Instance.layers.Count - 1);
	}
	
	/// <summary>
	/// Brings a certain layer in the stack to the front.
	/// </summary>
	/// <param name="index">The position of the layer in the stack to be brought to the front.</param>
	public static void BringToFront(int index) {
		Instance.InstanceBringToFront(index);
	}
	
	/// <summary>
	/// Brings a certain layer in the stack to the front.
	/// </summary>
	/// <param name="layer">The layer in the stack to be brought to the front.</param>
	public static void BringToFront(PeldadorLayer layer) {
		BringToFront(IndexOf(layer));
	}
	
	/// <summary>
	/// Returns the last layer added to the list
	/// </summary>
	public static PeldadorLayer GetLastLayer() {
		return Instance.layers[Instance.layers.Count - 1];
	}

	// ----------------------------------------------------------------
	// Mono
	private void Awake() {
		if (_instance != null) {
			throw new InvalidOperationException("There must be only one GUIManager at a time");
		}
		_instance = this;
	}
	
	private void OnDestroy() {
		_instance = null;
		ListenTo(null);
	}
	
	private void Start() {
		ListenTo(MouseHandler.Instance);
	}
	
	// ----------------------------------------------------------------
	// Touches
	private void ListenTo(MouseHandler handler) {
		if (mouseHandler != null) {
			mouseHandler.MouseDown -= MouseHandler_MouseDown;
			mouseHandler.MouseDrag -= MouseHandler_MouseDrag;
			mouseHandler.MouseUp -= MouseHandler_MouseUp;
		}
		mouseHandler = handler;
		if (mouseHandler != null) {
			mouseHandler.MouseDown += MouseHandler_MouseDown;
			mouseHandler.MouseDrag += MouseHandler_MouseDrag;
			mouseHandler.MouseUp += MouseHandler_MouseUp;
		}
	}
	
	/// <summary>
	/// The press goes to the GUI object under the finger on the topmost visible layer that has one.
	/// A modal layer ends the search, so a touch outside it reaches nothing below. That object gets
	/// the rest of the touch as messages with a RayEventArgs, which AbstractComponent raises as its
	/// Ray events.
	/// </summary>
	private void MouseHandler_MouseDown(object sender, MouseEventArgs e) {
		pressedObject = null;
		foreach (PeldadorLayer layer in GetLayers()) {
			// A hidden layer neither takes nor blocks touches.
			if (!layer.Camera.enabled) {
				continue;
			}
			Ray ray;
			RaycastHit hit;
			if (Raycast(layer, e.Position, out ray, out hit)) {
				pressedObject = hit.collider.gameObject;
				pressedLayer = layer;
				pressedInside = true;
				pressedObject.SendMessage("MouseDown", new RayEventArgs(layer, ray, hit), SendMessageOptions.DontRequireReceiver);
				return;
			}
			if (layer.Modal) {
				return;
			}
		}
	}
	
	/// <summary>
	/// Moving on the pressed object sends MouseStay, sliding off it MouseLeave and back on it
	/// MouseEnter. Other objects under the finger get nothing.
	/// </summary>
	private void MouseHandler_MouseDrag(object sender, MouseEventArgs e) {
		// Also null once the object is destroyed, e.g. with its layer.
		if (pressedObject == null) {
			return;
		}
		Ray ray;
		RaycastHit hit;
		bool inside = Raycast(pressedLayer, e.Position, out ray, out hit) && hit.collider.gameObject == pressedObject;
		if (inside) {
			pressedObject.SendMessage(pressedInside ? "MouseStay" : "MouseEnter", new RayEventArgs(pressedLayer, ray, hit), SendMessageOptions.DontRequireReceiver);
		} else if (pressedInside) {
			pressedObject.SendMessage("MouseLeave", new RayEventArgs(pressedLayer, ray, null), SendMessageOptions.DontRequireReceiver);
		}
		pressedInside = inside;
	}
	
	/// <summary>
	/// Releasing on the pressed object sends MouseUp, which is what fires a button; releasing off
	/// it sends MouseLeave, unless the finger had already left.
	/// </summary>
	private void MouseHandler_MouseUp(object sender, MouseEventArgs e) {
		if (pressedObject != null && pressedInside) {
			Ray ray;
			RaycastHit hit;
			if (Raycast(pressedLayer, e.Position, out ray, out hit) && hit.collider.gameObject == pressedObject) {
				pressedObject.SendMessage("MouseUp", new RayEventArgs(pressedLayer, ray, hit), SendMessageOptions.DontRequireReceiver);
			} else {
				pressedObject.SendMessage("MouseLeave", new RayEventArgs(pressedLayer, ray, null), SendMessageOptions.DontRequireReceiver);
			}
		}
		pressedObject = null;
		pressedLayer = null;
	}
	
	/// <summary>
	/// Casts a screen point through the layer's camera against the GUI objects it shows. Layers
	/// sit HEIGHT_DIFFERENCE apart, so the ray only meets this layer's objects.
	/// </summary>
	private static bool Raycast(PeldadorLayer layer, Vector2 position, out Ray ray, out RaycastHit hit) {
		ray = layer.Camera.ScreenPointToRay(position);
		return Physics.Raycast(ray, out hit, float.PositiveInfinity, layer.Camera.cullingMask);
	}
	
	// ----------------------------------------------------------------
	// Actual work functions
	private void InstanceInsertLayer(int index, string name, GameObject prefab, bool modal) {
		// The index may equal Count, which appends on top.
		if (!ValidateIndex(index, 0, layers.Count)) {
			throw new ArgumentOutOfRangeException("index", "Value " + index + " is outside valid range");
		}
		
		int guiLayer = LayerMask.NameToLayer(GUI_LAYER_NAME);
		Vector3 delta = new Vector3(0f, layers.Count * HEIGHT_DIFFERENCE, Z_DISTANCE);
		Quaternion rotation = Quaternion.Euler(0f, 180f, 0f);
		GameObject go = (GameObject)Instantiate(prefab, delta, rotation);
		Camera cameraComponent = go.GetComponent<Camera>();
		// Destroyed at once so that no instance stays in the scene when this throws.
		if (cameraComponent == null) {
			DestroyImmediate(go);
			throw new ArgumentException("Cannot find camera component in root object", "prefab");
		}
		
		go.name = name;
		go.layer = guiLayer;
		foreach (Transform child in go.GetComponentsInChildren<Transform>()) {
			child.gameObject.layer = guiLayer;
		}
		cameraComponent.depth = index + DEPTH_OFFSET;
		cameraComponent.cullingMask = 1 << guiLayer;
		// Clearing only depth leaves the lower layers' pixels visible beneath this one.
		cameraComponent.clearFlags = CameraClearFlags.Depth;
		cameraComponent.orthographicSize = AspectUtilityManager.Instance.OrthographicSize;
		
		// Raises the layers at or above the insert point by one. With depths 16, 17, 18, an insert
		// at 1 gets 17 and the old layers at 1 and 2 become 18 and 19. This runs before Insert, so
		// the new layer is not bumped.
		for (int i = layers.Count - 1; i >= index; i--) {
			PeldadorLayer layer = layers[i];
			layer.Camera.depth++;
		}
		
		PeldadorLayer layerObject = new PeldadorLayer(go, modal, null);
		layers.Insert(index, layerObject);
		layersOrder.Add(layerObject);
		
		if (LayerAdded != null) {
			LayerAdded(layerObject);
		}
	}
	
	private void InstanceRemoveLayer(int index) {
		if (!ValidateIndex(index, 0, layers.Count - 1)) {
			throw new ArgumentOutOfRangeException("index", "Value " + index + " is outside valid range");
		}
		
		// Mirror of insertion: the layers above the removed one drop by one depth.
		for (int i = layers.Count - 1; i > index; i--) {
			PeldadorLayer layer = layers[i];
			layer.Camera.depth--;
		}
		
		PeldadorLayer layerToBeRemoved = layers[index];
		PeldadorLayer lastLayerAddedToGame = layersOrder[layersOrder.Count-1];
		// if not last layer, we need to update the new last layer
		// swapping positions with the layer being removed
		if (lastLayerAddedToGame != layerToBeRemoved) {
			// we update the last added game positioning with the destroyed object
			lastLayerAddedToGame.Root.transform.position = layerToBeRemoved.Root.transform.position;
			// The most recently placed layer moves into the removed layer's world slot. For
			// example, with A, B, C at y = 0, 30, 60, removing A moves C to y = 0 and
			// `layersOrder` becomes C, B.
			int layerToBeRemovedIndex = layersOrder.IndexOf(layerToBeRemoved);
			// we change the order of layers added to game so we are sure every time we remove
			// we remove the last layer added to it
			layersOrder[layerToBeRemovedIndex] = layersOrder[layersOrder.Count-1];
		}
		layersOrder.RemoveAt(layersOrder.Count-1);
		layers.RemoveAt(index);
		
		// Listeners run after the layer has left both lists but before its root is destroyed.
		if (LayerRemoved != null) {
			LayerRemoved(layerToBeRemoved);
		}
		Destroy(layerToBeRemoved.Root);
	}
	
	private void InstanceBringToFront(int index) {
		if (!ValidateIndex(index, 0, layers.Count - 1)) {
			throw new ArgumentOutOfRangeException("index", "Value " + index + " is outside valid range");
		}
		
		var movedLayer = layers[index];
		
		// Shifts the layers above down by one and renumbers depths from the index. For example,
		// with four layers and index 1, the old 2 and 3 get depths 17 and 18, and the moved layer
		// gets 19.
		for (int i = index; i < layers.Count - 1; i++) {
			layers[i] = layers[i + 1];
			layers[i].Camera.depth = i + DEPTH_OFFSET;
		}
		layers[layers.Count - 1] = movedLayer;
		movedLayer.Camera.depth = (layers.Count - 1) + DEPTH_OFFSET;
	}
}
