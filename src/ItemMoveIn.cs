/*
 * Start runs two timers: after startDelay the MoveInTwo component is enabled, and after 1.5
 * seconds it is destroyed, with Hand shown first if this object is named cap.
 */
using UnityEngine;
using System.Collections;

public class ItemMoveIn : MonoBehaviour
{
public float startDelay;
public GameObject Hand;

	void Start(){
	StartCoroutine(Delay());
	StartCoroutine("Stop");
	}

	IEnumerator Delay(){
		yield return new WaitForSeconds(startDelay);
		this.GetComponent<MoveInTwo>().enabled = true;
	}

	IEnumerator Stop(){
		yield return new WaitForSeconds(1.5f);
		if(gameObject.name == "cap"){
		Hand.SetActive(true);
		}
		Destroy(GetComponent<MoveInTwo>());
	}
}
