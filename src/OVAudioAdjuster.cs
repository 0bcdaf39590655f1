/*
 * Scales every AudioSource in the scene by a stored 0–100 "Vol" setting and shows that number in a
 * UI text. Start must first collect the sources and then record their starting volumes, because
 * the two arrays are matched by index.
 */
using UnityEngine;
using UnityEngine.UI;

public class OVAudioAdjuster : MonoBehaviour {

	AudioSource[] audioSources;
	float[] initialvalues;
	public Text text;

	void Start(){
		FillAudioSources();
		SaveInitialValues();

		// GetInt returns 0 for a missing key, so the first run seeds Vol at 100.
		if(PlayerPrefs.GetInt("AudioSetup") == 0) {
			PlayerPrefs.SetInt("Vol",100);
			PlayerPrefs.SetInt("AudioSetup",1);
			PlayerPrefs.Save();
		}

		//Adjust Volume based on Player Prefs
		UpdateAudioSources();
	}

	//UI Buttons
	public void IncreaseVol(){
		int vol = PlayerPrefs.GetInt("Vol");
		vol += 10;
		// Buttons move the volume in steps of 10, clamped to the range 0–100.
		if(vol > 100){
			vol = 100;
		}
		PlayerPrefs.SetInt("Vol",vol);
		PlayerPrefs.Save();
		UpdateAudioSources();
	}

	public void DecreaseVol(){
		int vol = PlayerPrefs.GetInt("Vol");
		vol -= 10;
		if(vol < 0){
			vol = 0;
		}
		PlayerPrefs.SetInt("Vol",vol);
		PlayerPrefs.Save();
		UpdateAudioSources();
	}

	public void FillAudioSources(){
		audioSources = FindObjectsOfType<AudioSource>();
	}

	public void SaveInitialValues(){
		initialvalues = new float[audioSources.Length];

		for(int i = 0; i < audioSources.Length; i++){
			initialvalues[i] = audioSources[i].volume;
		}

	}

	public void UpdateAudioSources(){
		int vol = PlayerPrefs.GetInt("Vol");

		for(int i = 0; i < audioSources.Length; i++){
			// The volume is rescaled from its start value each time, so it never compounds; for
			// example, 0.8 at Vol 70 gives 0.56.
			audioSources[i].volume = initialvalues[i] * vol / 100f; 
		}
		
		text.text = vol.ToString ();
	}
}
