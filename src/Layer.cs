/// <summary>
/// Wraps a GameObject that must carry a Camera, with a modal flag, and links layers into a tree in
/// which each new layer adds itself to its parent's child list when constructed.
/// </summary>
public class Layer {
    private bool modal;
    private UnityEngine.GameObject root;
    private UnityEngine.Camera camera;
    private Layer parent;
    private System.Collections.Generic.List<Layer> children = new System.Collections.Generic.List<Layer>();

    public Layer(UnityEngine.GameObject root, bool modal, Layer parent) {
        if (root == null) {
            throw new System.ArgumentNullException("root");
        }
        // Both checks run before any field is set or the parent is touched, so a failed check
        // leaves the parent's children unchanged.
        this.camera = root.camera;
        if (this.camera == null) {
            throw new System.Exception("GameObject must have a Camera component attached to it");
        }
        this.root = root;
        this.modal = modal;
        this.parent = parent;
        // A null parent makes this a top-level layer.
        if (parent != null) {
            parent.children.Add(this);
        }
    }

    // Getters

    public bool Modal {
        get {
            return this.modal;
        }
    }

    public UnityEngine.Camera Camera {
        get {
            return this.camera;
        }
    }

    public UnityEngine.GameObject Root {
        get {
            return this.root;
        }
    }

    public Layer Parent {
        get {
            return this.parent;
        }
    }

    /// <summary>
    /// Returns the live list, so later children show up.
    /// </summary>
    public System.Collections.IEnumerable GetChildren() {
        return this.children;
    }

    // Simple equals and not-equals override
    public static bool operator ==(Layer left, Layer right) {
        // Compares identity only, so two layers over one GameObject are unequal.
        return object.ReferenceEquals(left, right);
    }

    public static bool operator !=(Layer left, Layer right) {
        return !(left == right);
    }
}
