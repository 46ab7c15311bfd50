/*
 * Acts on a click according to the clicked object's name. Two names open external web pages in the
 * browser, and the rest load scenes by name, which must be included in the build for LoadLevel to
 * find them.
 */
using UnityEngine;

public class buttonHandlerMenu : MonoBehaviour {

	void OnMouseDown()
	{
		// BUY ACTION
		if(gameObject.name == "buy")
		{
			Application.OpenURL("https://shop.example/p/product/");
		}

		// FREE ACTION
		if(gameObject.name == "free")
		{   
			Application.OpenURL("http://www.markers-site.example/free_markers.pdf");
		}

		// AR ACTION
		if(gameObject.name == "ar")
		{
			Application.LoadLevel("ar");
		}

		// HOW ACTION
		if(gameObject.name == "how")
		{
			Application.LoadLevel("how");
		}

		// PLAY ACTION
		if(gameObject.name == "play")
		{
			Application.LoadLevel("loading");
		}

		// BACK ACTION
		if(gameObject.name == "back")
		{
			Application.LoadLevel("menu");
		}

		// RESET ACTION
		if(gameObject.name == "reset")
		{
			Application.LoadLevel("Animals_Bubbles");
		}
	}
}
