/*
 * Each click plays the click sound, shows Target and hides other1 and other2, so one panel
 * replaces the others.
 */
using UnityEngine;

public class Container2 : MonoBehaviour
{
public GameObject Target;
public GameObject other1;
public GameObject other2;

	void OnMouseDown(){
		GameObject.Find("ClickButtonSound").GetComponent<AudioSource>().Play();
		Target.SetActive(true);
		other1.SetActive(false);
		other2.SetActive(false);
	}
}
