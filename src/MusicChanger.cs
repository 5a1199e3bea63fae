/*
 * Picks the background music when a scene starts, but only when the stored music setting is 1. The
 * MainMenu scene, and any scene other than Game, gets the main menu track. In Game the track
 * depends on the game type. A Normal game also starts WaitToChangeMusic, which waits the in-game
 * loop length and then switches to the second in-game track.
 */
using UnityEngine;
using System.Collections;

public class MusicChanger : MonoBehaviour
{
    public Enums.Scene scene;
    private float mLoopLength = 0;
    private bool mMustChangeMusic = false;
    private float mElapsedChangeMusic = 0;
    public bool needToChangeMusic = true;
 
    public static MusicChanger Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }
    
	// Use this for initialization
	void Start () 
    {
        if (StorageManager.Instance.GetMusicState() == 1) //tocar musica
        {
            if (Application.loadedLevelName == Enums.Scene.MainMenu.ToString())
            {
                MusicPlayer.Instance.PlayMusic(Enums.Musics.MainMenu, true);               
            }

            else if (Application.loadedLevelName == Enums.Scene.Game.ToString())
            {
                if (Util.gameType == Enums.GameType.Normal)
                {
                    MusicPlayer.Instance.PlayMusic(ScenarioManager.InGameMusic, false);           

                    // Muda automaticamente para a musica 2 depois que acabar a primeira
                    AsyncManager.Execute(this, WaitToChangeMusic);
                }
                else if (Util.gameType == Enums.GameType.Hardcore)
                {
                    MusicPlayer.Instance.PlayMusic(Enums.Musics.HardcoreMode, true);                 
                }
            }
             else
             {
                 MusicPlayer.Instance.PlayMusic(Enums.Musics.MainMenu, true);
             }
        }
	}
    
    public IEnumerator WaitToChangeMusic()
    {
        yield return new WaitForRealSeconds(MusicPlayer.Instance.GetIngameLoopLength());
       
        // The switch is skipped if the scene has changed during the wait or if other code has
        // cleared needToChangeMusic.
        if (Application.loadedLevelName == Enums.Scene.Game.ToString() && needToChangeMusic)
        {
            MusicPlayer.Instance.PlayMusic(ScenarioManager.InGame2Music, true);   
        }
    }

}
