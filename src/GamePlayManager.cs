using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The round: its score and texts, and its loss. A score that beats the stored best is stored when
/// the round is lost.
/// </summary>
public class GamePlayManager : MonoBehaviour {
	public static GamePlayManager Instance;
	public int score;
	public Text scoreText;
	public Text bestScoreText;
	public bool isBest;
	public bool HumanDied;
	public GameObject losePanel;

	void Awake () {
		Instance = this;
	}
	void Start () {
		bestScoreText.text = GameManager.Instance.bestScore.ToString ();
	}
	public void StartLose () {
		if (score > GameManager.Instance.bestScore) {
			GameManager.Instance.bestScore = score;
			PlayerPrefs.SetInt (GameManager.BestScoreKey, score);
		}
		losePanel.SetActive (true);
		SoundManager.Instance.Play (Sounds.Lose);
	}
}
