/*
 * This is a menu button that swaps its texture on hover and press, and a press also loads the
 * scene named Credit.
 */
using UnityEngine;

public class CreditsButton : MonoBehaviour {
	
		public Texture mouseDown;
		public Texture mouseEnter;
		public Texture mouseExit;
		
		void OnMouseDown () {
				renderer.material.mainTexture = mouseDown;
				Application.LoadLevel("Credit");
				}
		void OnMouseEnter () {
				renderer.material.mainTexture = mouseEnter;
				}
		void OnMouseExit () {
				renderer.material.mainTexture = mouseExit;
				}	
}
