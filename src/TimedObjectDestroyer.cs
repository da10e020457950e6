/*
 * Destroys its game object once lifeTime seconds have passed since it was last enabled, checked
 * every frame.
 */
using UnityEngine;

public class TimedObjectDestroyer : MonoBehaviour {
	public float lifeTime = 10.0f;
	private float bornTime;


	void OnEnable () {
		bornTime = Time.time;
	}
		
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
		DestroyBullet ();


	}
		
	void DestroyBullet(){
		if (Time.time - bornTime > lifeTime) {

			Destroy(gameObject);
		}
		
			
	}
}
