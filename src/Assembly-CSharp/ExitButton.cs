/*
 * This is a menu button that swaps its texture on hover and press, and a press quits the
 * application, which Unity ignores in the editor.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour {
	
		public Texture mouseDown;
		public Texture mouseEnter;
		public Texture mouseExit;
		
		void OnMouseDown () {
				renderer.material.mainTexture = mouseDown;
				Application.Quit();
				}
		void OnMouseEnter () {
				renderer.material.mainTexture = mouseEnter;
				}
		void OnMouseExit () {
				renderer.material.mainTexture = mouseExit;
				}	
}
