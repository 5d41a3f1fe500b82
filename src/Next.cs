/*
 * Clicking loads the scene named in Name, which defaults to Cash Counter.
 */
using UnityEngine;

public class Next : MonoBehaviour {
public string Name = "Cash Counter";

	void OnMouseDown(){
	Application.LoadLevel(Name);
	}

}
