/*
 * Draws the main menu in a 1200 by 720 design space scaled to the screen. Start shows the banner
 * ad, and the Escape key and button presses are forwarded to Nativer or load the game scene.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	
	public  Texture m_tBackground;
	public  Texture m_tShare;
	
    public  GUISkin morebtnSkin;
	public  GUISkin topbtnSkin;
	public  GUISkin playbtnSkin;
	public GUISkin customNullBgSkin;

	
	/* The width and height of the GUI. */
	float m_fScreenWidth = 1200;
	float m_fScreenHeight = 720;
	private float m_fScaleWidth;
	private float m_fScaleHeight;
	private Vector3 m_vScaleVector;



	void Awake ()
	{
		m_fScaleWidth = Screen.width/m_fScreenWidth;
		m_fScaleHeight = Screen.height/m_fScreenHeight;
		m_vScaleVector = new Vector3(m_fScaleWidth,m_fScaleHeight,1);
	}

	void Start(){
		Nativer.fun(Nativer.FUN_SHOW_ADMOB);
	}
	
	/// <summary>
	/// GetKeyUp fires once per release, so the native call happens once rather than on every frame
	/// the key is held.
	/// </summary>
	void Update() {
		if (Input.GetKeyUp(KeyCode.Escape)){
			Nativer.fun(Nativer.FUN_SHOW_ON_MAIN_BACK_CLICK);
		}
	}

    /*
     * The OnGUI overloading method used to handle graphical user interface classes.
     */
    void OnGUI()
    {
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, m_vScaleVector);
    	GUI.DrawTexture(new Rect(0, 0, m_fScreenWidth, m_fScreenHeight), m_tBackground);
		GUI.skin = playbtnSkin;
      
        // The three buttons share x = 1200-512 = 688, flush with the right edge, and stack 70
        // units apart, leaving 6-unit gaps between their 64-unit heights.
        if (GUI.Button(new Rect(m_fScreenWidth - 512, 265, 512, 64), "")){
        	Application.LoadLevel("scene");
        }

		GUI.skin = morebtnSkin;
        if (GUI.Button(new Rect(m_fScreenWidth - 512, 335, 512, 64), "")){
			Nativer.fun(Nativer.FUN_SHOW_MORE_MY_APP);
        }

        GUI.skin = topbtnSkin;
        if (GUI.Button(new Rect(m_fScreenWidth - 512, 405, 512, 64), "")){
			Nativer.fun(Nativer.FUN_SHOW_AD_INTERSTITIAL, Nativer.INTERSTITIALE_ADMOB);
		}
		
		GUI.skin = customNullBgSkin;
	    // Sized from the share texture and placed 10 design units in from the bottom-right corner.
	    if (GUI.Button(new Rect(m_fScreenWidth - 10 - m_tShare.width, m_fScreenHeight-10-m_tShare.height, m_tShare.width, m_tShare.height), m_tShare)){
	    	Nativer.fun(Nativer.FUN_SHARE);
	    }
    }
    
}
