using UnityEngine;

/// <summary>
/// Holds the title's shared state that every title script reads each frame.
/// </summary>
public class ControllerCodeTitle : MonoBehaviour
{
 	public int selected;
	
	// Use this for initialization
	void Start ()
	{
		// Start always opens on the top menu.
		selected = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.Log(" selected "+selected);
	}
}
