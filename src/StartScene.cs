/*
 * Sets up the level select menu from saved progress: level 1 is always shown with its best time,
 * and the saved Level value unlocks levels 2 and 3 by showing their best times, enabling their
 * buttons, hiding their locks and playing their slide-in tweens.
 */
using UnityEngine;

public class StartScene : MonoBehaviour
{
	public UIButton scene1;

	public UIButton scene2;

	public UIButton scene3;

	public UISprite lock2;

	public UISprite lock3;

	public UILabel best1;

	public UILabel best2;

	public UILabel best3;

	private int bestscore1;

	private int bestscore2;

	private int bestscore3;

	private int maxunlocked;

	private int hour;

	private int minute;

	private int second;

	private void Start()
	{
		scene2.isEnabled = false;
		scene3.isEnabled = false;
		best2.transform.gameObject.SetActive(false);
		best3.transform.gameObject.SetActive(false);
		// Level defaults to 1 when nothing is saved, leaving only the first level open; best
		// scores default to 0 and display as 00:00.
		maxunlocked = PlayerPrefs.GetInt("Level", 1);
		bestscore1 = PlayerPrefs.GetInt("Best1", 0);
		bestscore2 = PlayerPrefs.GetInt("Best2", 0);
		bestscore3 = PlayerPrefs.GetInt("Best3", 0);
		scene1.GetComponent<TweenPosition>().PlayForward();
		// Best scores are in seconds; for example 125 gives hour 0, minute 2, second 5 and shows
		// Best 02:05. Hours are not shown in the text, so 3725 also shows 02:05.
		hour = bestscore1 / 3600;
		minute = (bestscore1 - 3600 * hour) / 60;
		second = bestscore1 % 60;
		best1.text = "Best " + minute.ToString("00") + ":" + second.ToString("00");
		// A value of 3 or more unlocks both later levels; exactly 2 unlocks only level 2.
		if (maxunlocked >= 3)
		{
			best2.transform.gameObject.SetActive(true);
			hour = bestscore2 / 3600;
			minute = (bestscore2 - 3600 * hour) / 60;
			second = bestscore2 % 60;
			best2.text = "Best " + minute.ToString("00") + ":" + second.ToString("00");
			lock2.transform.gameObject.SetActive(false);
			scene2.isEnabled = true;
			scene2.GetComponent<TweenPosition>().PlayForward();
			best3.transform.gameObject.SetActive(true);
			hour = bestscore3 / 3600;
			minute = (bestscore3 - 3600 * hour) / 60;
			second = bestscore3 % 60;
			best3.text = "Best " + minute.ToString("00") + ":" + second.ToString("00");
			lock3.transform.gameObject.SetActive(false);
			scene3.isEnabled = true;
			scene3.GetComponent<TweenPosition>().PlayForward();
		}
		else if (maxunlocked == 2)
		{
			best2.transform.gameObject.SetActive(true);
			hour = bestscore2 / 3600;
			minute = (bestscore2 - 3600 * hour) / 60;
			second = bestscore2 % 60;
			best2.text = "Best " + minute.ToString("00") + ":" + second.ToString("00");
			lock2.transform.gameObject.SetActive(false);
			scene2.isEnabled = true;
			scene2.GetComponent<TweenPosition>().PlayForward();
		}
	}

	private void Update()
	{
	}
}
