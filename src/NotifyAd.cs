using UnityEngine;

public class NotifyAd : MonoBehaviour {
	public int FirstStart;
	// Use this for initialization
	void Start () {
		FirstStart = PlayerPrefs.GetInt ("FirstStart", 1);
		// A missing key reads as 1, so the object stays visible.
		if (FirstStart == 0) {
			gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
