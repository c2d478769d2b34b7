using UnityEngine;



public class S4SoundManager : MonoBehaviour {
	

	public static S4SoundManager instant;	//singleton

	[SerializeField]

	private AudioSource HitCoinSound;	//sound play on hit coin

	[SerializeField]

	private AudioSource jumpSound;		// sound play on jump

	[SerializeField]

	private AudioSource DieSound;			// sound play when die



	/// <summary>
	/// instant is set in Start, not Awake, so other scripts' Awake methods must not use it.
	/// </summary>
	void Start() {

		instant = this;

	}

	

	void Update() {

		

	}

	

	public void PlayHitCoinSound() {

		// PlayOneShot lets repeated hits overlap instead of cutting off a sound that is still
		// playing.
		HitCoinSound.PlayOneShot(HitCoinSound.clip);

	}



	public void PlayJumpSound() {

		jumpSound.PlayOneShot(jumpSound.clip);

	}



	public void PlayDieSound() {



		DieSound.PlayOneShot(DieSound.clip);

	}

}
