/*
 * Drives one creature along a three-waypoint path and handles its hits. Start sets its speed and
 * finds the waypoints among dummy objects. Update walks toward each waypoint in turn and, at the
 * end, destroys the creature, first starting the lose sequence if it is Normal. A hit by a "Screw"
 * object is handled according to boxType, which changes the shared score on
 * GamePlayManager.Instance and compares it with GameManager.Instance.bestScore.
 */
using UnityEngine;

public class box : MonoBehaviour {
	public enum Point{
		Point1,Point2,Point3,NullState
	}		
	public GameObject Point1;
	public GameObject Point2;
	public GameObject Point3;
	public GameObject shockWave;
	public GameObject explosion1;
	public GameObject explosion2;
	public GameObject explosion3;
	public GameObject smoke;
	public Point point;
	public GameObject bounes;
	float speed;
	public bool bomb;
	public Box boxType;
	public int deathLevel;
	/// <summary>
	/// Hits still needed before a Normal creature dies; it starts at deathLevel and counts down to
	/// 1.
	/// </summary>
	int pvDeathLevel;

	public enum Box
	{
		Normal,Bomb,Bounes,ShockWave
	}

	void Start () {
		speed = GameManager.Instance.BoxSpeed;
		// Tougher creatures move slower: with BoxSpeed 6, deathLevel 3 gives 2 and deathLevel 2
		// gives 3, while any other value keeps 6.
		if (deathLevel == 3) {
			speed /= 3;
		}
		else if (deathLevel == 2)
		{
			speed /= 2;
		}
		dummy[] dummies = GameObject.FindObjectsOfType<dummy>();
		// Waypoints come from the dummies whose index is 1, 2 or 3; if two share an index, the
		// last one found wins.
		for (int i = 0; i < dummies.Length; i++) {
			if(dummies[i].index == 1){
				Point1 = dummies[i].gameObject;
			}
			else if (dummies[i].index == 2){
				Point2 = dummies[i].gameObject;
			}
			else if (dummies[i].index == 3)
			{
				Point3 = dummies[i].gameObject;
			}
		}
		pvDeathLevel = deathLevel;
	}
	void StopChar()
	{
		speed = 0;
	}
	void Update () {

		switch (point)
		{
		case Point.Point1:
			transform.position = Vector3.MoveTowards(transform.position,Point1.transform.position, Time.deltaTime * speed);
			break;
		case Point.Point2:
			transform.position = Vector3.MoveTowards(transform.position,Point2.transform.position, Time.deltaTime * speed);
			break;
		case Point.Point3:
			transform.position = Vector3.MoveTowards(transform.position,Point3.transform.position,Time.deltaTime * speed);
			break;
		case Point.NullState:
			if (boxType == Box.Normal)
			{
				GamePlayManager.Instance.StartLose ();
			}
			Destroy (gameObject);
			break;
		}
		// A waypoint counts as reached within 0.1 units; the creature then takes that waypoint's
		// rotation, targets the next one and negates its x scale to mirror itself horizontally.
		if(point == Point.Point1 && Vector3.Distance(transform.position,Point1.transform.position) <= 0.1)
		{
			transform.rotation = Point1.transform.rotation;
			point = Point.Point2;
			
			transform.localScale = new Vector3(-transform.localScale.x,transform.localScale.y,transform.localScale.z);
		}
		else if(point == Point.Point2 && Vector3.Distance(transform.position,Point2.transform.position) <= 0.1)
		{
			transform.rotation = Point2.transform.rotation;
			point = Point.Point3;
			transform.localScale = new Vector3 (-transform.localScale.x, transform.localScale.y, transform.localScale.z);
		}
		else if(Vector3.Distance(transform.position,Point3.transform.position) <= 0.1)
		{
			// This branch does not test point, so coming within 0.1 units of Point3 ends the path
			// whenever neither earlier branch matched.
			point = Point.NullState;
		}
	}
	void HumanDie()
	{
		GamePlayManager.Instance.HumanDied = true;
		GamePlayManager.Instance.StartLose ();
		Destroy (gameObject);
	}
	void NormalDie()
	{
		Destroy (gameObject);
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Screw")
		{	
			if (boxType == Box.Normal) 
			{
				Destroy (other.gameObject);
				if (tag == "Normal") {
					SoundManager.Instance.Play(Sounds.Hit);
				}
				else if (tag == "Sword") {
					SoundManager.Instance.Play(Sounds.Sword);
				}
				else if (tag == "Shield") {
					SoundManager.Instance.Play(Sounds.Shield);
				}
				else if (tag == "devil") {
					SoundManager.Instance.Play(Sounds.Devil);
				}
				else if (tag == "ghost")
				{
					SoundManager.Instance.Play(Sounds.Ghost);
				}
				else if (tag == "pumpkin")
				{
					SoundManager.Instance.Play(Sounds.Pumpkin);
				}
				// Example with deathLevel 3: the first hit lowers pvDeathLevel to 2, the second
				// lowers it to 1, and the third triggers Die and adds 3 to the score.
				if (pvDeathLevel == 1)
				{
					gameObject.GetComponent<Animator>().SetTrigger("Die");
					GamePlayManager.Instance.score += deathLevel;
					GamePlayManager.Instance.scoreText.text = GamePlayManager.Instance.score.ToString ();
					// ResetPanel runs only while isBest is still false, and isBest is set right
					// after, so it fires once; the best score text is updated on every gain past
					// the best score.
					if (GamePlayManager.Instance.score > GameManager.Instance.bestScore) {
						if (!GamePlayManager.Instance.isBest) {
							GameManager.Instance.ResetPanel ();
							GamePlayManager.Instance.isBest = true;
						}
						GamePlayManager.Instance.bestScoreText.text = GamePlayManager.Instance.score.ToString ();
					}
				}
				else
				{
					pvDeathLevel--;
				}
			}
			else if (boxType == Box.Bomb) {
				Destroy (other.gameObject);
				gameObject.GetComponent<Animator>().SetTrigger("Die");

				if (gameObject.tag == "boy") {
					SoundManager.Instance.Play (Sounds.Bomb);
				} else {
					SoundManager.Instance.Play (Sounds.ScreamGirl);
				}
			} else if (boxType == Box.Bounes) {
				GamePlayManager.Instance.score += 5;
				GamePlayManager.Instance.scoreText.text = GamePlayManager.Instance.score.ToString();
				if (GamePlayManager.Instance.score > GameManager.Instance.bestScore) {
					if (!GamePlayManager.Instance.isBest) {
						GameManager.Instance.ResetPanel ();
						GamePlayManager.Instance.isBest = true;
					}
					GamePlayManager.Instance.bestScoreText.text = GamePlayManager.Instance.score.ToString ();
				}
				Instantiate (bounes,new Vector3(transform.position.x,transform.position.y, bounes.gameObject.transform.position.z),transform.rotation);
				Destroy (other.gameObject);
				Destroy (gameObject);
				SoundManager.Instance.Play(Sounds.Bounes);
			} else if (boxType == Box.ShockWave) {
				Destroy (other.gameObject);
				// The objects found include this one, whose type is ShockWave, so it adds nothing
				// in the loop. Example: two Normal creatures and one Bounes give 1 + 1 + 5, plus 1
				// below for this one, 8 in total; deathLevel is not counted here.
				box[] boxes = FindObjectsOfType<box> ();
				foreach (box creature in boxes) 
				{
					if (creature.boxType == Box.Normal) {
						Destroy (creature.gameObject);
						GamePlayManager.Instance.score += 1;
					} else if (creature.boxType == Box.Bounes) {
						Destroy (creature.gameObject);
						GamePlayManager.Instance.score += 5;
					} else {
						Destroy (creature.gameObject);
					}
				}
				Instantiate (shockWave);
				Destroy (gameObject);
				GamePlayManager.Instance.score += 1;
				GamePlayManager.Instance.scoreText.text = GamePlayManager.Instance.score.ToString();
				if (GamePlayManager.Instance.score > GameManager.Instance.bestScore) {
					if (!GamePlayManager.Instance.isBest) {
						GameManager.Instance.ResetPanel ();
						GamePlayManager.Instance.isBest = true;
					}
					GamePlayManager.Instance.bestScoreText.text = GamePlayManager.Instance.score.ToString ();
				}
				gameObject.GetComponent<Animator>().SetTrigger("Die");
				SoundManager.Instance.Play (Sounds.ShockWave);
			}
		}
	}
}
