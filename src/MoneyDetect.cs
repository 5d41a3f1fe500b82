/*
 * Takes in a note whose name matches this object and destroys it; when MoneyParent reports one
 * child, shows Perfect, Home and PrintPaper, and stops PrintPaper's Animator two seconds later.
 */
using UnityEngine;
using System.Collections;

public class MoneyDetect : MonoBehaviour
{
public Transform MoneyParent;
public GameObject Home;
public GameObject PrintPaper;

	void OnTriggerEnter2D(Collider2D other){
		if(other.name == this.name){
			Destroy(other.gameObject);
			// Destroy only takes effect at the end of the frame, so a note just destroyed is still
			// counted here.
			if(MoneyParent.childCount == 1){
			Instantiate(Resources.Load("Perfect"));
			Home.SetActive(true);
			PrintPaper.SetActive(true);
			StartCoroutine(Stop());
			}
		}
	}

	IEnumerator Stop(){
		yield return new WaitForSeconds(2);
		PrintPaper.GetComponent<Animator>().enabled = false;
	}
}
