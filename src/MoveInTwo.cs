/*
 * Each frame moves its object by speedX and speedY units per second of deltaTime, setting z to
 * zero.
 */
using UnityEngine;

public class MoveInTwo : MonoBehaviour
{
public float speedX;
public float speedY;

	void Update(){
	transform.position = new Vector2(transform.position.x + speedX * Time.deltaTime,transform.position.y + speedY * Time.deltaTime);
	}
}
