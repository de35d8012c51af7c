/*
 * Fades this object's GUIText in and then out by animating the alpha of its font material's color,
 * then destroys the object once both fades finish.
 */
using UnityEngine;
using System.Collections;


public class Fadeinout : MonoBehaviour
{
	public float fadeDuration = 0.75f;
	
	void Start ()
	{
		StartCoroutine(StartFading());
	}
	
	IEnumerator StartFading()
	{
		yield return StartCoroutine(
			Fade(0, 1, fadeDuration)
			);
		
		yield return StartCoroutine(
			Fade(1, 0, fadeDuration)
			);
		
		Destroy(gameObject);
	}
	
	IEnumerator Fade(float startLevel, float endLevel, float time)
	{
		// t runs from 0 to 1 at 1/time per second, so with fadeDuration 0.75 each fade lasts about
		// 0.75 s and the whole sequence about 1.5 s.
		float speed = 1 / time;
		float t = 0;
		while (t < 1)
		{
			float a = Mathf.Lerp(startLevel, endLevel, t);
			guiText.font.material.color = new Color(guiText.font.material.color.r, guiText.font.material.color.g, guiText.font.material.color.b, a);
			yield return 0;
			t += Time.deltaTime * speed;
		}
	}
}
