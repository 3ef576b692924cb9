/*
 * Enables one helicopter and its controller when the scene starts, based on the Heliselected id
 * that SelectHeli stores. Ids 1 through 7 map to the model and controller pairs in the same order
 * as SelectHeli's handlers. Any other value, including the default 0 when the key was never set,
 * leaves every assigned object untouched, and nothing here deactivates objects.
 */
using UnityEngine;

public class SelectedHeliinScen : MonoBehaviour {

	public GameObject AIheliselected;
	public GameObject AIheliselectedController;
	public GameObject bell407NewHeliSelected;
	public GameObject bell407NewHeliSelectedController;
	public GameObject Transportheliselected;
	public GameObject TransportController;
	public GameObject havocheliselected;
	public GameObject havocheController;
	public GameObject Apacheheliselected;
	public GameObject ApacheController;
	public GameObject uh60heliselected;
	public GameObject uh60cntroller;
	public GameObject HH65Cheliselected;
	public GameObject HH66cheController;



	// Use this for initialization
	void Start () 
    {
		// Each branch reads PlayerPrefs again. For example, a stored 5 fails the first four tests
		// and enables the Apache pair.
		if (PlayerPrefs.GetInt ("Heliselected") == 1) {
			AIheliselected.SetActive (true);
			AIheliselectedController.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Heliselected") == 2) {
			bell407NewHeliSelected.SetActive (true);
			bell407NewHeliSelectedController.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Heliselected") == 3) {
			Transportheliselected.SetActive (true);
			TransportController.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Heliselected") == 4) {
			havocheliselected.SetActive (true);
			havocheController.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Heliselected") == 5) {
			Apacheheliselected.SetActive (true);
			ApacheController.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Heliselected") == 6) {
			uh60heliselected.SetActive (true);
			uh60cntroller.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Heliselected") == 7) {
			HH65Cheliselected.SetActive (true);
			HH66cheController.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
