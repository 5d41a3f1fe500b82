/*
 * While this object is dragged, the sound and both hand Animators run and ToSew grows a little on
 * each drag callback. When its x scale reaches 4, Perfect is spawned and it all stops. Letting go
 * also stops the sound and the hands.
 */
using UnityEngine;

public class SewPhase : MonoBehaviour
{
public GameObject LeftHand;
public GameObject RightHand;
public GameObject ToSew;
public bool sew = true;

	void OnMouseDrag(){
		if(sew){
		this.GetComponent<AudioSource>().enabled = true;
		LeftHand.GetComponent<Animator>().enabled = true;
		RightHand.GetComponent<Animator>().enabled = true;
		// Both axes are set from x plus 0.01, so y follows x; growing from zero to 4 takes about
		// 400 drag callbacks.
		ToSew.transform.localScale = new Vector2(ToSew.transform.localScale.x + 0.01f,ToSew.transform.localScale.x + 0.01f);
			// Perfect is spawned once, because sew stays false from then on.
			if(ToSew.transform.localScale.x >= 4){
			Instantiate(Resources.Load("Perfect"));
			// Stops further growth, for good.
			sew = false;
			this.GetComponent<AudioSource>().enabled = false;
			LeftHand.GetComponent<Animator>().enabled = false;
			RightHand.GetComponent<Animator>().enabled = false;
			}
		}
	}

	void OnMouseUp(){
	// Releasing re-arms sewing only while ToSew is short of scale 4.
	sew = ToSew.transform.localScale.x < 4;
	this.GetComponent<AudioSource>().enabled = false;
	LeftHand.GetComponent<Animator>().enabled = false;
	RightHand.GetComponent<Animator>().enabled = false;
	}
		
}
