/*
 * Exposes the background and effect volume settings stored in PlayerPrefs; each reads 1 when its
 * key has never been set.
 */
using UnityEngine;

public class PrefsHelper {
	
	
	
	public static float BackgroundVolum { 
		get {
			if (PlayerPrefs.HasKey("BackgroundVolume")){
				return PlayerPrefs.GetFloat("BackgroundVolume");
			}else{
				return 1f;
			}
		}
		set{
			PlayerPrefs.SetFloat("BackgroundVolume" , value);
		}
	}
	
	public static float EffectVolume { 
		get {
			if (PlayerPrefs.HasKey("EffectVolume")){
				return PlayerPrefs.GetFloat("EffectVolume");
			}else{
				return 1f;
			}
		}
		set{
			PlayerPrefs.SetFloat("EffectVolume" , value);
		}
	}
}
