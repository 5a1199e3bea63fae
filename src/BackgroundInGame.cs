/*
 * Builds an endless scrolling background from this sprite and numberOfCopies clones of
 * BackgroundPrefab, stacked one sprite height apart. Start creates the clones and removes this
 * script from them, so only the original moves every tile. Update moves all tiles each frame, and
 * a tile that passes the limit is placed one height beyond its neighbour in the array. Downwards
 * picks whether tiles travel down or up.
 */
using UnityEngine;

public class BackgroundInGame : MonoBehaviour {
    public float Velocity;
    public bool Downwards;
    public int numberOfCopies;
    public GameObject BackgroundPrefab;

    private GameObject[] backgroundCopies;
    private float ValueLimit;
    private Vector3 moveTo;

    void Start()
    {
        // The extra slot holds this object itself, so the array is the whole ring of clones plus
        // the original.
        backgroundCopies = new GameObject[numberOfCopies + 1];
        // ValueLimit is the negative sprite height: a sprite 10 units tall gives -10, so tiles
        // wrap at y -10 going down or +10 going up.
        ValueLimit = -gameObject.GetComponent<tk2dSprite>().GetBounds().size.y;

        for (int i = 0; i < numberOfCopies; i++)
        {
            backgroundCopies[i] = (GameObject)Instantiate(BackgroundPrefab);
            Destroy(backgroundCopies[i].GetComponent<BackgroundInGame>());
            if(Downwards)
            {
                // Clone y values are absolute. With height 10, going down puts copy 0 at y 10 and
                // copy 1 at 20; going up puts them at -10 and -20.
                backgroundCopies[i].transform.position = new Vector3(gameObject.transform.position.x, -ValueLimit * (i+1), gameObject.transform.position.z);
            }
            else
            {
                backgroundCopies[i].transform.position = new Vector3(gameObject.transform.position.x, ValueLimit * (i + 1), gameObject.transform.position.z);
            }
        }

        // Storing the original last makes it the predecessor of index 0 when tiles wrap.
        backgroundCopies[numberOfCopies] = gameObject;
    }

    void Update () 
    {
        if(Downwards)
        {
            moveTo = Vector3.down * Time.deltaTime * Velocity;
            for (int i = 0; i < numberOfCopies + 1; i++)
            {
                // A tile at or past the limit goes one height above the tile before it in the
                // array, and index 0 follows the last slot. With height 10 and the previous tile
                // at 4.5, the tile lands at 14.5 and still moves this frame.
                if (backgroundCopies[i].transform.position.y <= ValueLimit)
                {
                    if (i == 0)
                    {
                        backgroundCopies[i].transform.position = new Vector3(
                            backgroundCopies[i].transform.position.x,
                            Round3(backgroundCopies[numberOfCopies].transform.position.y - ValueLimit),
                            backgroundCopies[i].transform.position.z);
                    }
                    else
                    {
                        backgroundCopies[i].transform.position = new Vector3(
                            backgroundCopies[i].transform.position.x,
                            Round3(backgroundCopies[i - 1].transform.position.y - ValueLimit),
                            backgroundCopies[i].transform.position.z);

                    }
                }
                backgroundCopies[i].transform.Translate(moveTo);
            }
        }
        else
        {
            moveTo = Vector3.up * Time.deltaTime * Velocity;
            for (int i = 0; i < numberOfCopies + 1; i++)
            {
                // Mirror of the downward case: the wrap happens at +height and the tile goes one
                // height below its predecessor.
                if (backgroundCopies[i].transform.position.y >= -ValueLimit)
                {
                    if (i == 0)
                    {
                        backgroundCopies[i].transform.position = new Vector3(
                            backgroundCopies[i].transform.position.x,
                            Round3(backgroundCopies[numberOfCopies].transform.position.y + ValueLimit),
                            backgroundCopies[i].transform.position.z);
                    }
                    else
                    {
                        backgroundCopies[i].transform.position = new Vector3(
                            backgroundCopies[i].transform.position.x,
                            Round3(backgroundCopies[i - 1].transform.position.y + ValueLimit),
                            backgroundCopies[i].transform.position.z);
                    }
                }
                backgroundCopies[i].transform.Translate(moveTo);
            }
        }
    }

    /// <summary>
    /// Rounds to three decimals: 4.12345 becomes 4123.45, rounds to 4123, and returns 4.123.
    /// </summary>
    private float Round3(float num)
    {
        return Mathf.Round(num * 1000) / 1000;
    }

}
