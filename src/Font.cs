/*
 * Moves a falling letter or food item downward while the game is playing and removes it shortly
 * after it touches anything. A tutorial item also halts play once when it falls to y 2: it dims
 * the background, shows a hand hint, and resumes play three seconds later.
 */
using UnityEngine;
using GameMaster;
using System.Collections;

public class Font : MonoBehaviour {
	public string 			font;
	public int 				speed;
	public int				makanan;
	public int 				tutorke;
	public bool				isMakanan				= false;
	private Animator 		anim;
	public bool				tutor=false;
	public bool 			ws 						= false;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(tutor){
			if(transform.position.y <= 2f){
				if(!ws){
					GameObject.FindGameObjectWithTag("background").GetComponent<SpriteRenderer>().color = new Color(0.25f,0.25f,0.25f, 1);
					GameMaster.GameMaster.status = GameMaster.GameMaster.GameStatus.pause;
					// ws records that the tutorial pause has already fired, so it happens once per
					// item even though Update keeps seeing y <= 2.
					ws = true;
					if(tutorke == 0){
						GameObject.FindGameObjectWithTag("tutor").GetComponent<Tangan>().EnableKiri();
					}else if(tutorke == 2 || tutorke == 3){
						GameObject.FindGameObjectWithTag("tutor").GetComponent<Tangan>().EnableKanan();
					}
					StartCoroutine(delayResume());
				}
			}
		}
		if(GameMaster.GameMaster.status == GameMaster.GameMaster.GameStatus.playing){
			transform.position -= new Vector3(0, speed, 0) * Time.deltaTime;
		}
	}

	/// <summary>
	/// Only status is set to pause here, not Time.timeScale, so this scaled-time wait still runs
	/// out.
	/// </summary>
	IEnumerator delayResume(){
		yield return new WaitForSeconds(3f);
		Debug.Log(GameMaster.GameMaster.status);
		GameObject.FindGameObjectWithTag("background").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f, 1);
		GameMaster.GameMaster.status = GameMaster.GameMaster.GameStatus.playing;
	}

	public void OnTriggerEnter2D(Collider2D col){
		if(!isMakanan){
			// The collider is switched off first so the item cannot trigger again during the 0.3
			// seconds before Destroy.
			gameObject.GetComponent<CircleCollider2D>().enabled	= false;
			anim.SetTrigger("pecah");
		}else{
			if(gameObject.GetComponent<CircleCollider2D>() != null){
				gameObject.GetComponent<CircleCollider2D>().enabled	= false;
			}else{
				gameObject.GetComponent<BoxCollider2D>().enabled	= false;
			}
		}
		Destroy(gameObject, 0.3f);
	}
}
