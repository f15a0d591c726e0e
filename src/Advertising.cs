using UnityEngine;
using UnityEngine.Advertisements;

public class Advertising : MonoBehaviour
{
	private GameManager manager;
	public string appKey = "YOUR_UNITY_ADS_APP_KEY";
	
	public bool showGUI = true;
	public int countdownGames = 2;
	
	/// <summary>
	/// Reading GameManager.instance creates a lasting manager if the scene has none.
	/// </summary>
	private void Awake ()
	{
		//Get the game manager
		manager = GameManager.instance;
		//Update the key of advertisement
		manager.appKey = appKey;
		manager.gameCountdown = countdownGames;
	}
	
	private void OnGUI ()
	{
		if (showGUI) {
			
			// The label only reflects readiness; each button still calls the manager when no ad is
			// ready.
			if (GUI.Button (new Rect (10, 10, 150, 50), Advertisement.isReady (null) ? "Show Ad" : "Waiting...")) {
				//Add game played and when games played exceed countdown show ads!
				manager.addGamesPlayed ();
			}
			if (GUI.Button (new Rect (500, 10, 150, 50), Advertisement.isReady (null) ? "Test Ad" : "Waiting...")) {
				//Test current video to Debug
				manager.showTestAdvertisement ();
			}
			if (GUI.Button (new Rect (250, 10, 150, 50), Advertisement.isReady (null) ? "Save" : "Waiting...")) {
				//Save game played on Prefs
				manager.savePlayedGames ();
			}
			
		}
	}
	
	
	
}
