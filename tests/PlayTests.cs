/*
 * Exercises a run from start to crash: starting a difficulty, per-level speed and obstacle
 * spawning, tunnel rings, the trigger sweeps, scoring and unlocks, the crash window, the
 * countdown, pause and quitting. In the scoring object, local x holds the current score and y the
 * stored best. In the velocity object, x holds the target speed and y the current speed. Triggers
 * are driven by sending OnTriggerEnter or OnTriggerStay straight to a script's GameObject with a
 * prefab's collider.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : Session
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test gets its own obstacle prefab, and
	/// the retagging done by Neutralize stays within that test.
	/// </summary>
	private readonly Collider obstacle = Program.Prefab("obstacle", "Obstacle").GetComponent<Collider>();

	[Fact]
	public void PlayStartsARunWithTheStoredBestAndTheFirstPlayDialogPausesIt()
	{
		PlayerPrefs.SetInt("Easy Score", 12);
		OnPlayEasyClick easyPlay = Program.Button<OnPlayEasyClick>("easy play button", 100);
		easyPlay.bestScore = "Easy Score";
		easyPlay.menuMusic.SetActive(true);
		easyPlay.tilt.SetActive(true);
		easyPlay.onFirstPlay.SetActive(true);
		ShowPopUp popUp = Program.Script<ShowPopUp>("first play dialog", false);
		easyPlay.showFirstPlayDialog = popUp.gameObject;
		OnIllShowYouClick illShowYou = Program.Button<OnIllShowYouClick>("i'll show you", 300);
		illShowYou.gameObject.SetActive(false);
		popUp.button = illShowYou.gameObject;
		illShowYou.steering = easyPlay.steeringOn;
		illShowYou.sights = easyPlay.sights;
		illShowYou.firstPlay = easyPlay.onFirstPlay;
		HideFirstPlay hideFirstPlay = Program.Script<HideFirstPlay>("hide first play", false);
		hideFirstPlay.menu = popUp.menu;
		illShowYou.hideFirstPlay = hideFirstPlay.gameObject;

		// Starting easy switches the run on and the menu music off. It also puts the stored best
		// of 12 into the scoring object's y, with a current score of 0.
		Program.Tap(easyPlay.guiTexture);
		Assert.True(easyPlay.play.activeSelf && easyPlay.gameMusic.activeSelf && easyPlay.prepare.activeSelf && easyPlay.playDifficulty.activeSelf && easyPlay.calibrate.activeSelf);
		Assert.False(easyPlay.menuMusic.activeSelf || easyPlay.steeringOn.activeSelf || easyPlay.sights.activeSelf);
		Assert.Equal(new Vector3(0, 12, 0), easyPlay.scoring.transform.localPosition);
		// On a first play, the dialog stops time within 0.2 seconds.
		Program.Run(0.2f);
		Assert.Equal(0, Time.timeScale);

		// The dialog's button resumes time, turns steering and sights on, closes the dialog and
		// saves First Play as 1.
		Program.Tap(illShowYou.guiTexture);
		Program.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		Assert.True(easyPlay.steeringOn.activeSelf && easyPlay.sights.activeSelf);
		Assert.False(popUp.menu.activeSelf || easyPlay.onFirstPlay.activeSelf);
		Assert.Equal(1, Saved("First Play"));
	}

	[Fact]
	public void PlayFromTheTrainingMenuOnlyClosesTheMenus()
	{
		OnPlayEasyClick easyPlay = Program.Button<OnPlayEasyClick>("easy play button", 100);
		easyPlay.trainingMenu.SetActive(true);

		// With the training menu open, the same tap only closes the menus and starts no run.
		Program.Tap(easyPlay.guiTexture);

		Assert.True(easyPlay.hidePlayMenu.activeSelf && easyPlay.hidePlayDifficultyMenu.activeSelf);
		Assert.False(easyPlay.play.activeSelf || easyPlay.prepare.activeSelf);
	}

	[Fact]
	public void PrepareScoreKeepsTheBestWhereACrashComparesIt()
	{
		PlayerPrefs.SetInt("Easy Score", 30);
		PrepareScore prepare = Program.Script<PrepareScore>("prepare score", true);
		prepare.scoreDiff = "Easy Score";
		CountPoints points = Program.Script<CountPoints>("scoring trigger", true);
		// The scoring trigger and the player both use the object PrepareScore fills, so the crash
		// sees the five points.
		points.Score = prepare.Score;
		IfDead player = Program.Script<IfDead>("player", true);
		player.score = prepare.Score;
		player.play.SetActive(true);
		player.playEasy.SetActive(true);

		GameObject.Frame(0.017f);
		for (int i = 0; i < 5; i++)
			points.gameObject.SendMessage("OnTriggerEnter", obstacle);
		player.gameObject.SendMessage("OnTriggerEnter", obstacle);

		// Five points are below the stored 30, so the crash leaves the best unchanged.
		Assert.Equal(30, PlayerPrefs.GetInt("Easy Score"));
	}

	[Fact]
	public void EasySetsItsSpeedAndSpawnsAnObstacleEveryDistanceOverSpeed()
	{
		PlayEasy easy = Program.Script<PlayEasy>("play easy", true);
		easy.prepare.SetActive(true);
		// Beforehand x is 5 and y is 20. Easy is expected to set the target x to 15 and the step
		// to 0.25, while keeping the current speed y of 20.
		easy.velocity.transform.position = new Vector3(5, 20, 0);
		easy.obst1 = easy.obst2 = easy.obst3 = easy.obst4 = easy.obst5 = easy.obst6 = easy.obst7 = obstacle.gameObject;

		GameObject.Frame(0.017f);
		Assert.Equal(15, easy.velocity.transform.position.x);
		Assert.Equal(0.25f, easy.velocity.transform.localScale.x);
		Assert.True(easy.velocity.activeSelf && easy.speedUp.activeSelf);
		Assert.False(easy.prepare.activeSelf);
		// There is no obstacle by 1.9 seconds and exactly one by 2.1, moving up at the current
		// speed of 20.
		Program.Run(1.9f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle"));
		Program.Run(0.2f);

		GameObject spawned = Assert.Single(GameObject.FindGameObjectsWithTag("Obstacle"));
		Assert.Equal(Vector3.up * 20, spawned.rigidbody.velocity);
		// It starts between 50 and 45 units below the origin, and its x and z sum to zero.
		Assert.InRange(spawned.transform.position.y, -50, -45);
		Assert.Equal(0, spawned.transform.position.x + spawned.transform.position.z);
	}

	[Fact]
	public void EachLevelSetsItsSpeedAndStep()
	{
		// Each row reads as target speed and step: medium 20 and 0.2, hard 30 and 0.15, expert 25
		// and 0.1, insane 50 and 0.1.
		Assert.Equal(new Vector3(20, 0.2f, 0), Prepared(Program.Script<PlayMedium>("play medium", true)));
		Assert.Equal(new Vector3(30, 0.15f, 0), Prepared(Program.Script<PlayHard>("play hard", true)));
		Assert.Equal(new Vector3(25, 0.1f, 0), Prepared(Program.Script<PlayExpert>("play expert", true)));
		Assert.Equal(new Vector3(50, 0.1f, 0), Prepared(Program.Script<PlayInsane>("play insane", true)));
	}

	private static Vector3 Prepared(MonoBehaviour level)
	{
		// The four level types are handled here only as MonoBehaviour, so reflection reaches their
		// public velocity and prepare fields by name. GetField returns null for a missing field,
		// and GetValue then throws.
		GameObject velocity = (GameObject)level.GetType().GetField("velocity").GetValue(level);
		((GameObject)level.GetType().GetField("prepare").GetValue(level)).SetActive(true);
		// Starting from 5 in both x and y, the values after the frame show what the level wrote.
		velocity.transform.position = new Vector3(5, 5, 0);
		GameObject.Frame(0.017f);
		return new Vector3(velocity.transform.position.x, velocity.transform.localScale.x, 0);
	}

	[Fact]
	public void ExpertPairsTagTheirSecondObstacleObstacle2AndSpinItTheOtherWay()
	{
		PlayExpert expert = Program.Script<PlayExpert>("play expert", true);
		// Every obstacle slot points at the same prefab, so only the tags and the spin tell the
		// spawned objects apart.
		expert.velocity.transform.position = new Vector3(25, 25, 0);
		expert.obst1 = expert.obst2 = expert.obst3 = expert.obst4 = expert.obst6 = obstacle.gameObject;
		expert.obstSmig2 = expert.obstSmig3 = expert.obstSzcz1 = expert.obstSzcz2 = expert.obstSzcz4 = expert.obstKola1 = expert.obstKola2 = obstacle.gameObject;

		Program.Run(100);

		GameObject[] singles = GameObject.FindGameObjectsWithTag("Obstacle");
		GameObject[] seconds = GameObject.FindGameObjectsWithTag("Obstacle2");
		Assert.NotEmpty(seconds);
		Assert.Contains(singles, single => single.rigidbody.angularVelocity != Vector3.zero);
		foreach (GameObject second in seconds)
		{
			// The first obstacle of each pair sits 0.5 units above its second. Single also fails
			// if two candidates match.
			GameObject first = singles.Single(single => System.Math.Abs(single.transform.position.y - second.transform.position.y - 0.5f) < 0.01f);
			Assert.Equal(first.rigidbody.angularVelocity * -1, second.rigidbody.angularVelocity);
		}
	}

	[Fact]
	public void TheTunnelStartsWithThreeRingsAndAddsOneEveryFifteenUnits()
	{
		CreateTunnel tunnel = Program.Script<CreateTunnel>("tunnel", true);
		tunnel.ringFlat = Program.Prefab("ring", "Tunnel");
		tunnel.velObj.transform.position = new Vector3(10, 10, 0);
		Destroyer destroyer = Program.Script<Destroyer>("destroyer", true);

		// After a frame of 0, three rings are expected, 15 units apart from -50 to -20 and rising
		// at 5.
		GameObject.Frame(0);
		GameObject[] rings = GameObject.FindGameObjectsWithTag("Tunnel");
		Assert.Equal(new float[] { -50, -35, -20 }, rings.Select(ring => ring.transform.position.y));
		Assert.All(rings, ring => Assert.Equal(Vector3.up * 5, ring.rigidbody.velocity));

		Program.Run(3.1f);
		// Skip(3) treats the first three rings found as the start-up rings.
		GameObject[] added = GameObject.FindGameObjectsWithTag("Tunnel").Skip(3).ToArray();
		Assert.Equal(2, added.Length);
		// The second added ring takes the velocity object's y of 10, and the two added rings are
		// 15 units apart.
		Assert.Equal(Vector3.up * 10, added[1].rigidbody.velocity);
		Assert.Equal(15, added[0].transform.position.y - added[1].transform.position.y, 1);

		// A ring entering the destroyer's trigger is removed.
		destroyer.gameObject.SendMessage("OnTriggerEnter", rings[2].GetComponent<Collider>());
		Assert.DoesNotContain(rings[2], GameObject.FindGameObjectsWithTag("Tunnel"));
	}

	[Fact]
	public void NewBehaviourScriptRisesTenUnitsASecondOnTheAxis()
	{
		NewBehaviourScript rising = Program.Script<NewBehaviourScript>("rising", true);
		rising.transform.position = new Vector3(3, 1, 4);

		// Half a second at 10 units a second lifts y from 1 to 6, and x and z are set to 0.
		GameObject.Frame(0.5f);

		Assert.Equal(new Vector3(0, 6, 0), rising.transform.position);
	}

	[Fact]
	public void SpeedIsEasedToItsTargetAndHandedToWhatStaysInTheSweep()
	{
		AdjustVelocity adjust = Program.Script<AdjustVelocity>("velocity", true);
		// x holds the target of 15 and y the current speed of 10.
		adjust.transform.position = new Vector3(15, 10, 0);
		SpeedUp speedUp = Program.Script<SpeedUp>("speed up", true);
		speedUp.velocity = adjust.gameObject;
		Collider ring = Program.Prefab("ring", "Tunnel").GetComponent<Collider>();

		GameObject.Frame(1);
		// After one second, y has eased from 10 to 12.
		Assert.Equal(12, adjust.transform.position.y, 4);
		speedUp.gameObject.SendMessage("OnTriggerStay", ring);
		// A ring staying in the speed-up sweep takes the current speed as its upward velocity.
		Assert.Equal(12, ring.rigidbody.velocity.y, 4);
		Program.Run(3);
		// Three more seconds bring y to the target of 15, and the easing object then switches
		// itself off.
		Assert.Equal(new Vector3(15, 15, 0), adjust.transform.position);
		Assert.False(adjust.gameObject.activeSelf);

		// After the earlier stay, 19 more keep the sweep on and the next one switches it off,
		// leaving the ring at the final 15.
		for (int i = 0; i < 19; i++)
			speedUp.gameObject.SendMessage("OnTriggerStay", ring);
		Assert.True(speedUp.gameObject.activeSelf);
		speedUp.gameObject.SendMessage("OnTriggerStay", ring);
		Assert.False(speedUp.gameObject.activeSelf);
		Assert.Equal(Vector3.up * 15, ring.rigidbody.velocity);
	}

	[Fact]
	public void TheSweepsDoAsNamedAndSwitchOffAfterTheirCount()
	{
		Collider ring = Program.Prefab("ring", "Tunnel").GetComponent<Collider>();
		Collider other = Program.Prefab("other", "Untagged").GetComponent<Collider>();
		ring.rigidbody.velocity = Vector3.up * 20;
		Stop stop = Program.Script<Stop>("stop", true);
		stop.gameObject.SendMessage("OnTriggerStay", ring);
		// Stop leaves the ring an upward velocity of 0.01 rather than zero.
		Assert.Equal(Vector3.up * 0.01f, ring.rigidbody.velocity);
		// The count is taken with an untagged collider, after one ring stay.
		Assert.Equal(20, Stays(stop, other));

		Resume resume = Program.Script<Resume>("resume", true);
		resume.velocity.transform.position = new Vector3(0, 30, 0);
		resume.gameObject.SendMessage("OnTriggerStay", ring);
		// Resume copies the velocity object's y of 30 into the ring.
		Assert.Equal(Vector3.up * 30, ring.rigidbody.velocity);
		Assert.Equal(20, Stays(resume, ring));

		Neutralize neutralize = Program.Script<Neutralize>("neutralize", true);
		neutralize.gameObject.SendMessage("OnTriggerStay", obstacle);
		// Neutralize retags an obstacle as Neutralized and stays on for 40 stays, twice as long as
		// Stop and Resume.
		Assert.Equal("Neutralized", obstacle.tag);
		Assert.Equal(40, Stays(neutralize, other));

		GameObject pair = Program.Make("pair", true);
		pair.tag = "Obstacle2";
		Clear clear = Program.Script<Clear>("clear", true);
		// Clear destroys an Obstacle2, the tag of the second obstacle in an expert pair.
		clear.gameObject.SendMessage("OnTriggerStay", pair.GetComponent<Collider>());
		Assert.Empty(GameObject.FindGameObjectsWithTag("Obstacle2"));
		Assert.Equal(40, Stays(clear, other));
	}

	/// <summary>
	/// How many stays of the collider it takes the sweep to switch itself off.
	/// </summary>
	private static int Stays(MonoBehaviour sweep, Collider collider)
	{
		// The cap of 1000 ends the loop for a sweep that never switches off, and that result then
		// fails the expected counts.
		int stays = 0;
		while (sweep.gameObject.activeSelf && stays < 1000)
		{
			sweep.gameObject.SendMessage("OnTriggerStay", collider);
			stays++;
		}
		return stays;
	}

	[Fact]
	public void APointRaisesTheScoreAndTheSpeedAndTenOnEasyUnlockMediumOnce()
	{
		CountPoints points = Program.Script<CountPoints>("scoring trigger", true);
		ShowScore score = Program.Script<ShowScore>("score", false);
		points.Score = score.gameObject;
		CheckUnlockes check = Program.Script<CheckUnlockes>("check unlocks", false);
		points.checkUnlocks = check.gameObject;
		check.score = score.gameObject;
		check.diff1.SetActive(true);
		// The speed is 15 with a step of 0.25, so one point should raise the target to 15.25.
		points.velocity.transform.position = new Vector3(15, 15, 0);
		points.velocity.transform.localScale = new Vector3(0.25f, 1, 1);

		points.gameObject.SendMessage("OnTriggerEnter", obstacle);
		Program.Run(0.1f);
		// After one point, score x goes to 1, slot no2 shows 1 at alpha 0.5, notMoving moves to x
		// 1 and Dedicated counts 1.
		Assert.Equal(1, score.transform.localPosition.x);
		Assert.Same(score.n1, score.no2.texture);
		Assert.Equal(0.5f, score.no2.color.a);
		Assert.Equal(15.25f, points.velocity.transform.position.x);
		Assert.True(points.velocity.activeSelf && points.speedUp.activeSelf);
		Assert.Equal(1, points.notMoving.transform.position.x);
		Assert.Equal(1, PlayerPrefs.GetInt("Dedicated"));
		// Easy unlocks medium at ten points, so the first point must not.
		Assert.False(check.unl2.activeSelf);

		for (int i = 0; i < 9; i++)
		{
			points.gameObject.SendMessage("OnTriggerEnter", obstacle);
			Program.Run(0.1f);
		}
		// At ten points, medium is unlocked and saved as stage 2, and no22 and no23 show 1 then 0.
		Assert.True(check.unl2.activeSelf && check.unlockMedium.activeSelf);
		Assert.Equal(2, Saved("Unlocked Stages"));
		Assert.Equal(new[] { score.n1, score.n0 }, new[] { score.no22.texture, score.no23.texture });
		// An already higher Unlocked Stages of 4 is not lowered back to 2 by the next point.
		PlayerPrefs.SetInt("Unlocked Stages", 4);
		points.gameObject.SendMessage("OnTriggerEnter", obstacle);
		GameObject.Frame(0.017f);
		Assert.Equal(4, PlayerPrefs.GetInt("Unlocked Stages"));
	}

	[Theory]
	[InlineData(2, 49, 0)]
	[InlineData(2, 50, 3)]
	[InlineData(3, 80, 4)]
	[InlineData(4, 50, 5)]
	public void EachStageUnlocksTheNextPastItsThreshold(int stage, int points, int unlocked)
	{
		CheckUnlockes check = Program.Script<CheckUnlockes>("check unlocks", true);
		// Rows map stages 2, 3 and 4 to diff2, diff3 and diff4, and the points go into the score's
		// x. Stage 2 at 50 saves 3, and at 49 the value stays 0. Stage 3 at 80 saves 4, and stage
		// 4 at 50 saves 5.
		new[] { check.diff2, check.diff3, check.diff4 }[stage - 2].SetActive(true);
		check.score.transform.localPosition = new Vector3(points, 0, 0);

		GameObject.Frame(0.017f);

		Assert.Equal(unlocked, PlayerPrefs.GetInt("Unlocked Stages"));
		// CheckUnlockes switches itself off after one check, whether or not it unlocked.
		Assert.False(check.gameObject.activeSelf);
	}

	[Fact]
	public void ShowUnlockedPopUpSlidesInHoldsAndSlidesOut()
	{
		ShowUnlockedPopUp popUp = Program.Script<ShowUnlockedPopUp>("unlocked pop-up", true);
		popUp.guiTexture.pixelInset = new Rect(0, 0, 100, 40);

		// With a height of 40, the pop-up starts at y -40, reaches 0 within the next second and is
		// gone after 4.5 seconds more.
		GameObject.Frame(0.1f);
		Assert.Equal(-40, popUp.guiTexture.pixelInset.y);
		Program.Run(1);
		Assert.Equal(0, popUp.guiTexture.pixelInset.y);
		Program.Run(4.5f);
		Assert.False(popUp.gameObject.activeSelf);
	}

	[Fact]
	public void ACrashWithABetterScoreSavesItAndShowsTheHighScoreLook()
	{
		Social.localUser.Authenticate(success => { });
		IfDead player = Program.Script<IfDead>("player", true);
		ShowCrashedWindow crash = Program.Script<ShowCrashedWindow>("show crashed window", false);
		player.showCrashedScreen = crash.gameObject;
		TurnScoringOff scoringOff = Program.Script<TurnScoringOff>("turn scoring off", false);
		player.turnOffScore = scoringOff.gameObject;
		player.play.SetActive(true);
		player.playEasy.SetActive(true);
		player.gameMusic.SetActive(true);
		// The current score is 8, against a best of 5.
		player.score.transform.localPosition = new Vector3(8, 5, 0);

		player.gameObject.SendMessage("OnTriggerEnter", obstacle);
		Program.Run(0.2f);

		// The better score is saved, posted to the easy leaderboard and drawn on the high-score
		// background, with the best-score digits hidden.
		Assert.Equal(8, Saved("Easy Score"));
		Assert.Contains("LEADERBOARD_ID_EASY: 8", Shown());
		Assert.Same(crash.highscore, crash.back.texture);
		Assert.Same(crash.n8, crash.score1.texture);
		Assert.False(crash.bestScore1.gameObject.activeSelf);
		Assert.True(crash.menu.activeSelf && crash.butt1.gameObject.activeSelf && player.dead.activeSelf);
		Assert.Same(scoringOff.nEmpty, scoringOff.no22.texture);
		// The crash ends the run, its music and the score, and sets the velocity x back to 5.
		Assert.False(player.play.activeSelf || player.playEasy.activeSelf || player.gameMusic.activeSelf || player.score.activeSelf);
		Assert.Equal(5, player.velocity.transform.position.x);
	}

	[Fact]
	public void ALowerScoreIsShownBesideTheBestAndNotSaved()
	{
		PlayerPrefs.SetInt("Medium Score", 5);
		IfDead player = Program.Script<IfDead>("player", true);
		ShowCrashedWindow crash = Program.Script<ShowCrashedWindow>("show crashed window", false);
		player.showCrashedScreen = crash.gameObject;
		player.play.SetActive(true);
		player.playMedium.SetActive(true);
		// On medium, the current score is 3, against a best of 5.
		player.score.transform.localPosition = new Vector3(3, 5, 0);

		player.gameObject.SendMessage("OnTriggerEnter", obstacle);
		// A second crash in the same run must not count again, so PracticeMakesPerfect reads 1.
		player.gameObject.SendMessage("OnTriggerEnter", obstacle);
		Program.Run(0.2f);

		Assert.Equal(5, PlayerPrefs.GetInt("Medium Score"));
		Assert.Equal(1, PlayerPrefs.GetInt("PracticeMakesPerfect"));
		Assert.Same(crash.noHighscore, crash.back.texture);
		Assert.Equal(new[] { crash.n5, crash.n3 }, new[] { crash.bestScore1.texture, crash.score1.texture });
		Assert.True(crash.bestScore1.gameObject.activeSelf);
	}

	[Fact]
	public void SetScoreDrawsTheBestFromXAndTheScoreFromY()
	{
		SetScore set = Program.Script<SetScore>("set score", true);
		// Unlike the scoring object, SetScore reads the best from x and the score from y. Each is
		// right-aligned, so 305 fills three slots and 42 fills two.
		set.transform.position = new Vector3(305, 42, 0);

		GameObject.Frame(0.017f);

		Assert.Equal(new[] { set.nEmpty, set.n3, set.n0, set.n5 }, new[] { set.bestNo4.texture, set.bestNo3.texture, set.bestNo2.texture, set.bestNo1.texture });
		Assert.Equal(new[] { set.nEmpty, set.nEmpty, set.n4, set.n2 }, new[] { set.no4.texture, set.no3.texture, set.no2.texture, set.no1.texture });
		Assert.False(set.gameObject.activeSelf);
	}

	[Fact]
	public void AutoCountsDownThreeTwoOneWithTicksThenStartsTheRun()
	{
		PlayerPrefs.SetInt("Medium Score", 7);
		Countdown countdown = Program.Script<Countdown>("countdown", false);
		countdown.setMedium.SetActive(true);
		TurnStickOff stickSound = Program.Script<TurnStickOff>("stick sound", false);
		countdown.stickSound = stickSound.gameObject;
		OnAutoClick auto = Program.Button<OnAutoClick>("auto", 100);
		auto.auto = countdown.auto;
		auto.countdown = countdown.gameObject;

		Program.Tap(auto.guiTexture);
		Assert.Same(auto.ticked, auto.guiTexture.texture);
		string shown = "";
		int ticks = 0;
		// Each new counter texture is appended once, and each rise of the stick sound from off to
		// on counts one tick. The loop stops when medium play begins or after 300 frames.
		for (int frame = 0; frame < 300 && !countdown.mediumPlay.activeSelf; frame++)
		{
			bool ticking = stickSound.gameObject.activeSelf;
			GameObject.Frame(0.017f);
			if (!shown.EndsWith(countdown.counter.guiTexture.texture.name))
				shown += countdown.counter.guiTexture.texture.name;
			if (!ticking && stickSound.gameObject.activeSelf)
				ticks++;
		}

		// The counter shows 3, 2, 1 and then empty, with two ticks, and the run starts with
		// medium's best of 7.
		Assert.Equal("no3no2no1nEmpty", shown);
		Assert.Equal(2, ticks);
		Assert.True(countdown.play.activeSelf && countdown.scoring.activeSelf && countdown.gameMusic.activeSelf && countdown.hideCrashedScreen.activeSelf);
		Assert.False(countdown.easyPlay.activeSelf || countdown.dead.activeSelf);
		Assert.Equal(new Vector3(0, 7, 0), countdown.scoring.transform.localPosition);
	}

	[Fact]
	public void PlayAgainRestartsAtTheSetDifficultyOnceTheCrashWindowHasFadedIn()
	{
		PlayerPrefs.SetInt("Insane Score", 21);
		OnPlayEasyAgainClick again = Program.Button<OnPlayEasyAgainClick>("play again", 100);
		HideCrashedWindow hideCrash = Program.Script<HideCrashedWindow>("hide crashed window", false);
		hideCrash.butt1 = again.guiTexture;
		again.hideCrashedScreen = hideCrash.gameObject;
		hideCrash.menu.SetActive(true);
		// At alpha 0.25 the crash window has not faded in, so the tap is ignored; at 0.5 the tap
		// restarts the run.
		again.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
		Program.Tap(again.guiTexture);
		Assert.False(again.play.activeSelf);

		again.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		Program.Tap(again.guiTexture);
		Program.Run(0.2f);

		Assert.True(again.play.activeSelf && again.insanePlay.activeSelf && again.prepare.activeSelf && again.steeringOn.activeSelf);
		// The restart loads the insane best of 21 into the scoring object's y and closes the crash
		// window.
		Assert.Equal(new Vector3(0, 21, 0), again.scoring.transform.localPosition);
		Assert.False(again.gameObject.activeSelf || hideCrash.menu.activeSelf);
	}

	[Fact]
	public void PauseStopsTheGameAfterItsFadeAndBackResumesIt()
	{
		BasicScripts basic = Program.Script<BasicScripts>("basic scripts", true);
		PauseTheGame pause = Program.Script<PauseTheGame>("pause the game", false);
		basic.pauseTheGame = pause.gameObject;
		pause.sights = basic.sights;
		pause.steering = basic.steering;
		ShowPauseMenu showPause = Program.Script<ShowPauseMenu>("show pause menu", false);
		pause.showPauseMenu = showPause.gameObject;
		basic.pauseMenu = showPause.menu;
		HidePauseMenu hidePause = Program.Script<HidePauseMenu>("hide pause menu", false);
		hidePause.menu = showPause.menu;
		hidePause.gameMusic = showPause.gameMusic;
		hidePause.butt1 = showPause.butt1;
		basic.hidePauseMenu = hidePause.gameObject;
		basic.play.SetActive(true);
		basic.steering.SetActive(true);
		basic.sights.SetActive(true);

		// Back during a run goes to pauseTheGame: steering and sights go off, music drops to 0.2
		// and time stops once the fade is done.
		PressEscape();
		Program.Run(0.2f);
		Assert.False(basic.steering.activeSelf || basic.sights.activeSelf);
		Assert.Equal(0.2f, showPause.gameMusic.volume);
		Assert.Equal(0, Time.timeScale);
		Assert.True(showPause.butt1.gameObject.activeSelf);

		// Back on the pause menu reverses each of these.
		PressEscape();
		Program.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, showPause.gameMusic.volume);
		Assert.True(basic.steering.activeSelf && basic.sights.activeSelf);
		Assert.False(showPause.menu.activeSelf || showPause.butt1.gameObject.activeSelf);
	}

	[Fact]
	public void QuitSavesABetterScoreAndBringsTheMenuBackAndExitSavesAndQuits()
	{
		OnQuitClick quit = Program.Button<OnQuitClick>("quit", 100);
		// The current score of 9 beats the best of 4, and setHard marks the run as hard.
		quit.score.transform.localPosition = new Vector3(9, 4, 0);
		quit.setHard.SetActive(true);
		quit.play.SetActive(true);
		quit.playHard.SetActive(true);
		quit.gameMusic.audio.volume = 0.2f;
		// Time starts stopped and the music lowered, as on the pause menu, and quitting restores
		// both.
		Time.timeScale = 0;

		Program.Tap(quit.guiTexture);
		Assert.Equal(9, Saved("Hard Score"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(quit.play.activeSelf || quit.playHard.activeSelf || quit.setHard.activeSelf || quit.score.activeSelf);
		Assert.True(quit.menuMusic.activeSelf && quit.showPlayMenu_back.activeSelf && quit.hidePauseMenu_Back.activeSelf && quit.turnOffScore.activeSelf);
		Assert.Equal(1, quit.gameMusic.audio.volume);
		Assert.Equal(5, quit.velocity.transform.position.x);

		OnQuitAppClick exit = Program.Button<OnQuitAppClick>("exit", 300);
		// Exit also saves a better score (7 over 2), here as the insane best, and then asks to
		// quit.
		exit.score.transform.localPosition = new Vector3(7, 2, 0);
		Program.Tap(exit.guiTexture);
		Assert.Equal(7, Saved("Insane Score"));
		Assert.True(Application.quitRequested);
	}
}
