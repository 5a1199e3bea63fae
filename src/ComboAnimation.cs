/*
 * Drives a combo text: ChangeText and ChangeColor update the cached text mesh, PlayAnimation runs
 * its clip, and SendToPool hands the object to Util.SendObjectToPool.
 */
using UnityEngine;

public class ComboAnimation : MonoBehaviour
{
    private Animation anim;
    private tk2dTextMesh textMesh;
    void Awake()
    {
        anim = this.GetComponent<Animation>();
        textMesh = this.GetComponent<tk2dTextMesh>();
    }

    public void ChangeText(string str)
    {
        // Every text except the exact string MISS! gets an & prefix; for example, "x5" becomes
        // "&x5".
        if (str != "MISS!")
        {
            textMesh.text = "&"+ str;
        }
        else
        {
            textMesh.text = str;
        }

        // Commit applies the change to the tk2d mesh; without it, the old text keeps showing.
        textMesh.Commit();
    }

    public void PlayAnimation()
	{
        anim.Play("ComboAnimation");
	}

    public void SendToPool()
    {
        Util.SendObjectToPool(this.gameObject);
    }

    public void ChangeColor(Enums.ColorOnStreak color)
    {
        switch (color)
        {
            case Enums.ColorOnStreak.White:
                textMesh.color = new Color(1, 1, 1);
                break;
            case Enums.ColorOnStreak.Yellow1:
                textMesh.color = new Color(1f, 1f, 0.6f);
                break;
            case Enums.ColorOnStreak.Yellow2:
                textMesh.color = new Color(1f, 1f, 0.2f);
                break;
            case Enums.ColorOnStreak.Orange1:
                textMesh.color = new Color(1f, 0.8f, 0f);
                break;
            case Enums.ColorOnStreak.Orange2:
                textMesh.color = new Color(1f, 0.4f, 0f);
                break;
            case Enums.ColorOnStreak.Red:
                textMesh.color = new Color(1f, 0f, 0f);
                break;
            // Any streak color without a case throws, so a new enum value needs its own branch
            // here.
            default:
                throw new System.Exception("!!! ERRO !!! Cor do On Streak ainda não implementada");
        }

        textMesh.Commit();
    }
}
