/*
 * Plays a clip whenever the sprite switches from the ready sprite to the go sprite. The volume
 * falls off with distance from the camera, the pitch is randomized and the sound is panned. The
 * ready flag makes each ready-to-go cycle trigger a single sound.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	public Sprite readySprite;
	public Sprite goSprite;

	public AudioClip clip;

	private SpriteRenderer sr;
	private bool ready = false;

	private float distance;

	private Camera mCamera;

	private AudioSource source;

	private float prevVol;

	private float lowPitchRange = .95f;
	private float highPitchRange = 1.15f;

	// Use this for initialization
	void Start () {
		sr = GetComponent<SpriteRenderer>();
		mCamera = FindObjectOfType<Camera>();
		source = GetComponent<AudioSource> ();
	}

	// Update is called once per frame
	void Update () {
		if (!ready && sr.sprite.Equals(readySprite))
		{
			ready = true;
		}
		if (ready && sr.sprite.Equals(goSprite))
		{
			ready = false;
			distance = Vector3.Distance(mCamera.transform.position, transform.position);
			source.pitch = Random.Range(lowPitchRange, highPitchRange);

			float volume = CalculateVolume(distance);

			// Pans by whether volume rose or fell since the last play: 0.5 after 0.3 pans +0.5,
			// but 0.5 after 0.8 pans -0.5.
			if (volume >= prevVol) {
				source.panStereo = (1 - volume);
			} else {
				source.panStereo = (volume - 1);
			}
			prevVol = volume;

			source.PlayOneShot(clip, volume);
		}

	}

	/// <summary>
	/// Linear falloff clamped to 0..1: distance 10.7 gives 0.5, distance 5 gives 6.2 clamped to 1,
	/// and anything beyond 11.2 gives 0.
	/// </summary>
	private float CalculateVolume(float distance) {

		float volume;
		if (distance > 11.2f) {
			volume = 0;
		}
		else {
			volume = 11.2f - distance;
		}
		if (volume < 0) {
			volume = (1 - volume) / 3;
		}
		if (volume > 1) {
			volume = 1;
		}
		return volume;
	}
}
