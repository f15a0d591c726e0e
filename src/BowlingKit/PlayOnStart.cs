using UnityEngine;

namespace BowlingKit
{
		public class PlayOnStart : MonoBehaviour
		{
				// Use this for initialization
				void Start ()
				{
						// Skips objects that have no AudioSource attached.
						if (audio) {
								audio.Play ();
						}
				}
		}
}
