/*
 * Each frame moves a black sprite's alpha by direction × deltaTime ÷ fadeTime, clamped to 0–1; at
 * 0.8 s and 0.02 s frames that is 40 frames.
 */
using UnityEngine;

public class Fading : MonoBehaviour
{
public float fadeTime = 0.8f;
float alpha;
int fadeDir;

	public float BeginFade(int direction){
	fadeDir = direction;
	return fadeTime;
	}

	void Update(){
	alpha = Mathf.Clamp01(alpha + fadeDir * Time.deltaTime / fadeTime);
	GetComponent<SpriteRenderer>().color = new Color(0,0,0,alpha);
	}
}
