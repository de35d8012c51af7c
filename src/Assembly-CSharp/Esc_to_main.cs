/*
 * Whenever Escape is pressed, this returns to the scene at build index 0.
 */
using UnityEngine;

public class Esc_to_main : MonoBehaviour {

	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape))
			{
			Application.LoadLevel(0);
			}
	}
}
