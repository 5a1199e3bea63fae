/*
 * Models one layer in a tree of GameObjects that carry a Camera, each with a modal flag. A new
 * layer adds itself to its parent's child list, and layers compare by reference identity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PeldadorLayer
{
	private bool modal;
	private GameObject root;
	private Camera camera;
	private PeldadorLayer parent;
	private List<PeldadorLayer> children = new List<PeldadorLayer>();
	
	public PeldadorLayer(GameObject root, bool modal, PeldadorLayer parent)
	{
		if (root == null)
		{
			throw new ArgumentNullException("root");
		}
		// A root without a Camera throws before any field is set, so a failed construction never
		// adds the layer to its parent.
		camera = root.camera;
		if (camera == null)
		{
			throw new Exception("GameObject must have a Camera component attached to it");
		}

		this.root = root;
		this.modal = modal;
		this.parent = parent;
		if (parent != null)
		{
			parent.children.Add(this);
		}
	}
	
	#region Properties
	
	public bool Modal { get { return modal; } }
	public Camera Camera { get { return camera; } }
	public GameObject Root { get { return root; } }
	public PeldadorLayer Parent { get { return parent; } }
	
	#endregion
	
	public IEnumerable GetChildren()
	{
		return children;
	}
	
    public static bool operator ==(PeldadorLayer left, PeldadorLayer right)
	{
        return object.ReferenceEquals(left, right);
	}
	
    public static bool operator !=(PeldadorLayer left, PeldadorLayer right)
	{
		// Reuses the reference comparison, so two distinct layers are never equal even with
		// identical fields.
		return !(left == right);
	}
}
