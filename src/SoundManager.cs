/*
 * Plays the game's sound effects through one shared AudioSource: each public call swaps in its
 * clip and restarts playback, so a new sound cuts off whatever was playing. As a Singleton, the
 * first instance found persists across scene loads and later copies destroy themselves.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager> {

	public AudioClip clickSound;
	public AudioClip gameOverSound;
	public AudioClip fallSound;
	public AudioClip deadSound;
	public AudioClip scoreSound;
    public AudioClip growSound;
    public AudioClip landingSound;
    public AudioSource mySources;

	public void EnableSound(){
		MakeClickSound ();
		mySources.volume = 1f;
	}

	public void DisableSound(){
		mySources.volume = 0f;
	}

	public void MakeClickSound(){
		mySources.clip = clickSound;
		MakeSound ();
	}

	public void MakeGameOverSound(){
		mySources.clip = gameOverSound;
		MakeSound ();
	}

	public void MakeFallSound(){
		mySources.clip = fallSound;
		MakeSound ();
	}

	public void MakeDeadSound(){
		mySources.clip = deadSound;
		MakeSound ();
	}

	public void MakeScoreSound(){
		mySources.clip = scoreSound;
		MakeSound ();
	}

	public void MakeLandingSound(){
		mySources.clip = landingSound;
		MakeSound ();
	}

	public void MakeGrowSound(){
		mySources.clip = growSound;
		// Looping stays on until StopGrowSound or another clip is played.
		mySources.loop = true;
		mySources.Play ();
	}

	public void StopGrowSound(){
		StopSound ();
		mySources.loop = false;
	}

	/// <summary>
	/// Clears looping so a sound started after MakeGrowSound plays once instead of repeating.
	/// </summary>
	private void MakeSound(){
		mySources.loop = false;
		mySources.Play ();
	}

	private void StopSound(){
        mySources.Stop();
	}
}
