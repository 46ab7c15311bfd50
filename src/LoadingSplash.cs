using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the splash for 0.8 seconds, then loads the menu scene from the build settings.
/// </summary>
public class LoadingSplash : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine("LoadLevel");
	}
	
	IEnumerator LoadLevel(){
		// This is a coroutine
		yield return new WaitForSeconds(0.8f);
		Application.LoadLevel ("menu");
	}
}
