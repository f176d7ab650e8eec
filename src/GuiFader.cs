/*
 * Fades the GUITexture alpha from FirstFadeStart to FirstFadeEnd, waits two seconds, then fades
 * from SecondFadeStart to SecondFadeEnd; with the defaults, 0 to 1, then back to 0.
 */
using UnityEngine;
using System.Collections;

public class GuiFader:MonoBehaviour
{
	public float FadeProgress;
	public int FirstFadeStart;
	public int FirstFadeEnd = 1;
	public int FirstFadeLength = 5;
	public int SecondFadeStart = 1;
	public int SecondFadeEnd;
	public int SecondFadeLength = 5;
	
	
	IEnumerator Start()
	{
		yield return StartCoroutine(Fade(FirstFadeStart,FirstFadeEnd,FirstFadeLength));
		yield return new WaitForSeconds(2);
		yield return StartCoroutine(Fade(SecondFadeStart,SecondFadeEnd,SecondFadeLength));
	}
	
	IEnumerator Fade(float start,float end,float length)
	{
		FadeProgress = 0f;
		while(FadeProgress < 1f)
		{
			float alpha = Mathf.Lerp(start ,end ,FadeProgress);
			Color color = guiTexture.color;
			color.a = alpha;
			guiTexture.color = color;
			yield return null;
			// Adds deltaTime/length, so each fade lasts about length seconds.
			FadeProgress += Time.deltaTime * (1/length);
		}
	}
}
