// The start. The Unity engine can't be had here, so this program plays its part and no more: it lays
// out the scene, runs frames, sends by name what the engine sends (a screw's trigger, the Die clip's
// events), asks the store for "remove_ads" and prints what happened.
using System;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

Scene.Build ();
Scene.Frames (2);
Scene.Show ("start");

box sword = Scene.Creature (box.Box.Normal, "Sword", 2);
box bomb = Scene.Creature (box.Box.Bomb, "boy", 1);
box bonus = Scene.Creature (box.Box.Bounes, "bonus", 1);
Scene.Frames (1);
Scene.Fire (sword);
Scene.Show ("a screw hits a Sword of death level 2");
Scene.Fire (sword);
sword.gameObject.SendMessage ("NormalDie");
Scene.Show ("a second screw kills it");
Scene.Fire (bomb);
bomb.gameObject.SendMessage ("NormalDie");
Scene.Show ("a screw sets off a bomb");
Scene.Fire (bonus);
Scene.Show ("a screw hits a bonus");

Scene.Creature (box.Box.Normal, "devil", 3);
box wave = Scene.Creature (box.Box.ShockWave, "wave", 1);
Scene.Frames (1);
Scene.Fire (wave);
Scene.Frames (1);
Scene.Show ("a screw sets off a shockwave");

Scene.Creature (box.Box.Normal, "ghost", 1);
while (!Scene.play.losePanel.activeSelf) {
	Scene.Frames (1);
}
Scene.Show ("a ghost walks to the end");

StoreInventory.BuyItem ("remove_ads");
Console.WriteLine ("banner still shown: " + !Scene.game.banner.destroyed);

Scene.Build ();
Scene.Frames (1);
Scene.Show ("next start");
Scene.Creature (box.Box.Normal, "Normal", 1).gameObject.SendMessage ("HumanDie");
Scene.Show ("the Die clip of a human ends");

/// <summary>
/// The scene as the editor lays it out: the managers, the store, three waypoints, and the effects
/// and creatures it spawns.
/// </summary>
public static class Scene {
	public static GameManager game;
	public static GamePlayManager play;
	public static AudioSource audio;
	public static GameObject bonusEffect;
	public static GameObject shockWaveEffect;

	public static void Build () {
		PlayerLoop.scene.Clear ();
		game = new GameObject ("GameManager").AddComponent<GameManager> ();
		game.BoxSpeed = 6;
		game.bestScorePanel = Hidden ("BestScorePanel");
		play = new GameObject ("GamePlayManager").AddComponent<GamePlayManager> ();
		play.scoreText = new GameObject ("Score").AddComponent<Text> ();
		play.bestScoreText = new GameObject ("BestScore").AddComponent<Text> ();
		play.losePanel = Hidden ("LosePanel");
		audio = new GameObject ("SoundManager").AddComponent<AudioSource> ();
		audio.gameObject.AddComponent<SoundManager> ().clips = Array.ConvertAll (Enum.GetNames (typeof (Sounds)), n => new AudioClip { name = n });
		new GameObject ("Store").AddComponent<TestPurchase> ();
		Waypoint (1, new Vector3 (3, 0, 0), new Quaternion (0, 0, 0.7071f, 0.7071f));
		Waypoint (2, new Vector3 (3, 3, 0), new Quaternion (0, 0, 1, 0));
		Waypoint (3, new Vector3 (0, 3, 0), new Quaternion (0, 0, 0, 1));
		bonusEffect = Hidden ("Bonus");
		bonusEffect.transform.position = new Vector3 (0, 0, -1);
		shockWaveEffect = Hidden ("ShockWave");
	}
	static void Waypoint (int index, Vector3 position, Quaternion rotation) {
		dummy marker = new GameObject ("Point" + index).AddComponent<dummy> ();
		marker.index = index;
		marker.transform.position = position;
		marker.transform.rotation = rotation;
	}
	// Panels start hidden, and effects wait as prefabs.
	static GameObject Hidden (string name) {
		GameObject hidden = new GameObject (name);
		hidden.SetActive (false);
		return hidden;
	}
	public static box Creature (box.Box type, string tag, int deathLevel) {
		GameObject creature = new GameObject (tag) { tag = tag };
		creature.AddComponent<Animator> ();
		box walker = creature.AddComponent<box> ();
		walker.boxType = type;
		walker.deathLevel = deathLevel;
		walker.bounes = bonusEffect;
		walker.shockWave = shockWaveEffect;
		return walker;
	}
	public static void Fire (box target) {
		target.gameObject.SendMessage ("OnTriggerEnter2D", new GameObject ("Screw") { tag = "Screw" }.AddComponent<Collider2D> ());
	}
	public static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			PlayerLoop.Frame (0.5f);
		}
	}
	public static void Show (string what) {
		Console.WriteLine (what + ": score " + play.score + ", best " + play.bestScoreText.text + (play.HumanDied ? ", a human died" : "")
			+ (play.losePanel.activeSelf ? ", the round is lost" : ""));
	}
}
