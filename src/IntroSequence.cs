/*
 * Reveals three word cards in turn, crossfades PanPanAnimator to Panda3Qending and quits 34
 * seconds after start, while Update slides PigObject along its local z axis at 0.6 units per
 * second.
 */
using UnityEngine;
using System.Collections;


public class IntroSequence:MonoBehaviour
{
    public GameObject PanPanAnimator;
	public GameObject PigObject;
    public GameObject WordCard02;
    public GameObject WordCard03;
    public GameObject WordCard01;
	
	IEnumerator Start()
	{
		yield return new WaitForSeconds(1.5f);
        WordCard01.active = true;
		yield return new WaitForSeconds(3);
        WordCard02.active = true;
        yield return new WaitForSeconds(5.5f);
        WordCard03.active = true;
		yield return new WaitForSeconds(2);
        PanPanAnimator.animation.CrossFade("Panda3Qending",0.2f);
		yield return new WaitForSeconds(22);
		Application.Quit();
	}
	
	void Update()
	{
		PigObject.transform.Translate(0,0,Time.deltaTime * 0.6f);
	}
}
