/*
 * Shows the end-of-match statistics screen. Awake loads hit counts, effectivity percentages and
 * the winner text from PlayerPrefs and counts visits. Start begins a one-second Clock, and OnGUI
 * reveals each line once currentSecond passes its threshold. The shared style is drawn white at
 * size 30 for the stats, then cyan at size 40 for the winner, on every pass. The interstitial
 * request goes out at second 9, and the back and more buttons become clickable after second 10.
 */
using UnityEngine;

    public class EndMenu : MonoBehaviour 
{
	public  Texture m_tBackground;
	
    public  GUISkin customSkin;
	
	public GUISkin customNullBgSkin;
	
	public  GUISkin customBackSkin;
	public  GUISkin customMoreSkin;
	/// <summary>
	/// Counts whole seconds since Start, incremented by Clock; it drives the staged reveal in
	/// OnGUI.
	/// </summary>
	private int currentSecond = 0;
	
	/* The width and height of the GUI. */
	public float m_fScreenWidth = 1200;
	
	/// <summary>
	/// Design height; together with the design width, every position in OnGUI is given in a 1200 by
	/// 720 space that the scale vector stretches to the real screen.
	/// </summary>
	float m_fScreenHeight = 720;
	private float m_fScaleWidth;
	private float m_fScaleHeight;
	private Vector3 m_vScaleVector;
	
	int playerSuccessfulHits;
	int playerTotalHits;
	int playerEffectivity;
	int enemySuccessfulHits;
	int enemyTotalHits;
	int enemyEffectivity;
	string winner;
	bool interstitialShown;
	/// <summary>
	/// Static, so one instance is shared by every EndMenu; OnGUI resets its colour and size each
	/// pass because the winner label leaves it cyan at size 40.
	/// </summary>
	static GUIStyle style = new GUIStyle();
	
	private void Clock () { currentSecond++; }
	private void Start()
	{
		style.normal.background = null;
		style.normal.textColor = new Color(1f, 1f, 1f);
		style.fontSize = 30;
		
		// First call comes after one second and then every second, so currentSecond reaches n
		// about n seconds after Start.
		InvokeRepeating("Clock", 1.0F, 1.0F);

		Nativer.fun(Nativer.FUN_HIDE_ADMOB);
		Nativer.fun(Nativer.FUN_SHOW_FEATURE_VIEW);

	}
	
	private void Awake()
	{
		// For a 1920 by 1080 screen this gives 1.6 and 1.5, so the 1200 by 720 layout fills the
		// screen.
		m_fScaleWidth = Screen.width/m_fScreenWidth;
		m_fScaleHeight = Screen.height/m_fScreenHeight;
		m_vScaleVector = new Vector3(m_fScaleWidth,m_fScaleHeight,1);
		// Each read falls back to the field's current value, which is still 0 here (null for
		// winner), when the key is missing.
		playerSuccessfulHits = PlayerPrefs.GetInt("playerSuccessfulHits", playerSuccessfulHits);
		playerTotalHits = PlayerPrefs.GetInt("playerTotalHits", playerTotalHits);
		playerEffectivity = PlayerPrefs.GetInt("playerEffectivity", playerEffectivity);
		enemySuccessfulHits = PlayerPrefs.GetInt("enemySuccessfulHits", enemySuccessfulHits);
		enemyTotalHits = PlayerPrefs.GetInt("enemyTotalHits", enemyTotalHits);
		enemyEffectivity = PlayerPrefs.GetInt("enemyEffectivity", enemyEffectivity);
		winner = PlayerPrefs.GetString("winner", winner);
		
		// The visit count persists across launches: the first visit requests nothing, the second
		// asks for a rating, and every later one requests the full-screen ad.
		int rated = PlayerPrefs.GetInt("rated", 0) + 1;
		PlayerPrefs.SetInt("rated", rated);
		if(rated == 2){
			Nativer.fun(Nativer.FUN_SHOW_RATE);
		}else if(rated > 2){
			Nativer.fun(Nativer.FUN_SHOW_MY_FULLSCREEN_AD);
		}
	}

	/*
	 * The OnGUI overloading method used to handle graphical user interface classes.
	 */
	private void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, m_vScaleVector);

		/* Set the depth of the GUI. */ 
		GUI.depth = 0;
		
		/* Display the background. */
		GUI.DrawTexture(new Rect(0, 0, m_fScreenWidth, m_fScreenHeight), m_tBackground);
		
		
		style.normal.textColor = new Color(1f, 1f, 1f);
		style.fontSize = 30;
		// Each label appears once the counter passes its threshold; the skipped values after 3 and
		// after 7 put a pause between the player block, the AI block and the winner.
		if (currentSecond > 1){
			GUI.Label(new Rect (267, 186, Screen.width/2, Screen.height-20), "Player Total Hits: " + playerTotalHits , style);
		}

		if (currentSecond > 2){
			GUI.Label(new Rect (267, 226, Screen.width/2, Screen.height-20), "Player Successful Hits: " + playerSuccessfulHits, style);
		}

		if (currentSecond > 3){
			GUI.Label(new Rect (267, 266, Screen.width/2, Screen.height-20), "Player Effectivity: " + playerEffectivity + "%" , style);
		}

		if (currentSecond > 5){
			GUI.Label(new Rect (267, 336, Screen.width/2, Screen.height-20), "PC AI Total Hits: " + enemyTotalHits , style);
		}
		if (currentSecond > 6){
			GUI.Label(new Rect (267, 376, Screen.width/2, Screen.height-20), "PC AI Successful Hits: " + enemySuccessfulHits, style);
		}

		if (currentSecond > 7){
			GUI.Label(new Rect (267, 416, Screen.width/2, Screen.height-20), "PC AI Effectivity: " + enemyEffectivity + "%", style);
		}
		
		style.normal.textColor = new Color(0f, 1f, 1f);
		style.fontSize = 40;
		if (currentSecond > 9){
			GUI.Label(new Rect (417, 486, Screen.width/2, Screen.height-20), winner, style);
		}
		
		
		// OnGUI runs several times per frame, so the flag sends this call once when the counter is 9.
		if(currentSecond == 9 && !interstitialShown){
			interstitialShown = true;
			Nativer.fun(Nativer.FUN_SHOW_AD_INTERSTITIAL, Nativer.INTERSTITIALE_ADMOB);
		}
		
		
		// Buttons drawn after this stay disabled until the counter exceeds 10, one second after
		// the winner appears.
		GUI.enabled = false;
		if (currentSecond > 10){
			GUI.enabled = true;
		}

		GUI.skin = customBackSkin;
        // Design-space x is 600-368 = 232 and y is 720-134 = 586; the more button at x = 620
        // leaves a 40-unit gap centred on 600.
        if (GUI.Button(new Rect(m_fScreenWidth/2-368, m_fScreenHeight-94-40, 348, 94), "")){
        	
        	// Restores the banner and hides the feature view that Start toggled, before returning
        	// to the intro scene.
        	Nativer.fun(Nativer.FUN_HIDE_FEATURE_VIEW);
        	Nativer.fun(Nativer.FUN_SHOW_ADMOB);
			Nativer.fun(Nativer.FUN_SHOW_AD_BACK_TO_MAIN);
        	Application.LoadLevel("intro");
        }

	
		GUI.skin = customMoreSkin;
		if (GUI.Button(new Rect(m_fScreenWidth/2+20, m_fScreenHeight-94-40, 348, 94), "")){
			Nativer.fun(Nativer.FUN_SHOW_MORE_MY_APP);
		}
		
	}
	
}
