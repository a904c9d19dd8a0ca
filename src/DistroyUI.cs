/*
 * Activates its GameObject at start and hides it once K is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistroyUI : MonoBehaviour
{
	void Start()
	{
			gameObject.SetActive (true);
	}
	
	void Update()
	{
        if (Input.GetKeyDown ("k")) {
			gameObject.SetActive (false);
		}
	}
}
