// Stand-in for 2D Toolkit's sprites (tk2d): blank art, state only; see README.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	/// <summary>The sprite names of this sprite's collection, in id order (filled by the view).</summary>
	public string[] spriteNames;

	/// <summary>Local size of the blank sprite, used by GetBounds (filled by the view).</summary>
	public Vector2 size = new Vector2(1f, 1f);

	private Color mColor = new Color(1f, 1f, 1f, 1f);

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public int spriteId { get; set; }

	/// <summary>
	/// The index of the name in spriteNames; 0 when absent, as real tk2d does (callers only assign
	/// the result to spriteId).
	/// </summary>
	public int GetSpriteIdByName(string name)
	{
		if (spriteNames != null)
		{
			for (int i = 0; i < spriteNames.Length; i++)
			{
				if (spriteNames[i] == name) return i;
			}
		}
		return 0;
	}

	/// <summary>Local bounds of the sprite, centred on its pivot.</summary>
	public Bounds GetBounds()
	{
		return new Bounds(Vector3.zero, new Vector3(size.x, size.y, 0f));
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
	private Vector2 mDimensions = new Vector2(50f, 50f);

	public Vector2 dimensions
	{
		get { return mDimensions; }
		set { mDimensions = value; }
	}
}
