/*
 * Keeps a carousel index in the static count, shared by all instances and clamped to 0 through 6
 * by the right and left handlers. Each change plays a click sound.
 */
using UnityEngine;

public class slideSelectHeli : MonoBehaviour {
    public static int count=0;
	public AudioSource buttonclicksound;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void RightClikc()
	{
		if (count < 6) {
			
			count++;
            buttonclicksound.Play ();
			Debug.Log ("d" + count);
		
	
		}
	}
	public void leftClick()
	{
		

		
		if (count > 0) {
			
            count--;
            buttonclicksound.Play ();

            Debug.Log ("d" + count);

		}

	}
}
