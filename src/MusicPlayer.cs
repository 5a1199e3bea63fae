using UnityEngine;

using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Single music player kept across scenes; one AudioSource per track, with at most one playing.
/// </summary>
public class MusicPlayer : MonoBehaviour 
{
	#region PRIVATE/PROTECTED MEMBER VARS
	
	private bool isFading;
	private List<Enums.Musics> clipQueue = new List<Enums.Musics>();
	/// <summary>
	/// -1 stands for no music, so any real track compares as different.
	/// </summary>
	private Enums.Musics currentEnumClip = (Enums.Musics) (-1);
	
	#endregion //PRIVATE/PROTECTED MEMBER VARS
	
	#region ATTRIBUTES
	
	public AudioSource MainMenu;
	public AudioSource InGame;
	public AudioSource InGame2;
	public AudioSource Power;
	public AudioSource HardcoreMode;
	public AudioSource OnFire;
	public AudioSource Intro;
	
	public AudioSource InGameHalloween;
	public AudioSource InGame2Halloween;

	public AudioSource currentlyPlayingClip;
	
	#endregion //ATTRIBUTES
		
	#region PROPERTIES
	
	public static MusicPlayer Instance { get; private set; }

	/// <summary>
	/// Gets the length of the currently playing "in game" clip.
	/// </summary>
	/// <returns>The ingame loop length.</returns>
	public float GetIngameLoopLength()
	{
		// Throws if the matching AudioSource or its clip is unassigned.
		return GetAudioSource(ScenarioManager.InGameMusic).clip.length;
	}
	
	#endregion // PROPERTIES
	
	#region METHODS


	void Awake()
	{
		Instance = this;
		// mantem o objeto em todas as scenes
		DontDestroyOnLoad(this.gameObject);
	}
	
	// seta a music nova na variavel
	void SetNewMusic(Enums.Musics newClip)
	{
		this.currentEnumClip = newClip;
		this.currentlyPlayingClip = GetAudioSource(newClip);
	}

	/// <summary>
	/// Gets the audio source a music MUST use.
	/// </summary>
	/// <returns>The audio source.</returns>
	/// <param name="newClip">the music</param>
	AudioSource GetAudioSource(Enums.Musics newClip)
	{
		// Unknown values return null, and callers dereference the result.
		switch (newClip) 
		{
		case Enums.Musics.MainMenu: return MainMenu;
		case Enums.Musics.InGame: return InGame;
		case Enums.Musics.Power: return Power;
		case Enums.Musics.HardcoreMode: return HardcoreMode;
		case Enums.Musics.OnFire: return OnFire;
		case Enums.Musics.InGame2: return InGame2;
		case Enums.Musics.Intro: return Intro;
		case Enums.Musics.InGameHalloween: return InGameHalloween;
		case Enums.Musics.InGame2Halloween: return InGame2Halloween;
		default: Debug.Log("Audio nao encontrado"); break;
		}
		
		return null;
	}
	
	/// <summary>
	/// Does nothing while the music option is off; the same track only updates its loop flag.
	/// </summary>
	public void PlayMusic(Enums.Musics newClip, bool loop)
	{
		// se a musica atual eh igual a nova, simplesmente continua tocando
		if(StorageManager.Instance.GetMusicState() == (int) Enums.OptionsState.On)
		{
			if(newClip != this.currentEnumClip)
			{
				// To para nao escutar duas musicas ao mesmo tempo
				if(this.currentlyPlayingClip != null)
				{		
					StopSound();
				}
				
				SetNewMusic(newClip);
				
				this.currentlyPlayingClip.loop = loop;
				this.currentlyPlayingClip.Play();
			}
			else
			{
				this.currentlyPlayingClip.loop = loop;
			}
		}
	}

