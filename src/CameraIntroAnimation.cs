/*
 * Starts the intro music on request, and loads the main menu scene when OnEndAnim is called.
 */
using UnityEngine;

public class CameraIntroAnimation : MonoBehaviour
{
	public void OnEndAnim()
	{
        SceneManager.Instance.GoToScene(Enums.Scene.MainMenu);
	}

    public void PlayMusic()
    {
        MusicPlayer.Instance.PlayMusic(Enums.Musics.Intro, false);
    }
}
