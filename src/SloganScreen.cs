/*
 * Shows Slogan three seconds after start, then loads the Menu scene three seconds later.
 */
using UnityEngine;
using System.Collections;


public class SloganScreen:MonoBehaviour
{
	public GameObject Slogan;
	
	IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		Slogan.active = true;
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Menu");
	}
	
	void Update()
	{
	}
}
