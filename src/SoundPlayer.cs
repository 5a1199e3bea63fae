using UnityEngine;

/// <summary>
/// Single sound effect player kept across scenes, beside MusicPlayer; one AudioSource per effect,
/// indexed by Enums.SoundEffects. It obeys the sound option as MusicPlayer obeys the music one.
/// </summary>
public class SoundPlayer : MonoBehaviour 
{
	#region ATTRIBUTES
	
	/// <summary>
	/// One source per effect, in Enums.SoundEffects order; a missing source plays nothing.
	/// </summary>
	public AudioSource[] Sounds;
	
	#endregion //ATTRIBUTES
	
	#region PROPERTIES
	
	public static SoundPlayer Instance { get; private set; }
	
	#endregion // PROPERTIES
	
	#region METHODS
	
	void Awake()
	{
		Instance = this;
		// mantem o objeto em todas as scenes
		DontDestroyOnLoad(this.gameObject);
	}
	
	/// <summary>
	/// Does nothing while the sound option is off.
	/// </summary>
	public void PlaySound(Enums.SoundEffects sound)
	{
		if(StorageManager.Instance.GetSoundEffectState() == (int) Enums.OptionsState.On)
		{
			if(this.Sounds != null && (int) sound < this.Sounds.Length && this.Sounds[(int) sound] != null)
			{
				this.Sounds[(int) sound].Play();
			}
		}
	}
	
	#endregion // METHODS
}
