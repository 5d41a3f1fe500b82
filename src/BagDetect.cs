/*
 * Parks each item entering the trigger 0.7 units above this object under the same parent, removing
 * its DragItem; the third arrival spawns Perfect and enables the parent's MoveInTwo and Next.
 */
using UnityEngine;

public class BagDetect : MonoBehaviour
{
int counter;
public GameObject Next;

	void OnTriggerEnter2D(Collider2D other){
	counter++;
	Destroy(other.GetComponent<DragItem>());
	other.transform.position = new Vector2(transform.position.x,transform.position.y + 0.7f);
	other.transform.parent = transform.parent;
		if(counter == 3){
		Instantiate(Resources.Load("Perfect"));
		transform.parent.gameObject.GetComponent<MoveInTwo>().enabled = true;
		Next.SetActive(true);
		}
	}
}
