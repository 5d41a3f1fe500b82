/*
 * Every physics step, once this object has no children left, hides container1 and shows
 * container2.
 */
using UnityEngine;

public class PhaseCount : MonoBehaviour {
public GameObject container1;
public GameObject container2;

	void FixedUpdate(){
		if(transform.childCount == 0){
		container1.SetActive(false);
		container2.SetActive(true);
		}
	}
}
