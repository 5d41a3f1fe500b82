/*
 * On the first click, plays the click sound and shows the target phase and the hand, then removes
 * itself so it fires only once.
 */
using UnityEngine;

public class Container1 : MonoBehaviour
{
public GameObject TargetPhaseObject;
public GameObject HandHolding;

	void OnMouseDown(){
		GameObject.Find("ClickButtonSound").GetComponent<AudioSource>().Play();
		TargetPhaseObject.SetActive(true);
		HandHolding.SetActive(true);
		Destroy(this);
	}
}
