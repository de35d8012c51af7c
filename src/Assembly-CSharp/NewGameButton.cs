/*
 * This is a menu button that swaps its texture on hover and press, and a press loads the scene at
 * build index 1.
 */
using UnityEngine;

public class NewGameButton : MonoBehaviour {
	
		public Texture mouseDown;
		public Texture mouseEnter;
		public Texture mouseExit;
		
		void OnMouseDown () {
				renderer.material.mainTexture = mouseDown;
			Application.LoadLevel(1);
				}
		void OnMouseEnter () {
				renderer.material.mainTexture = mouseEnter;
				}
		void OnMouseExit () {
				renderer.material.mainTexture = mouseExit;
				}	
}
