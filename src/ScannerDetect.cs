/*
 * Runs three scans: a BuyItem that stays in the trigger long enough completes a scan, which sets
 * the meter sprite and sends the item on with MoveInTwo. count holds the finished scans (0 to 3).
 * checkTime counts stay callbacks and is cleared on exit. again blocks a second scan until
 * something enters again.
 */
using UnityEngine;
using System.Collections;

public class ScannerDetect : MonoBehaviour
{
public Sprite[] sp;
public GameObject Meter;
public Vector3 spawn;
public GameObject[] nextObj;
public GameObject Home;
public GameObject Hand;
int count;
int checkTime;
bool again = true;

	void Start(){
	StartCoroutine("HandHolding");
	}

	void OnTriggerEnter2D(Collider2D other){
		// A fresh entry starts this scanner's animation, stops the item's animation and re-arms
		// again.
		if(count < 3){
		GetComponent<Animator>().enabled = true;
		other.GetComponent<Animator>().enabled = false;
		again = true;
		}
	}

	void OnTriggerStay2D(Collider2D other){
		if(other.tag == "BuyItem"){
			if(count < 3){
				// checkTime climbs from 0 to 100, so the 101st stay callback with again set
				// completes the scan.
				if(checkTime < 100 && again){
				checkTime++;
				}else if(again){
				again = false;
				//To Next Animation
				GetComponent<Animator>().enabled = false;
				other.GetComponent<MoveInTwo>().enabled = true;
				Meter.GetComponent<SpriteRenderer>().sprite = sp[count];
				GetComponent<AudioSource>().Play();
				// The parent loses DragItem and jumps to spawn; MoveAgain lets it be dragged again
				// after 0.5 seconds.
				Destroy(transform.parent.GetComponent<DragItem>());
				transform.parent.position = spawn;
				StartCoroutine("MoveAgain");
				// Scan 0 starts nextObj[0] and scan 1 starts nextObj[1]; scan 2 instead spawns
				// Perfect and shows Home.
				if(count < 2){
				nextObj[count].GetComponent<Animator>().enabled = true;
				}
				if(count == 2){
				Instantiate(Resources.Load("Perfect"));
				Home.SetActive(true);
				}
				// count goes up last, so sp[count] and nextObj[count] above use the index of the
				// scan just done.
				count++;
				}
			}
		}
	}

	void OnTriggerExit2D(Collider2D other){
	checkTime = 0;
	}

	IEnumerator MoveAgain(){
		yield return new WaitForSeconds(0.5f);
		transform.parent.gameObject.AddComponent<DragItem>();
	}

	/// <summary>
	/// Hand appears 1.4 seconds after Start.
	/// </summary>
	IEnumerator HandHolding(){
		yield return new WaitForSeconds(1.4f);
		Hand.SetActive(true);
	}
}
