using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

// The scene, the stored prefs and the store's events are static, as in the engine.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// Prefs are cleared before Build because GameManager's Awake reads the stored best score and
	/// the ads flag as soon as it is added.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Scene.Build ();
	}

	/// <summary>
	/// Name of the clip most recently handed to PlayOneShot; it throws if no sound has played yet.
	/// </summary>
	static string Sound { get { return Scene.audio.lastClip.name; } }

	/// <summary>
	/// Found only while its object is in the scene and active, so a Destroy shows here only after a
	/// frame's flush.
	/// </summary>
	static bool Alive (box creature) {
		return UnityEngine.Object.FindObjectsOfType<box> ().Contains (creature);
	}

	/// <summary>
	/// Redirects Console, which Debug.Log writes to, so a test can search what was logged; it is
	/// not set back afterwards.
	/// </summary>
	static StringWriter Log () {
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		return log;
	}

	[Fact]
	public void NormalCreatureWalksThePathAndLosesTheRound () {
		box creature = Scene.Creature (box.Box.Normal, "Normal", 2);
		Scene.Frames (1);
		// At speed 6 the first frame is expected to carry the creature from the origin halfway to
		// Point1 at (3, 0, 0).
		Assert.Equal (new Vector3 (1.5f, 0, 0), creature.transform.position);
		Scene.Frames (1);
		// On reaching Point1 the creature flips its x scale and takes that waypoint's rotation.
		Assert.Equal (-1, creature.transform.localScale.x);
		Assert.Equal (new Quaternion (0, 0, 0.7071f, 0.7071f), creature.transform.rotation);
		// At 1.5 per frame the nine-unit path through (3, 0), (3, 3) and (0, 3) takes six frames,
		// so the loss only shows on the seventh.
		Scene.Frames (4);
		Assert.False (Scene.play.losePanel.activeSelf);
		Scene.Frames (1);
		Assert.True (Scene.play.losePanel.activeSelf);
		Assert.Equal ("Lose", Sound);
		Assert.False (Alive (creature));
	}

	[Fact]
	public void SlowCreatureTurnsOnceAtEachWaypoint () {
		// A crawl of 0.12 keeps the creature near each waypoint for several frames, yet its scale
		// is expected at -1 after two frames and back at 1 after 53 more.
		Scene.game.BoxSpeed = 0.12f;
		box creature = Scene.Creature (box.Box.Normal, "Normal", 1);
		creature.transform.position = new Vector3 (2.94f, 0, 0);
		Scene.Frames (2);
		Assert.Equal (-1, creature.transform.localScale.x);
		Scene.Frames (53);
		Assert.Equal (1, creature.transform.localScale.x);
	}

	[Fact]
	public void BombThatWalksThePathVanishesWithoutLoss () {
		box bomb = Scene.Creature (box.Box.Bomb, "boy", 1);
		Scene.Frames (7);
		Assert.False (Alive (bomb));
		Assert.False (Scene.play.losePanel.activeSelf);
	}

	[Fact]
	public void NormalCreatureDiesOnItsLastHitAndPassesTheBestOnce () {
		// With a stored best of 1, a score of 2 beats it and opens the panel.
		Scene.game.bestScore = 1;
		box creature = Scene.Creature (box.Box.Normal, "Normal", 2);
		Scene.Frames (1);
		Scene.Fire (creature);
		Assert.Null (creature.GetComponent<Animator> ().lastTrigger);
		Assert.Equal (0, Scene.play.score);
		Scene.Fire (creature);
		Assert.Equal ("Die", creature.GetComponent<Animator> ().lastTrigger);
		Assert.Equal ("2", Scene.play.scoreText.text);
		Assert.True (Scene.game.bestScorePanel.activeSelf);
		Assert.Equal ("2", Scene.play.bestScoreText.text);

		Scene.game.bestScorePanel.SetActive (false);
		box next = Scene.Creature (box.Box.Normal, "Normal", 1);
		Scene.Frames (1);
		Scene.Fire (next);
		// The panel, hidden again by hand, stays hidden when the best is passed a second time,
		// while the best text still follows the score.
		Assert.False (Scene.game.bestScorePanel.activeSelf);
		Assert.Equal ("3", Scene.play.bestScoreText.text);
		Scene.Frames (1);
		// After a frame no screw collider is left in the scene.
		Assert.Empty (UnityEngine.Object.FindObjectsOfType<Collider2D> ());
	}

	/// <summary>
	/// The tag picks the sound; a bomb adds nothing to the score, and any other tag here adds 1.
	/// </summary>
	[Theory]
	[InlineData (box.Box.Normal, "Normal", "Hit", 1)]
	[InlineData (box.Box.Normal, "Sword", "Sword", 1)]
	[InlineData (box.Box.Normal, "Shield", "Shield", 1)]
	[InlineData (box.Box.Normal, "devil", "Devil", 1)]
	[InlineData (box.Box.Normal, "ghost", "Ghost", 1)]
	[InlineData (box.Box.Normal, "pumpkin", "Pumpkin", 1)]
	[InlineData (box.Box.Bomb, "boy", "Bomb", 0)]
	[InlineData (box.Box.Bomb, "girl", "ScreamGirl", 0)]
	public void ScrewPlaysTheSoundOfTheTagAndKills (box.Box type, string tag, string sound, int score) {
		box creature = Scene.Creature (type, tag, 1);
		Scene.Frames (1);
		Scene.Fire (creature);
		Assert.Equal (sound, Sound);
		Assert.Equal (score, Scene.play.score);
		Assert.Equal ("Die", creature.GetComponent<Animator> ().lastTrigger);
	}

	[Fact]
	public void BonusScoresFiveAndLeavesItsEffectWhereItWasHit () {
		box bonus = Scene.Creature (box.Box.Bounes, "bonus", 1);
		bonus.transform.position = new Vector3 (1, 2, 0);
		Scene.Fire (bonus);
		Scene.Frames (1);
		Assert.Equal (5, Scene.play.score);
		Assert.Equal ("Bounes", Sound);
		Assert.False (Alive (bonus));
		GameObject effect = PlayerLoop.scene.Single (g => g.name == "Bonus(Clone)");
		// The effect takes the hit's x and y and keeps the prefab's z of -1.
		Assert.Equal (new Vector3 (1, 2, -1), effect.transform.position);
	}

	[Fact]
	public void ShockWaveClearsEveryCreatureAndScoresByType () {
		Scene.Creature (box.Box.Normal, "Normal", 3);
		Scene.Creature (box.Box.Bounes, "bonus", 1);
		Scene.Creature (box.Box.Bomb, "boy", 1);
		box wave = Scene.Creature (box.Box.ShockWave, "wave", 1);
		Scene.Fire (wave);
		Scene.Frames (1);
		// Normal 1, bonus 5, bomb 0, plus 1 for the wave itself.
		Assert.Equal (1 + 5 + 0 + 1, Scene.play.score);
		Assert.Empty (UnityEngine.Object.FindObjectsOfType<box> ());
		Assert.Contains (PlayerLoop.scene, g => g.name == "ShockWave(Clone)");
		Assert.Equal ("ShockWave", Sound);
		Assert.Equal ("Die", wave.GetComponent<Animator> ().lastTrigger);
	}

	[Fact]
	public void HumanDieLosesTheRoundAndOnlyABeatenBestIsStored () {
		// The bonus makes the score 5 before the human dies, so losing stores 5 as the best.
		Scene.Fire (Scene.Creature (box.Box.Bounes, "bonus", 1));
		box human = Scene.Creature (box.Box.Normal, "Normal", 1);
		human.gameObject.SendMessage ("HumanDie");
		Scene.Frames (1);
		Assert.True (Scene.play.HumanDied);
		Assert.True (Scene.play.losePanel.activeSelf);
		Assert.Equal ("Lose", Sound);
		Assert.False (Alive (human));

		// Prefs outlive Build, so the new round shows 5, and losing with 0 leaves it stored.
		Scene.Build ();
		Scene.Frames (1);
		Assert.Equal ("5", Scene.play.bestScoreText.text);
		Scene.play.StartLose ();
		Assert.Equal (5, PlayerPrefs.GetInt (GameManager.BestScoreKey));
	}

	[Fact]
	public void DieClipStopsTheWalkThenRemovesTheCreature () {
		box creature = Scene.Creature (box.Box.Normal, "Normal", 1);
		Scene.Frames (1);
		creature.gameObject.SendMessage ("StopChar");
		Vector3 stopped = creature.transform.position;
		Scene.Frames (1);
		Assert.Equal (stopped, creature.transform.position);
		creature.gameObject.SendMessage ("NormalDie");
		Scene.Frames (1);
		Assert.False (Alive (creature));
		Assert.False (Scene.play.losePanel.activeSelf);
	}

	[Fact]
	public void StoreAnswersOnTheFrameAfterItStarts () {
		StringWriter log = Log ();
		Scene.Frames (1);
		Assert.DoesNotContain ("soomla store initialized", log.ToString ());
		Scene.Frames (1);
		Assert.Contains ("soomla store initialized", log.ToString ());
	}

	[Fact]
	public void RemoveAdsTakesAPaidPurchaseOfThatItemOnly () {
		StringWriter log = Log ();
		Scene.Frames (2);
		// Prefs were cleared, so Awake created and loaded a banner.
		Assert.True (Scene.game.banner.loaded);
		StoreInventory.BuyItem ("remove_ads");
		Assert.Contains ("Item Remove Ads purchase Cancelled", log.ToString ());
		// A purchase event for another item leaves the banner alone.
		StoreEvents.OnItemPurchased (new VirtualGood { ID = "coins" }, "");
		Assert.False (Scene.game.banner.destroyed);

		StoreInventory.Paid = true;
		try {
			StoreInventory.BuyItem ("remove_ads");
		} finally {
			StoreInventory.Paid = false;
		}
		Assert.True (Scene.game.banner.destroyed);
		// The stored ads flag stops the next GameManager from making a banner.
		Scene.Build ();
		Assert.Null (Scene.game.banner);
	}
}
