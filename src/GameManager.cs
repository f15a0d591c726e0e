using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Game manager
/// THIS CLASS IS FOR ADVERTISING ADD'S
/// </summary>
public class GameManager : MonoBehaviour
{
	// Static: Singleton's variable.
	private static GameManager _instance = null;

	[HideInInspector]
	public int gamesPlayed = 1;
	
	public string appKey = "YOUR_UNITY_ADS_DEFAULT_APP_KEY";
	public int gameCountdown = 1;
	
	public void showTestAdvertisement ()
	{
		
		Advertisement.Show (null, null);
	}
	
	public void addGamesPlayed ()
	{
		gamesPlayed++;
		
		// With gameCountdown 1, an ad shows once the count reaches 2; the count then restarts at
		// 0, so later ads come every second game.
		if (gamesPlayed > gameCountdown) {
			showAdvertise ();
		}
	}
	
	public void showAdvertise ()
	{
		ShowOptions options = new ShowOptions ();
		options.pause = true;
		options.resultCallback = result => {
			Debug.Log (result.ToString ());
		};
		
		Advertisement.Show (null, options);
		
		// Reset right after the Show call, not in the callback, so the count restarts whatever the
		// ad result.
		gamesPlayed = 0;
	}
	
	public void savePlayedGames ()
	{
		// The counter persists only when this is called; otherwise the next launch starts from the
		// stored value.
		PlayerPrefs.SetInt ("played", gamesPlayed);
		PlayerPrefs.Save ();
	}
	
	private void Awake ()
	{
		// Take the scene's configured key and countdown before they are used below
		Advertising settings = FindObjectOfType (typeof(Advertising)) as Advertising;
		if (settings != null) {
			appKey = settings.appKey;
			gameCountdown = settings.countdownGames;
		}
		
		//Prefs
		
		if (PlayerPrefs.HasKey ("played")) {
			gamesPlayed = PlayerPrefs.GetInt ("played");
		} else {
			// A first run keeps the field default of 1 in memory as well.
			PlayerPrefs.SetInt ("played", 1);
		}
		
		
		if (gamesPlayed > gameCountdown) {
			showAdvertise ();
		}
		
		if (Advertisement.isSupported) {
			Advertisement.allowPrecache = true;
			Advertisement.Initialize (appKey, false);
		} else {
			Debug.Log ("Platform not supported");
		}
	}

	// To call GameManager outside this class use GameManager.instance
	// Getter if the singleton is active or not
	public static bool isActive {
		get{ return _instance != null; }
	}
	// Getter
	public static GameManager instance {
		get {
			//Check if instance is null 
			if (GameManager._instance == null) {
				
				//Find GameManager type object in scene
				_instance = FindObjectOfType (typeof(GameManager)) as GameManager;
				
				if (_instance == null) {
					//If gamanager not exist create one automatly
					var container = new GameObject ("_gamemanager");
					// Add to the scene
					DontDestroyOnLoad (container);
					_instance = container.AddComponent<GameManager> ();
					// A manager created here counts one game at once, which may already trigger an
					// ad.
					_instance.addGamesPlayed ();
				
				}
			}
			// If singleton are created return object
			return _instance;
		}
	}
	
	// states are asigned, define some variables about state and behaviour
	public enum StateType
	{
		DEFAULT = 0,
		WAITING,
		START,
		BUYING,
		MENU,
		OPTIONS,
	}
}
