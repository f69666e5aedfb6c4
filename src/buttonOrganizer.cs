/*
 * Hides the assigned background object when selectColor8 is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class buttonOrganizer : MonoBehaviour {

	public GameObject Background;

	public void selectColor8(){

		Background.SetActive (false);

	}

}
