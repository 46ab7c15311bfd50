/*
 * Waits half a second after the scene starts, then loads the Animals_Bubbles scene.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	
	void Start () {
		StartCoroutine("LoadLevel");
	}
	IEnumerator LoadLevel(){
		// This is a coroutine
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Animals_Bubbles");
	}
}