	/// <summary>
	/// Fades out current playing music. When overring, fades in the new music.
	/// </summary>
	/// <param name="outTimer">Out timer.</param>
	/// <param name="newClip">New clip.</param>
	/// <param name="inTimer">In timer.</param>
	/// <param name="loopNewClip">If set to <c>true</c> loop new clip.</param>
	public void FadeOutFadeIn(float outTimer, Enums.Musics newClip, float inTimer, bool loopNewClip = true)
	{
		// While a fade runs or a request is queued, only the latest request is kept and older ones
		// are dropped.
		if(this.isFading == false && this.clipQueue.Count == 0)
		{
			if(this.currentlyPlayingClip == null)
			{
				// Nothing to fade out: the new track starts as PlayMusic starts it.
				PlayMusic(newClip, loopNewClip);
			}
			else if(newClip != this.currentEnumClip)
			{
				this.isFading = true;
				StartCoroutine(InternalFadeOutFadeIn(outTimer, newClip, inTimer, loopNewClip));
			}
			else
			{
				// Same track: no fade, and only the loop flag changes.
				this.currentlyPlayingClip.loop = loopNewClip;
			}
		}
		else
		{
			this.clipQueue.Clear(); // zero a lista de musicas
			this.clipQueue.Add(newClip);
		}
	}
	
	/// <summary>
	/// Linear fade out to 0, then a fade in of the new track up to its own volume; e.g. outTimer 2
	/// means i grows by 0.5 per second.
	/// </summary>
	private IEnumerator InternalFadeOutFadeIn(float outTimer, Enums.Musics newClip, float inTimer, bool loopNewClip)
	{
		float start = this.currentlyPlayingClip.volume;
		float end = 0f;
		
		float i = 0.0f;
		// outTimer or inTimer of 0 gives an infinite step, so the fade ends after one frame.
		float step = 1.0f / outTimer;
		while (i <= 1.0f)
		{
			i += step * Time.deltaTime; // decido qual volume com base no delta de tempo
			this.currentlyPlayingClip.volume = Mathf.Lerp(start, end, i);
			yield return null;
		}
		
		this.currentlyPlayingClip.Stop();
		// The old source's volume is restored after it stops, so its next play is not silent.
		this.currentlyPlayingClip.volume = start;

		// So depois do fading que eu seto a musica nova
		SetNewMusic(newClip);
		
		this.currentlyPlayingClip.loop = loopNewClip;
		
		// Fade in da nova musica
		start = 0f;
		// Reads the new source's volume before zeroing it; this is the target level.
		end = this.currentlyPlayingClip.volume;
		
		i = 0.0f;
		step = 1.0f / inTimer;
		
		this.currentlyPlayingClip.volume = 0f;
		this.currentlyPlayingClip.Play();
		
		while (i <= 1.0f)
		{
			i += step * Time.deltaTime; // decido qual volume com base no delta de tempo
			this.currentlyPlayingClip.volume = Mathf.Lerp(start, end, i);
			yield return null;
		}

		// Sets the exact target, since Lerp may stop short on the final step.
		this.currentlyPlayingClip.volume = end;
		this.isFading = false;
		if(this.clipQueue.Count > 0)
		{
			Enums.Musics newclip = clipQueue[0];
			this.clipQueue.Clear(); // zero a lista de musicas
			// Queued track fades with fixed 2 s out and in timings.
			FadeOutFadeIn(2f, newclip, 2f);
		}            
	}

	// Caso eu esteja querendo colar a musica em A e ele clicou em B ate finalizar
	// ele coloca na clipQueue o ultimo clip que foi clicado antes de acabar o Fading.
	void Update()
	{
		// este if faz recurse pq caso ele tenha clicado em A,B e C, apos a musica A terminar, toca C, ignorando B
		if(isFading == false && this.clipQueue.Count > 0)
		{
			Enums.Musics newclip = clipQueue[0];
			this.clipQueue.Clear(); // zero a lista de musicas
			FadeOutFadeIn(2f, newclip, 2f);
		}            
	}
	
	#region ObjectsEvents

	/// <summary>
	/// Also cancels a running fade and any pending queue and resets to no track; it does nothing
	/// when no source is current.
	/// </summary>
	public void StopSound()
	{
		if(this.currentlyPlayingClip)
		{
			StopAllCoroutines();
			this.currentlyPlayingClip.Stop();
			this.isFading = false;
			clipQueue = new List<Enums.Musics>();
			this.currentlyPlayingClip = null;
			this.currentEnumClip = (Enums.Musics) (-1);
		}
	}

	#endregion //ObjectsEvents

	#endregion METHODS
}
