/*
 * Drives a level-select screen. Each frame it tints the level labels white or red, depending on
 * whether the previous level's cleared flag in PlayerPrefs is "true". A level button only works if
 * that flag is set, except L1, which always works. A working button shows the loading UI, raises
 * that level's static flags, then loads scene 1 asynchronously while filling the bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Selection_Level : MonoBehaviour {
	/// <summary>
	/// Label for level n, coloured from level n-1's cleared flag.
	/// </summary>
	public Text L2Img;
	public Text L3Img;
	public Text L4Img;
	public Text L5Img;
	public Text L6Img;


	public Image loading_Bar;
	public GameObject LoadingBarBg;


	/// <summary>
	/// Static, so these keep their values after scene 1 loads and this object is gone; Start resets
	/// every one of them to false.
	/// </summary>
	public static bool isL1;
	public static bool isL2;
	public static bool isL3;
	public static bool isL4;
	public static bool isL5;
	public static bool isL6;

	public static  bool isLevel1;
	public static bool isLevel2;
	public static bool isLevel3;
	public static bool isLevel4;
	public static bool isLevel5;
	public static bool isLevel6;






	/// <summary>
	/// Loads the scene at build index 0.
	/// </summary>
	public void MainMenu()
	{
		Application.LoadLevel (0);
	}

	public void LoadLevel()
	
	{
		StartCoroutine (LevelCoroutine ());
	}

	IEnumerator LevelCoroutine(){
		AsyncOperation async = 	Application.LoadLevelAsync (1);

		while (!async.isDone) {
			// Unity reports load progress up to 0.9 before activation, so dividing by 0.9 fills
			// the bar completely, e.g. 0.45 becomes a fill of 0.5.
			loading_Bar.fillAmount = async.progress / 0.9f;
			yield return null;
		}
	}




	/// <summary>
	/// A missing key or any value other than exactly "true" leaves the label red.
	/// </summary>
	void Update () {

		if (PlayerPrefs.GetString ("L1Cleared") == "true") {
			L2Img.color = Color.white;
		} else {
			L2Img.color = Color.red;
		}

		if (PlayerPrefs.GetString ("L2Cleared") == "true") {
			L3Img.color = Color.white;
		} else {
			L3Img.color = Color.red;
		}

		if (PlayerPrefs.GetString ("L3Cleared") == "true") {
			L4Img.color = Color.white;
		} else {
			L4Img.color = Color.red;
		}

		if (PlayerPrefs.GetString ("L4Cleared") == "true") {
			L5Img.color = Color.white;
		} else {
			L5Img.color = Color.red;
		}

		if (PlayerPrefs.GetString ("L5Cleared") == "true") {
			L6Img.color = Color.white;
		} else {
			L6Img.color = Color.red;
		}




	
	}

	void Start(){
		LoadingBarBg.SetActive (false);
		loading_Bar.enabled = false;
		isL1 = false;
		isL2= false;
		isL3 = isL4 = isL5 = isL6 = false;
		isLevel1 = false;
		isLevel2 = false;
		isLevel3 = isLevel4 = isLevel5 = isLevel6 = false;

	}

	/// <summary>
	/// The loading UI is turned on before LoadLevel so the bar is visible while the coroutine fills
	/// it.
	/// </summary>
	public void L6(){
		if (PlayerPrefs.GetString ("L5Cleared") == "true") {
			LoadingBarBg.SetActive (true);
			loading_Bar.enabled = true;
			isL6 = true;
			isLevel6 = true;
			LoadLevel ();
		}
	}

	public void L5(){
		if (PlayerPrefs.GetString ("L4Cleared") == "true") {
			LoadingBarBg.SetActive (true);
			loading_Bar.enabled = true;
			isL5 = true;
			isLevel5 = true;
			LoadLevel ();
		}
	}

	public void L4(){
		if (PlayerPrefs.GetString ("L3Cleared") == "true") {
			LoadingBarBg.SetActive (true);
			loading_Bar.enabled = true;
			isL4 = true;
			isLevel4 = true;
			LoadLevel ();
		}
	}


	public void L3(){
		if (PlayerPrefs.GetString ("L2Cleared") == "true") {
			LoadingBarBg.SetActive (true);
			loading_Bar.enabled = true;
			isL3 = true;
			isLevel3 = true;
			LoadLevel ();
		}
	}

	public void L2(){
		if (PlayerPrefs.GetString ("L1Cleared") == "true") {
			LoadingBarBg.SetActive (true);
			loading_Bar.enabled = true;
			isL2 = true;
			isLevel2 = true;
			LoadLevel ();
		}
	}
	public void L1(){
			LoadingBarBg.SetActive (true);
			loading_Bar.enabled = true;
			isL1 = true;
			isLevel1 = true;
			LoadLevel ();
		
	}



}
