/*
 * Start finds ToSew and thread by name. Each click then plays the click sound, gives thread the
 * sprite thread, and shrinks ToSew to scale zero with sprite sp.
 */
using UnityEngine;

public class Sew2Container : MonoBehaviour
{
GameObject ToSew;
GameObject ThreadObject;
public Sprite thread;
public Sprite sp;

	void Start(){
		ToSew = GameObject.Find("ToSew");
		ThreadObject = GameObject.Find("thread");
	}

	void OnMouseDown(){
		GameObject.Find("ClickButtonSound").GetComponent<AudioSource>().Play();
		ThreadObject.GetComponent<SpriteRenderer>().sprite = thread;
		// Zero scale hides ToSew until something scales it up again.
		ToSew.transform.localScale = new Vector2(0,0);
		ToSew.GetComponent<SpriteRenderer>().sprite = sp;
	}
}
