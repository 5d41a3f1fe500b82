/*
 * Moves its object to the mouse's world point while dragged, with z set to zero.
 */
using UnityEngine;

public class DragItem : MonoBehaviour
{
	void OnMouseDrag(){
	Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	transform.position = new Vector2(point.x,point.y);
	}
}
