/*
 * Runs a survival round. While the player lives, Update adds up survival time, refreshes the time
 * label about once a second, and spawns a gas object at a random spawn point, pointing the arrow
 * at it. Spawning pauses while gasobjectisgenerated is true. Once isplayerdie is set, a two-second
 * countdown calls Gameover. Gameover starts a coroutine that saves best scores and level unlocks
 * to PlayerPrefs, slides in the game-over panel, shows an ad, then slides in the menu.
 */
using UnityEngine;
using System.Collections;

public class GameMgr : MonoBehaviour {
	public int currentAIcarnum =2;
	public int maxAIcarnum =5;
	public bool isplayerdie;
	public UISlider gasprocess;

	public float gasrespawntime = 30.0f;
	/// <summary>
	/// Seconds counted toward gasrespawntime; it only advances while no gas object is flagged as
	/// generated.
	/// </summary>
	private float timepadding =0.0f;
	public bool gasobjectisgenerated;
	public GameObject gasbjectpreb;
	public GameObject[] gaspoint;

	public GameObject targetarrow;
	private Arrow targetarrowscript;
	public UILabel newslabel;
	public UILabel timelabel;

	public UIPanel gameoverPanel;
	public UIPanel menuPanel;
	public UIPanel messagePanel;

	public float gasvalue = 1.0f;

	/// <summary>
	/// Delay between death and the game-over sequence. It is counted down and never restored, so
	/// the sequence runs once per scene load.
	/// </summary>
	private float checkgameovertimePadding = 2.0f;

	public int scoretounlockscene2 = 60;
	public int scoretounlockscene3 = 90;

	/// <summary>
	/// Build index of the loaded scene. In comparethescore, cases 1 to 3 choose which best-score
	/// key and unlock rule apply.
	/// </summary>
	private int currentsceneindex = 1;
	
	private float _survivalTime;
	
	private float _timeUpdateElapsedTime;
	
	private bool ismenushowed =false;

	private int maxunlocked;
	private int bestscore1;
	private int bestscore2;
	private int bestscore3;
	private GoogleMobileADScript GoogleADMob;

	void Awake(){
		Application.targetFrameRate = 60;
	}

	// Use this for initialization
	void Start () {
		targetarrowscript = targetarrow.GetComponent<Arrow>();


		// The highest unlocked level defaults to 1 when no "Level" key is saved.
		maxunlocked = PlayerPrefs.GetInt("Level" , 1);
		currentsceneindex = Application.loadedLevel;
		bestscore1 = PlayerPrefs.GetInt("Best1");
		bestscore2 = PlayerPrefs.GetInt("Best2");
		bestscore3 = PlayerPrefs.GetInt("Best3");

		GoogleADMob = GameObject.Find("GoogleADMob").GetComponent<GoogleMobileADScript>();
		Invoke("hideads" , 0.7f);
	}

	private void hideads(){
		GoogleADMob.GetBanner().Hide();
	}
	
	// Update is called once per frame
	void Update () {

		if(isplayerdie){
			UpdateStateGameOver();
		}

		if(!gasobjectisgenerated){
			timepadding += Time.deltaTime;

			if(timepadding >= gasrespawntime){
				timepadding = 0.0f;

				// Integer Random.Range excludes its upper bound, so the index runs from 0 to
				// gaspoint.Length - 1.
				GameObject gasobject = Instantiate( gasbjectpreb , gaspoint[Random.Range(0 , gaspoint.Length)].transform.position , Quaternion.identity ) as GameObject;
				gasobject.GetComponent<GasParentsObject>().gasvalue = gasvalue;
				
				gasobjectisgenerated = true;

				setTarget( gasobject );
			}
		}
		if(!isplayerdie){
			_survivalTime += Time.deltaTime;

			_timeUpdateElapsedTime += Time.deltaTime;
			
			// The label refreshes about once per second; assigning SurvivalTime resets
			// _timeUpdateElapsedTime to zero.
			if (_timeUpdateElapsedTime >= 1.0f) {
				SurvivalTime = _survivalTime;
			}

			newslabel.text = currentAIcarnum + " Police cars were involved in hunting for Bank Robbers";

		}
	}

	public void setTarget(GameObject a){
		targetarrowscript.setTarget(a);
	}

	public float SurvivalTime {
		get{
			return _survivalTime;

		}
		set{
			_survivalTime = value;
			// For 3725 s: hour = 1, minutes = (3725 - 3600) / 60 = 2, and seconds = 3725 % 60 = 5,
			// so the label shows "02:05". Hours are left out of the label.
			int hour = (int) _survivalTime / 3600;
			int minutes = ((int) _survivalTime - 3600*hour) / 60;
			int seconds = (int) _survivalTime % 60;
			timelabel.text = string.Format("{0:00}:{1:00}", minutes, seconds);
			
			_timeUpdateElapsedTime = 0.0f;
		}
	}
	
	void UpdateStateGameOver(){

		// The ismenushowed flag keeps Gameover from being called more than once.
		if(!ismenushowed){
			checkgameovertimePadding -= Time.deltaTime;
			if(checkgameovertimePadding <= 0.0f){
				ismenushowed = true;
				Gameover();
			}
		}
	}

	IEnumerator PrepareAD(){
		comparethescore();

		gameoverPanel.GetComponent<TweenPosition>().PlayForward();
		yield return new WaitForSeconds(1.5f);

		// The roll is 0 to 99 and passes on 0 to 20, which is 21 of 100 outcomes.
		if(Random.Range(0 , 100) <= 20){
			GoogleADMob.ShowInterstitial();
	
		} else{
			
			GoogleADMob.GetBanner().Show();

		}
		
		
		
		yield return new WaitForSeconds(0.5f);

		menuPanel.GetComponent<TweenPosition>().PlayForward();



	}

	public void Gameover(){
		StartCoroutine(PrepareAD());

	}

	private void comparethescore(){

		// A best score is replaced only when it is beaten. The next level is unlocked only at the
		// threshold, and only while the saved level equals this scene. For example, 75 s in scene
		// 1 with maxunlocked 1 saves Level 2. Scene 3 unlocks nothing.
		switch(currentsceneindex){

		case 1:

			if((int)_survivalTime > bestscore1){
				bestscore1 = (int)_survivalTime;
				PlayerPrefs.SetInt("Best1" , bestscore1);
			}

			if((int)_survivalTime >= scoretounlockscene2 && maxunlocked == 1){

				maxunlocked = 2;
				PlayerPrefs.SetInt("Level" , maxunlocked);
				messagePanel.GetComponent<TweenPosition>().PlayForward();
			}


				break;

		case 2:
			if((int)_survivalTime > bestscore2){
				bestscore2 = (int)_survivalTime;
				PlayerPrefs.SetInt("Best2" , bestscore2);
			}
			
			if((int)_survivalTime >= scoretounlockscene3 && maxunlocked == 2){

				maxunlocked = 3;
				PlayerPrefs.SetInt("Level" , maxunlocked);
			
				messagePanel.GetComponent<TweenPosition>().PlayForward();
			}

			break;

		case 3:
			if((int)_survivalTime > bestscore3){
				bestscore3 = (int)_survivalTime;
				PlayerPrefs.SetInt("Best3" , bestscore3);
			}

			break;

		}



	}

}
