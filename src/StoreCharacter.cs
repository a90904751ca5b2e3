/*
 * Runs a store screen that sells four upgrade tracks at 250 coins a step, with purchase counts and
 * the coin balance kept in PlayerPrefs. Start rebuilds the icons from the saved counts. Each
 * button method checks its cap and the balance, saves the new count, takes the price and shows a
 * notice for two seconds. Update copies the balance into the label every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreCharacter : MonoBehaviour {

	public GameObject[] Powersone;
	public GameObject[] Powerstwo;
	public GameObject[] Powersthree;
	public GameObject[] Powersfour;
	public GameObject LevelUprade;
	public GameObject InsufficientGerm;
	/// <summary>
	/// The counters, like the coin balance, persist in
	/// PlayerPrefs.
	/// </summary>
	int count1, count2, count3, count4;
	public GameObject StorePanel;
	public GameObject[] THREEfirst, THREEtwo,THREEthree;
	public Text Coins;



	// Use this for initialization
	void Start () {
		// A key that was never saved reads as 0, so a fresh install starts with every icon hidden.
		count1 = PlayerPrefs.GetInt("count1");
		count2 = PlayerPrefs.GetInt("count2");
		count3 = PlayerPrefs.GetInt("count3");
		count4 = PlayerPrefs.GetInt("count4");
		Powersone[0].SetActive(count1 > 0);
		for(int i = 0; i < 3; i++){
			Powerstwo[i].SetActive(count2 > i);
			Powersthree[i].SetActive(count3 > i);
			Powersfour[i].SetActive(count4 > i);
		}
		// The extra icons appear from the third and fourth purchase on; with count2 at 4, both 4 >
		// 2 and 4 > 3 hold, so both THREEfirst entries turn on.
		for(int i = 0; i < 2; i++){
			THREEfirst[i].SetActive(count2 > i + 2);
			THREEtwo[i].SetActive(count3 > i + 2);
		}
		Debug.Log(PlayerPrefs.GetInt("coins"));

	}
	void Update(){
		// Concatenating with string.Empty turns the int into text, and reading PlayerPrefs each
		// frame keeps the label in step with purchases made here.
		Coins.text = PlayerPrefs.GetInt("coins")+string.Empty;
	}
	void offLevelUprade(){
		LevelUprade.SetActive (false);
	}
	void InsufficientGermOff(){
		InsufficientGerm.SetActive (false);
	}
	public void ButtonOne(){
		if(count1 >= 1){
			return;
		}
		// Needs at least 250, so a balance of exactly 250 upgrades and leaves 0; 249 coins
		// shows the not-enough-coins notice.
		if(PlayerPrefs.GetInt("coins") >= 250){
			PlayerPrefs.SetInt ("count1", ++count1);
			if(count1 == 1){
				Powersone[0].SetActive(true);
			}

			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins")-250);
			LevelUprade.SetActive (true);
			// Invoke finds the method by its name string, so renaming offLevelUprade or
			// InsufficientGermOff without changing these strings leaves the notice showing.
			Invoke ("offLevelUprade", 2f);
		}
		else{
			InsufficientGerm.SetActive (true);
			Invoke ("InsufficientGermOff", 2f);
		}
	}
	public void Buttontwo(){
		// Tracks two to four allow four purchases, while the first track allows one.
		if(count2 >= 4){
			return;
		}
		if(PlayerPrefs.GetInt("coins") >= 250){
			// The counter is saved before the coins are taken, and both go through PlayerPrefs.
			PlayerPrefs.SetInt ("count2", ++count2);
			if(count2 == 1){
				Powerstwo[0].SetActive(true);
			}
			else if(count2 == 2){
				Powerstwo[1].SetActive(true);
			}
			else if(count2 == 3){
				Powerstwo[2].SetActive(true);
				THREEfirst[0].SetActive(true);
			}
			else if(count2 == 4){
				Powerstwo[0].SetActive(true);
				THREEfirst[1].SetActive(true);
			}
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins")-250);
			LevelUprade.SetActive (true);
			Invoke ("offLevelUprade", 2f);
		}
		else{
			InsufficientGerm.SetActive (true);
			Invoke ("InsufficientGermOff", 2f);
		}

	}

	public void Buttonthree(){
		if(count3 >= 4){
			return;
		}
		if(PlayerPrefs.GetInt("coins") >= 250){
			PlayerPrefs.SetInt ("count3", ++count3);
			if(count3 == 1){
				Powersthree[0].SetActive(true);
			}
			else if(count3 == 2){
				Powersthree[1].SetActive(true);
			}
			else if(count3 == 3){
				Powersthree[2].SetActive(true);
				THREEtwo[0].SetActive(true);
			}
			else if(count3 == 4){
				THREEtwo[1].SetActive(true);
				Powersthree[0].SetActive(true);
			}
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins")-250);
			LevelUprade.SetActive (true);
			Invoke ("offLevelUprade", 2f);
		}
		else{
			InsufficientGerm.SetActive (true);
			Invoke ("InsufficientGermOff", 2f);
		}
	}
	public void Buttonfour(){
		if(count4 >= 4){
			return;
		}
		if(PlayerPrefs.GetInt("coins") >= 250){
			PlayerPrefs.SetInt ("count4", ++count4);
			if(count4 == 1){
				Powersfour[0].SetActive(true);
			}
			else if(count4 == 2){
				Powersfour[1].SetActive(true);
			}
			else if(count4 == 3){
				Powersfour[2].SetActive(true);
			}
			else if(count4 == 4){
				Powersfour[0].SetActive(true);
			}
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins")-250);
			LevelUprade.SetActive (true);
			Invoke ("offLevelUprade", 2f);
		}
		else{
			InsufficientGerm.SetActive (true);
			Invoke ("InsufficientGermOff", 2f);
		}
	}

	/// <summary>
	/// Only shows the panel; no method here hides it.
	/// </summary>
	public void PressStore(){
		StorePanel.SetActive (true);	
	}
}
