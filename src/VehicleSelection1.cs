/*
 * Runs a vehicle selection screen in which selectedVehicle indexes both List and Car_Specs. The
 * left and right buttons step that index, hide every entry and show the chosen one. Each frame
 * Update refreshes the arrows, the buy and select buttons and the earnings text. Ownership lives
 * in PlayerPrefs: index i is unlocked when "Vehicle{i+1}" is 1, and money is "TotalEarning".
 * Buying opens a dialog whose yes button runs unlockFunction. NextButton stores the index under
 * "v" and loads LevelSelection only when setLocks last found the vehicle unlocked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VehicleSelection1 : MonoBehaviour {

	public GameObject leftButton;
	public GameObject rightButton;
	public GameObject backButton;
	public GameObject selectButton;
	
	public Text totalEarningTxt;



	public GameObject unlockDialog;
	public GameObject unlockDialogYesButton;
	public GameObject unlockDialogNoButton;

	public GameObject insuficientCash;
	public GameObject OkButton;
	/// <summary>
	/// Recomputed every frame by setLocks and read by NextButton; unlockFunction's assignments are
	/// overwritten on the next frame.
	/// </summary>
	bool isLocked;

	public GameObject buyBtn;
	public  GameObject[] List;
	public int Vehicle2Price;
	public int Vehicle3Price;
	public int Vehicle4Price;
	public int Vehicle5Price;
	public int Vehicle6Price;
	public int selectedVehicle;
	public  Transform[] Car_Specs;
	// Use this for initialization
	void Start () {



		// This marks the first vehicle as owned on every start, so index 0 always shows the select
		// button.
		PlayerPrefs.SetInt("Vehicle1",1);
		isLocked=false;
		totalEarningTxt.text = " $ "+PlayerPrefs.GetInt("TotalEarning")+"";

		if(PlayerPrefs.GetInt("volume")==0){
			
			
			// The coroutine is started by name, so its string must match the Delay method.
			StartCoroutine("Delay");
			
			
		}
		
	}

IEnumerator Delay(){
			
			
			AudioListener.volume = 0;
			// When the "volume" preference is 0, sound is muted for two seconds and then turned
			// back on at full volume.
			yield return new WaitForSeconds(2);
			AudioListener.volume = 1;
			
			
			
			
		}
	
	// Update is called once per frame
	void Update () {

		// Running this every frame keeps the arrows matched to the index, and it is the only thing
		// keeping LeftButton and RightButton in range.
		setLeftRightButtons(selectedVehicle,0,List.Length-1);
		setLocks();
		totalEarningTxt.text = " $ "+PlayerPrefs.GetInt("TotalEarning")+"";

	
	}

	void setLeftRightButtons(int number,int min,int max){
		if(number==min || number==max){
			
			
			
		}else{
			
			rightButton.SetActive(true);
			leftButton.SetActive(true);
		}
		
		if(number==min){
			leftButton.SetActive(false);
			rightButton.SetActive(true);
		}
		// With a single vehicle, min and max are both 0 and this check runs last, so the left
		// arrow stays visible and the right one hidden.
		if(number==max){
			rightButton.SetActive(false);
			leftButton.SetActive(true);
		}
		
	}


	void showDialogs(){
		if(selectedVehicle==1 && PlayerPrefs.GetInt("TotalEarning")>=Vehicle2Price && PlayerPrefs.GetInt("Vehicle2")==0){
		
			
			
		}
		else if(selectedVehicle==2  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle3Price && PlayerPrefs.GetInt("Vehicle3")==0){
			
			
			
			
		}
		else if(selectedVehicle==3 && PlayerPrefs.GetInt("TotalEarning")>=Vehicle4Price && PlayerPrefs.GetInt("Vehicle4")==0){
		
			
		}
		else if(selectedVehicle==4 && PlayerPrefs.GetInt("TotalEarning")>=Vehicle5Price && PlayerPrefs.GetInt("Vehicle5")==0){
		
			
		}
		
		else if(selectedVehicle==5  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle6Price && PlayerPrefs.GetInt("Vehicle6")==0){
		
			
			
		}
		
	}
	void unlockFunction(){
		
		
		// Equal cash counts as enough, because the >= test is reached first. Earnings of 500 and a
		// price of 500 leave 0 and set "Vehicle2" to 1. The <= branch is reached only with less
		// money.
		if(selectedVehicle==1  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle2Price){
			print ("Unlock");
			PlayerPrefs.SetInt("TotalEarning",PlayerPrefs.GetInt("TotalEarning")-Vehicle2Price);
			PlayerPrefs.SetInt("Vehicle2",1);
			isLocked=true;
		
		}
		else if(selectedVehicle==1  && PlayerPrefs.GetInt("TotalEarning")<=(Vehicle2Price)){
		
			print ("Unlock");
			insuficientCash.SetActive(true);
		}
		if(selectedVehicle==2  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle3Price){
			print ("Unlock");
			PlayerPrefs.SetInt("TotalEarning",PlayerPrefs.GetInt("TotalEarning")-Vehicle3Price);
			PlayerPrefs.SetInt("Vehicle3",1);
			isLocked=true;
		
		}else if(selectedVehicle==2  && PlayerPrefs.GetInt("TotalEarning")<=(Vehicle3Price)){
		
			print ("Unlock");
			insuficientCash.SetActive(true);
		}
		if(selectedVehicle==3  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle4Price){
		
			PlayerPrefs.SetInt("TotalEarning",PlayerPrefs.GetInt("TotalEarning")-Vehicle4Price);
			PlayerPrefs.SetInt("Vehicle4",1);
			isLocked=true;
		}else if(selectedVehicle==3  && PlayerPrefs.GetInt("TotalEarning")<= Vehicle4Price ){
		
			insuficientCash.SetActive(true);
		}
		if(selectedVehicle==4  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle5Price){
		
			
			PlayerPrefs.SetInt("TotalEarning",PlayerPrefs.GetInt("TotalEarning")-Vehicle5Price);
			PlayerPrefs.SetInt("Vehicle5",1);
			isLocked=true;
		}else if(selectedVehicle==4  && PlayerPrefs.GetInt("TotalEarning")<= Vehicle5Price ){
		
			insuficientCash.SetActive(true);
		}
		if(selectedVehicle==5  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle6Price){
		
			
			PlayerPrefs.SetInt("TotalEarning",PlayerPrefs.GetInt("TotalEarning")-Vehicle6Price);
			PlayerPrefs.SetInt("Vehicle6",1);
			isLocked=true;
		}else if(selectedVehicle==5  && PlayerPrefs.GetInt("TotalEarning")<= Vehicle6Price ){
		
			insuficientCash.SetActive(true);
		
		}
		// Index 6 reuses Vehicle6Price but sets "Vehicle7". It has no branch for too little cash,
		// so that case does nothing.
		if(selectedVehicle==6  && PlayerPrefs.GetInt("TotalEarning")>=Vehicle6Price){
			PlayerPrefs.SetInt("TotalEarning",PlayerPrefs.GetInt("TotalEarning")-Vehicle6Price);
			PlayerPrefs.SetInt("Vehicle7",1);
			isLocked=true;
		}
		

	
	}

	void setLocks(){

		// Hiding the buy button and clearing isLocked first means an index with no matching branch
		// below ends up unlocked with the buy button hidden. In that case the select button keeps
		// its previous state.
		buyBtn.SetActive(false);

		isLocked = false;
		// Indexes 0 to 6 map to the keys "Vehicle1" to "Vehicle7". A missing key reads as 0 and so
		// counts as locked.
		if(selectedVehicle==0 && PlayerPrefs.GetInt("Vehicle1")==0){
			print ("SetLock");
			buyBtn.SetActive(true);
			selectButton.SetActive(false);
			isLocked=true;
		}else if(selectedVehicle==0  && PlayerPrefs.GetInt("Vehicle1")==1){
		
			print ("SetLock");
			buyBtn.SetActive(false);
			selectButton.SetActive(true);
			isLocked=false;
		}
		if(selectedVehicle==1 && PlayerPrefs.GetInt("Vehicle2")==0){
			
			print ("SetLock");
			buyBtn.SetActive(true);
			selectButton.SetActive(false);
			isLocked=true;
		}else if(selectedVehicle==1  && PlayerPrefs.GetInt("Vehicle2")==1){
			print ("SetLock");
			buyBtn.SetActive(false);
			selectButton.SetActive(true);
			isLocked=false;
		}
		
		if(selectedVehicle==2 && PlayerPrefs.GetInt("Vehicle3")==0){
			buyBtn.SetActive(true);
			selectButton.SetActive(false);
			isLocked=true;
		}else if(selectedVehicle==2  && PlayerPrefs.GetInt("Vehicle3")==1){
			buyBtn.SetActive(false);
			selectButton.SetActive(true);
			isLocked=false;
		}
		if(selectedVehicle==3  && PlayerPrefs.GetInt("Vehicle4")==0){
		
			buyBtn.SetActive(true);
			selectButton.SetActive(false);
			isLocked=true;
		}else if(selectedVehicle==3  && PlayerPrefs.GetInt("Vehicle4")==1){
		
			buyBtn.SetActive(false);
			selectButton.SetActive(true);
			isLocked=false;
		}
		if(selectedVehicle==4  && PlayerPrefs.GetInt("Vehicle5")==0){
		
			
			buyBtn.SetActive(true);
			selectButton.SetActive(false);
			isLocked=true;
		}else if(selectedVehicle==4  && PlayerPrefs.GetInt("Vehicle5")==1){
		
			buyBtn.SetActive(false);
			selectButton.SetActive(true);
			isLocked=false;
		}
		if(selectedVehicle==5  && PlayerPrefs.GetInt("Vehicle6")==0){
		
			
			buyBtn.SetActive(true);
			selectButton.SetActive(false);
			isLocked=true;
		}else if(selectedVehicle==5  && PlayerPrefs.GetInt("Vehicle6")==1){
		
			buyBtn.SetActive(false);
			selectButton.SetActive(true);
			isLocked=false;
		}
		
		if(selectedVehicle==6  && PlayerPrefs.GetInt("Vehicle7")==0){
		
			
			buyBtn.SetActive(true);
			selectButton.SetActive(false);
			isLocked=true;
		}else if(selectedVehicle==6  && PlayerPrefs.GetInt("Vehicle7")==1){
			buyBtn.SetActive(false);
			selectButton.SetActive(true);
			isLocked=false;
		}
		
		
		
	}


	/// <summary>
	/// Car_Specs must be at least as long as List, because both helpers index it with List's
	/// indexes.
	/// </summary>
	void setGameObjectActive(GameObject[] mlist,int n){
		
		Car_Specs[n].gameObject.SetActive(true);
		mlist[n].gameObject.SetActive(true);
		
		
		
	}
	
	void setAllGameObjectFalse(GameObject[] mlist){
		
		for(int i =0;i<mlist.Length;i++){
			
			
			mlist[i].gameObject.SetActive(false);
			Car_Specs[i].gameObject.SetActive(false);

		}

	}




	public void LeftButton(){

		AudioScript.Instance.ButtonSound();
		// The index is not clamped here; staying in range depends on the arrow at each end being
		// hidden.
		selectedVehicle--;

		setAllGameObjectFalse(List);
		setGameObjectActive(List,selectedVehicle);

	}
	public void RightButton(){
		AudioScript.Instance.ButtonSound();
		selectedVehicle++;
		setAllGameObjectFalse(List);
		setGameObjectActive(List,selectedVehicle);

	}

	public void NextButton(){
		AudioScript.Instance.ButtonSound();
		if(isLocked){
			// A locked vehicle keeps the screen open instead of loading a level.
			showDialogs();
		}else{
			PlayerPrefs.SetInt("v",selectedVehicle);
			Application.LoadLevel("LevelSelection");

		}

	}

	public void HomeButton(){
		AudioScript.Instance.ButtonSound();
		Application.LoadLevel("MainMenu");
	}

	public void BuyButton(){
		AudioScript.Instance.ButtonSound();
		unlockDialog.SetActive(true);
	}

	public void yesButton(){
		AudioScript.Instance.ButtonSound();
		unlockFunction();
		// This text uses a different format from Update's, and the next frame's Update replaces
		// it.
		totalEarningTxt.text = " "+PlayerPrefs.GetInt("TotalEarning")+" $";
		unlockDialog.SetActive(false);


	}

	public void noButton(){
		AudioScript.Instance.ButtonSound();
		unlockDialog.SetActive(false);

	}

	public void OKButton(){
		AudioScript.Instance.ButtonSound();
		insuficientCash.SetActive(false);

	}

}
