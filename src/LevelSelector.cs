/*
 * A click starts the fade on FadingObject and loads LevelName once the fade is over.
 */
using UnityEngine;
using System.Collections;

public class LevelSelector : MonoBehaviour
{
public string LevelName;

	void OnMouseDown(){
		StartCoroutine("LevelLoader");
	}

	IEnumerator LevelLoader(){
		// BeginFade returns the wait in seconds used before loading.
		float time = GameObject.Find("FadingObject").GetComponent<Fading>().BeginFade(+1);
		yield return new WaitForSeconds(time);
		Application.LoadLevel(LevelName);
	}
}
