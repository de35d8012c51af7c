/*
 * Swaps the renderer's main texture to the assigned one as the mouse presses, enters or leaves
 * this object's collider.
 */
using UnityEngine;

public class ButtonChanger : MonoBehaviour {
	
	public Texture mouseDown;
	public Texture mouseEnter;
	public Texture mouseExit;

	void OnMouseDown () {
			renderer.material.mainTexture = mouseDown;
				}
	void OnMouseEnter () {
				renderer.material.mainTexture = mouseEnter;
				}
	void OnMouseExit () {
				renderer.material.mainTexture = mouseExit;
				}
}
