/*
 * Each click plays the click sound, shows Target and hides g1 and g2.
 */
using UnityEngine;

public class SewContainer1 : MonoBehaviour
{
public GameObject Target;
public GameObject g1;
public GameObject g2;

	void OnMouseDown(){
		GameObject.Find("ClickButtonSound").GetComponent<AudioSource>().Play();
		Target.SetActive(true);
		g1.SetActive(false);
		g2.SetActive(false);
	}
}
