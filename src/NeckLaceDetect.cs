/*
 * An object with tag Tag that enters the trigger is destroyed, and the parent snaps to it, plays
 * its animation and sound, and cannot be dragged for Timer seconds; after detectCount hits, the
 * parent itself is destroyed.
 */
using UnityEngine;
using System.Collections;

public class NeckLaceDetect : MonoBehaviour
{
public string Tag;
public float Timer;
public int detectCount;
public float X;
public float Y;
int count;

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == Tag){
		count++;
			// Any exception in these steps is swallowed, so count still moves on toward
			// detectCount.
			try{
			transform.parent.GetComponent<Animator>().enabled = true;
			transform.parent.GetComponent<AudioSource>().enabled = true;
			Destroy(transform.parent.GetComponent<DragItem>());
			// Offsets the parent from the hit; for example, a hit at (2,1) with X=0.5 and Y=0.2
			// places the parent at (1.5,0.8).
			transform.parent.position = new Vector2(other.transform.position.x - X,other.transform.position.y - Y);
			StartCoroutine(MoveAgain(other));
			Destroy(other.gameObject);
			}catch(System.Exception){}

			if(count == detectCount){
			StartCoroutine("Dest");
			}
		}
	}

	/// <summary>
	/// Undoes the hit state after Timer seconds: sound off, DragItem added back, animation off.
	/// </summary>
	IEnumerator MoveAgain(Collider2D other){
		yield return new WaitForSeconds(Timer);
		transform.parent.GetComponent<AudioSource>().enabled = false;
		transform.parent.gameObject.AddComponent<DragItem>();
		transform.parent.GetComponent<Animator>().enabled = false;
	}

	IEnumerator Dest(){
		yield return new WaitForSeconds(Timer);
		Destroy(transform.parent.gameObject);
	}
}
