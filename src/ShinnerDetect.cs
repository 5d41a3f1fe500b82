/*
 * An object tagged Tag1 or Tag2 that enters snaps the parent to an offset from it, plays the
 * parent's animation and sound, and blocks dragging for Timer seconds. The object stays but loses
 * its collider and gets sprite sp1 for Tag1 or sp2 for Tag2. Once count reaches detectCount, the
 * parent is destroyed Timer seconds later.
 */
using UnityEngine;
using System.Collections;

public class ShinnerDetect : MonoBehaviour
{
public string Tag1;
public string Tag2;
public float Timer;
public int detectCount;
public float X;
public float Y;
public Sprite sp1;
public Sprite sp2;
int count;

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == Tag1){
		count++;
			try{
			transform.parent.GetComponent<Animator>().enabled = true;
			transform.parent.GetComponent<AudioSource>().enabled = true;
			Destroy(transform.parent.GetComponent<DragItem>());
			// For example, a hit at (3,2) with X=1 and Y=0.5 places the parent at (2,1.5).
			transform.parent.position = new Vector2(other.transform.position.x - X,other.transform.position.y - Y);
			// With its PolygonCollider2D removed, this object stops raising trigger events, so it
			// counts only once.
			Destroy(other.GetComponent<PolygonCollider2D>());
			other.GetComponent<SpriteRenderer>().sprite = sp1;
			StartCoroutine(MoveAgain(other));
			}catch(System.Exception){}
		}

		// This is a separate check, so if Tag1 equals Tag2, one entry runs both branches and
		// counts twice.
		if(other.tag == Tag2){
		count++;
			try{
			transform.parent.GetComponent<Animator>().enabled = true;
			transform.parent.GetComponent<AudioSource>().enabled = true;
			Destroy(transform.parent.GetComponent<DragItem>());
			Destroy(other.GetComponent<BoxCollider2D>());
			transform.parent.position = new Vector2(other.transform.position.x - X,other.transform.position.y - Y);
			other.GetComponent<SpriteRenderer>().sprite = sp2;
			StartCoroutine(MoveAgain(other));
			}catch(System.Exception){}
		}

		// Runs on every entry, tagged or not, so an untagged entry while count equals detectCount
		// starts another Dest.
		if(count == detectCount){
		StartCoroutine("Dest");
		}
	}

	/// <summary>
	/// Restores dragging after Timer seconds and stops the parent's sound and animation.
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
