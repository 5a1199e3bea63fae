// Stand-in for 2D Toolkit's text mesh (tk2dTextMesh): no glyphs, the committed text is the shown one; see README.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	private string mText = "";
	private string mShownText = null;
	private Color mColor = new Color(1f, 1f, 1f, 1f);

	/// <summary>The text to show; it is shown once Commit is called.</summary>
	public string text
	{
		get { return mText; }
		set { mText = value; }
	}

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	/// <summary>
	/// Driver surface for the host: the text on screen, the one last committed.
	/// </summary>
	public string shownText
	{
		get { return mShownText ?? mText; }
	}

	/// <summary>A text mesh built from its view shows the view's text, as one built in the editor does.</summary>
	private void Awake()
	{
		if (mShownText == null) mShownText = mText;
	}

	public void Commit()
	{
		mShownText = mText;
	}
}
