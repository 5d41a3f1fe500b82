/*
 * On a mouse click on this object's collider, Target shows sprite sp and a click sound plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class Changer : MonoBehaviour {

	public GameObject Target;//変えたいオブジェクト

	public Sprite sp;

	void OnMouseDown(){
		//押されたら
		Target.GetComponent<SpriteRenderer> ().sprite = sp;
		// The sound object is looked up by name on every click.
		GameObject.Find ("ClickButtonSound").GetComponent<AudioSource> ().Play ();
	}
}
