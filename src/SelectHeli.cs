/*
 * Button handlers that record which helicopter was chosen. Each one stores its own id, 1 through
 * 7, under the PlayerPrefs key Heliselected, sets MainMenu.boatselect and loads build scene 0.
 * SelectedHeliinScen reads that id in Start to pick the model.
 */
using UnityEngine;

public class SelectHeli : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

public void AIheliselected()
{
		PlayerPrefs.SetInt ("Heliselected",1);
		// Save writes the id out before the scene load, so the choice persists even if the game
		// quits right after.
		PlayerPrefs.Save ();
                MainMenu.boatselect=true;
		Application.LoadLevel (0);
}
public void bell407NewHeliSelected()
{
		PlayerPrefs.SetInt ("Heliselected",2);
		PlayerPrefs.Save ();

        MainMenu.boatselect = true;
		Application.LoadLevel (0);
}
public void Transportheliselected()
{
		PlayerPrefs.SetInt ("Heliselected",3);
		PlayerPrefs.Save ();
                MainMenu.boatselect=true;
		Application.LoadLevel (0);
}
public void havocheliselected()
{
		PlayerPrefs.SetInt ("Heliselected",4);
		PlayerPrefs.Save ();
                MainMenu.boatselect=true;
		Application.LoadLevel (0);
}
public void Apacheheliselected()
{
		PlayerPrefs.SetInt ("Heliselected",5);
		PlayerPrefs.Save ();
                MainMenu.boatselect=true;
		Application.LoadLevel (0);
}
public void uh60heliselected()
{
		PlayerPrefs.SetInt ("Heliselected",6);
		PlayerPrefs.Save ();
                MainMenu.boatselect=true;
		Application.LoadLevel (0);
}
public void HH65Cheliselected()
{
		PlayerPrefs.SetInt ("Heliselected",7);
		PlayerPrefs.Save ();
                MainMenu.boatselect=true;
		Application.LoadLevel (0);
}


}
