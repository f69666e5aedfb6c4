/*
 * Lets a button close the store panel by deactivating this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class StorePurchacing : MonoBehaviour {

	public void CloseStore(){

		gameObject.SetActive (false);
	
	}

}
