// One test a job of the game, played through the example's levels as a player drives them.
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test starts from a save of one opened stage
/// and no coins, with the menu's first screen in title.
/// </summary>
public class GameTests {
	readonly string title;

	public GameTests () {
		title = Begin(1, 0);
	}

	/// <summary>
	/// Writes the save as two 4-byte ints, opened stages then coins, in the machine's byte order,
	/// which Saved reads back the same way. It then restarts the host.
	/// </summary>
	static string Begin (int opened, int coins) {
		Directory.SetCurrentDirectory(AppContext.BaseDirectory);
		File.WriteAllBytes("test-js.dat", [.. BitConverter.GetBytes(opened), .. BitConverter.GetBytes(coins)]);
		return Host.Start();
	}

	static string Step (string line) {
		return Host.Step(line);
	}

	static (int, int) Saved () {
		var b = File.ReadAllBytes("test-js.dat");
		return (BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4));
	}

	/// <summary>
	/// Marker 0 must be touched before marker 1. Touched the other way round, the first touch does
	/// nothing, as the marker test shows.
	/// </summary>
	static string Clear () {
		Step("touch mejirushi0");
		return Step("touch mejirushi1");
	}

	/// <summary>
	/// Play opens stage select, and 1 queues stage1 and shows Now loading... The extra frame then
	/// builds the stage.
	/// </summary>
	static string PlayStage1 () {
		Step("click Play");
		Step("click 1");
		return Step("wait 1");
	}

	/// <summary>
	/// Host.Start does not reset Application.quit, so the test clears it for the tests that follow.
	/// </summary>
	[Fact]
	public void TitleMenuShowsItsButtonsAndQuitEndsTheGame () {
		Assert.Contains("3DCG Parking Game\n[Play]\n[Help]\n[初期化]\n[About]\n[Quit]", title);
		Step("click Quit");
		Assert.True(Application.quit);
		Application.quit = false;
	}

	/// <summary>
	/// Clicking the disabled 2 leaves the screen unchanged. With the save deleted, the restarted
	/// menu shows no coins and the file holds (1, 0) again.
	/// </summary>
	[Fact]
	public void StageSelectOpensOnlySavedStagesAndLoadsStage1 () {
		Begin(1, 4);
		var screen = Step("click Play");
		Assert.Contains("持っているコイン数: 4", screen);
		Assert.Contains("[1]\n[2] (disabled)", screen);
		Assert.Equal(screen, Step("click 2"));
		Assert.Contains("[Play]", Step("click Main menu"));
		Step("click Play");
		Assert.Contains("Now loading...", Step("click 1"));
		Assert.Contains("残機: 5\nコイン: 0\nステージ: 1", Step("wait 1"));
		File.Delete("test-js.dat");
		Host.Start();
		Assert.Contains("持っているコイン数: 0", screen = Step("click Play"));
		Assert.Contains("[1]\n[2] (disabled)", screen);
		Assert.Equal((1, 0), Saved());
	}

	/// <summary>
	/// After Yes the file already holds (1, 0) while PfefabSaveScript.SaveOpend still reads 3. Only
	/// Back brings both static fields to (1, 0).
	/// </summary>
	[Fact]
	public void ResetWritesAFreshSaveOnlyOnYes () {
		Begin(3, 7);
		Assert.Contains("本当に初期化しますか?", Step("click 初期化"));
		Assert.Contains("[Play]", Step("click No"));
		Assert.Equal((3, 7), Saved());
		Step("click 初期化");
		Assert.Contains("初期化しました。", Step("click Yes"));
		Assert.Equal((1, 0), Saved());
		Assert.Equal(3, PfefabSaveScript.SaveOpend);
		Assert.Contains("[Play]", Step("click Back"));
		Assert.Equal((1, 0), (PfefabSaveScript.SaveOpend, PfefabSaveScript.savedCoins));
	}

	/// <summary>
	/// The appended newline makes Contains match only when the address ends right there.
	/// </summary>
	[Fact]
	public void AboutOpensItsLinksAndHelpShowsItsText () {
		Assert.Contains("Version: β0.1.1.0", Step("click About"));
		Assert.Contains("opened: http://parking-maker.example/3dparking", Step("click 公式Web"));
		Assert.Contains("opened: http://parking-maker.example/\n", Step("click Web") + "\n");
		Assert.Contains("[Play]", Step("click Back"));
		Assert.Contains("【遊び方】", Step("click Help"));
		Assert.Contains("[Play]", Step("click Back"));
	}

	/// <summary>
	/// Steering alone neither moves nor turns the car. One frame back at -1 undoes one frame
	/// forward at 1 to three decimals. While paused, the position holds over three frames.
	/// </summary>
	[Fact]
	public void CarDrivesAndTurnsAndStandsStillWhilePaused () {
		PlayStage1();
		Step("axis Horizontal 1");
		Assert.Contains("car at <0, 0, 0>, turned 0", Step("wait 1"));
		Step("axis Vertical 1");
		var car = GameObject.Find("Player").transform;
		Assert.True(car.position.Z > 0 && car.eulerAngles.Y > 0);
		Step("axis Vertical -1");
		Assert.Equal(0, car.eulerAngles.Y, 3);
		Assert.Equal(0, car.position.Z, 3);
		Step("press Pause");
		var at = car.position;
		Step("wait 3");
		Assert.Equal(at, car.position);
	}

	/// <summary>
	/// Appending a newline makes Contains match the whole list of enabled cameras, not a prefix
	/// such as cameraA out of cameraA cameraC.
	/// </summary>
	[Fact]
	public void ViewpointSwitchingAndSeeRearwardPickTheCameras () {
		Assert.Contains("cameras on: cameraA\n", PlayStage1() + "\n");
		Assert.Contains("cameras on: cameraB\n", Step("hold See rearward") + "\n");
		Step("release See rearward");
		Assert.Contains("cameras on: cameraA cameraC cameraD\n", Step("press Viewpoint switching") + "\n");
		Assert.Contains("cameras on: cameraA cameraE\n", Step("hold See rearward") + "\n");
		Step("release See rearward");
		Assert.Contains("cameras on: cameraA\n", Step("press Viewpoint switching") + "\n");
	}

	[Fact]
	public void PauseMenuContinuesReplaysAndExits () {
		PlayStage1();
		Assert.Contains("PAUSE", Step("press Pause"));
		Assert.DoesNotContain("PAUSE", Step("click Continue"));
		Step("touch teki");
		Step("press Pause");
		Step("click Replay");
		Assert.Contains("残機: 5", Step("wait 1"));
		Step("press Pause");
		Step("click Exit");
		Assert.Contains("[Play]", Step("wait 1"));
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Before any marker is touched, the Cube under marker 1 is off and marker 0's is on. Touching
	/// 1 first is ignored. Touching 0 removes it, plays SE1 and turns 1's Cube on.
	/// </summary>
	[Fact]
	public void PickUpsHitsAndMarkersInTurn () {
		PlayStage1();
		var screen = Step("touch coin1");
		Assert.Contains("コイン: 1", screen);
		Assert.Contains("played: coinSE", screen);
		Assert.Null(GameObject.Find("coin1"));
		Assert.Contains("残機: 4", screen = Step("touch teki"));
		Assert.Contains("played: Player", screen);
		Assert.Contains("残機: 3", Step("touch car"));
		var cube1 = GameObject.Find("mejirushi1").transform.FindChild("Cube").gameObject;
		Assert.False(cube1.activeSelf);
		Assert.True(GameObject.Find("mejirushi0").transform.FindChild("Cube").gameObject.activeSelf);
		Assert.DoesNotContain("played", Step("touch mejirushi1"));
		Assert.NotNull(GameObject.Find("mejirushi1"));
		Assert.Contains("played: SE1", Step("touch mejirushi0"));
		Assert.Null(GameObject.Find("mejirushi0"));
		Assert.True(cube1.activeSelf);
	}

	/// <summary>
	/// One coin then both markers saves (2, 1). The fanfare shows on the frame after the clear and
	/// not again. After clearing stage 3, Next is disabled and the save stays (3, 1).
	/// </summary>
	[Fact]
	public void StageClearSavesTheNextStageUpToTheLast () {
		PlayStage1();
		Step("touch coin1");
		var screen = Clear();
		Assert.Contains("STAGE CLEAR\n[Replay]\n[Exit]\n[Next]\n", screen);
		Assert.Equal((2, 1), Saved());
		Assert.Contains("played: fanfare", Step("wait 1"));
		Assert.DoesNotContain("fanfare", Step("wait 1"));
		Assert.Contains("Now loading...", Step("click Next"));
		Assert.Contains("ステージ: 2", Step("wait 1"));
		Clear();
		Step("click Next");
		Step("wait 1");
		Assert.Contains("[Next] (disabled)", Clear());
		Assert.Equal((3, 1), Saved());
	}

	/// <summary>
	/// Starting from 5 lives, six hits give GAME OVER, after which throttle no longer moves the
	/// car.
	/// </summary>
	[Fact]
	public void SixHitsEndTheGame () {
		PlayStage1();
		for (int i = 0; i < 6; i++) Step("touch teki");
		Assert.Contains("GAME OVER\n[Replay]\n[Exit]", Step("axis Vertical 1"));
		Assert.Equal(0, GameObject.Find("Player").transform.position.Z);
	}

	/// <summary>
	/// The coin turns 5 degrees about X per frame. 75 frames at deltaTime 0.02 advance Time.time by
	/// 1.5 s, after which the dig speed lies in 0.4 to 1.1, and it has changed again 75 frames
	/// later.
	/// </summary>
	[Fact]
	public void HornCoinsAndWorkerAnimate () {
		PlayStage1();
		Assert.Contains("played: Player", Step("press Klaxon"));
		var coin = GameObject.Find("coin1").transform;
		var turned = coin.eulerAngles.X;
		Step("wait 1");
		Assert.Equal(turned + 5, coin.eulerAngles.X);
		var dig = GameObject.Find("worker").GetComponent<Animation>()["dig"];
		Step("wait 75");
		var speed = dig.speed;
		Assert.InRange(speed, 0.4f, 1.1f);
		Step("wait 75");
		Assert.NotEqual(speed, dig.speed);
	}
}
