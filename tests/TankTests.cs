using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Joins the scripts as the example does, on the engine's stand-in: Start and FixedUpdate are sent with
// SendMessage and Time steps at 0.02 s. The engine's state is static, so each test sets it anew.
public class TankTests {
	
	static readonly Vector3 spawnPosition = new Vector3(5f, 0f, -5f);
	/// <summary>
	/// LookRotation of (1, 0, 1) gives a yaw of 45 degrees, a heading between +x and +z.
	/// </summary>
	static readonly Quaternion spawnRotation = Quaternion.LookRotation(new Vector3(1f, 0f, 1f));
	/// <summary>
	/// Poses are compared as strings with two decimals, so float drift below that still matches.
	/// </summary>
	static readonly string spawnPose = spawnPosition + " " + spawnRotation;
	
	readonly StringWriter output = new StringWriter();
	readonly GameObject game = new GameObject("Game");
	readonly GameObject player = new GameObject("Player");
	
	public TankTests() {
		Console.SetOut(output);
		player.transform.position = new Vector3(-995f, 0f, -5f);	// 135 degrees off the tank's heading
		Game.gameStarted = false;
		PlayerPrefs.SetInt("sceneMode", 0);
		Time.deltaTime = 0.02f;
		Time.time = 0f;
		game.AddComponent<Game>();
	}
	
	/// <summary>
	/// Start reaches only the tank here, so the game counts as not started until a test sends Start
	/// to the game object.
	/// </summary>
	tankAI2 MakeTank(bool withRigidbody) {
		GameObject tankObject = new GameObject("Tank");
		tankObject.transform.position = spawnPosition;
		tankObject.transform.rotation = spawnRotation;
		if (withRigidbody)
			tankObject.AddComponent<Rigidbody>();
		tankAI2 tank = tankObject.AddComponent<tankAI2>();
		tank.player = player;
		tank.spawnPoint = tankObject.transform;
		tank.bulletObject = new GameObject("Bullet");
		tank.fireEffect = new GameObject("FireEffect");
		tankObject.SendMessage("Start");
		return tank;
	}
	
	/// <summary>
	/// The clock advances before each FixedUpdate, so the first step runs at t=0.02, which the shot
	/// lines expect.
	/// </summary>
	static void Step(tankAI2 tank, int count) {
		for (int i = 0; i < count; i++) {
			Time.time += Time.deltaTime;
			tank.gameObject.SendMessage("FixedUpdate");
		}
	}
	
	/// <summary>
	/// This takes a step itself, so two calls in a row compare consecutive steps.
	/// </summary>
	static float StepLength(tankAI2 tank) {
		Vector3 before = tank.transform.position;
		Step(tank, 1);
		return Vector3.Distance(before, tank.transform.position);
	}
	
	static string Pose(tankAI2 tank) {
		return tank.transform.position + " " + tank.transform.rotation;
	}
	
	string[] Lines() {
		// Empty entries are dropped so a trailing newline is not counted as a line.
		return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}
	
	[Fact]
	public void OnlySceneModeZeroKeepsTheTankActiveAndEitherWayRecordsTheSpawnPose() {
		Assert.True(MakeTank(true).gameObject.activeSelf);
		// Mode 1 is set after the first tank's Start, so only the second tank sees it.
		PlayerPrefs.SetInt("sceneMode", 1);
		tankAI2 tank = MakeTank(true);
		game.SendMessage("Start");
		Step(tank, 1000);
		Assert.False(tank.gameObject.activeSelf);
		// The inactive tank has not moved after 1000 steps, because SendMessage skips inactive
		// objects.
		Assert.Equal(spawnPose, Pose(tank));
		Assert.Empty(Lines());
		// Moving the tank first shows that Restart puts back the pose recorded at Start.
		tank.transform.position = Vector3.zero;
		tank.Restart();
		Assert.Equal(spawnPose, Pose(tank));
	}
	
	[Fact]
	public void TankTurnsAtTurnSpeedAndDrivesCloserFasterUpToMaxSpeedOnceTheGameHasStarted() {
		tankAI2 tank = MakeTank(true);
		Step(tank, 10);
		Assert.Equal(spawnPose, Pose(tank));
		game.SendMessage("Start");
		Vector3 forward = tank.transform.forward;
		Step(tank, 1);
		// About 1.8 degrees per 0.02 s step is about 90 degrees a second, so turning through 135
		// degrees needs about 75 steps, well within the 100 that follow.
		Assert.InRange(Vector3.Angle(forward, tank.transform.forward), 1.75f, 1.85f);
		Step(tank, 100);
		Assert.InRange(Vector3.Angle(tank.transform.forward, player.transform.position - tank.transform.position), 0f, 0.1f);
		float distance = Vector3.Distance(player.transform.position, tank.transform.position);
		float stepLength = StepLength(tank);
		// Speed is still building up, so the next step is longer.
		Assert.True(StepLength(tank) > stepLength);
		Assert.True(Vector3.Distance(player.transform.position, tank.transform.position) < distance);
		Step(tank, 700);
		Assert.InRange(StepLength(tank), 1.39f, 1.41f);	// maxSpeed, 70 units a second
		Step(tank, 1000);	// within 300 units it slows down to 0
		// With the player moved out past the starting distance, one more step still covers no
		// distance.
		player.transform.position = new Vector3(-5000f, 0f, -5f);
		Assert.Equal(0f, StepLength(tank));
	}
	
	[Fact]
	public void TankWithinRangeStandsAndFiresAtItsSpawnPointOncePerFireDelay() {
		// The player is 100 units along +x from the spawn.
		player.transform.position = new Vector3(105f, 0f, -5f);
		tankAI2 tank = MakeTank(true);
		game.SendMessage("Start");
		Step(tank, 1);
		// Both shots spawn at the spawn point, which is the tank's own transform, at the first
		// step's time.
		string shot = "(Clone) at " + tank.spawnPoint.position + " rotation " + tank.spawnPoint.rotation + " t=0.02";
		Assert.Equal(new[] { "Instantiated FireEffect" + shot, "Instantiated Bullet" + shot }, Lines());
		// No shot comes by t=2.02 but one comes by t=2.08, so the delay after the first shot at
		// t=0.02 lies between 2.02 and 2.06 s.
		Step(tank, 100);
		Assert.Equal(2, Lines().Length);
		Step(tank, 3);
		Assert.Equal(4, Lines().Length);
		// The tank did not drive while the player was in range.
		Assert.Equal(spawnPosition.ToString(), tank.transform.position.ToString());
	}
	
	[Fact]
	public void RestartRestoresTheSpawnPoseAndStopsTheRigidbody() {
		tankAI2 tank = MakeTank(true);
		// The tank without a Rigidbody checks that Restart also works when there is none.
		tankAI2 tankWithoutRigidbody = MakeTank(false);
		game.SendMessage("Start");
		tank.rigidbody.velocity = new Vector3(1f, 2f, 3f);
		tank.rigidbody.angularVelocity = new Vector3(4f, 5f, 6f);
		foreach (tankAI2 restarted in new[] { tank, tankWithoutRigidbody }) {
			Step(restarted, 100);
			Assert.NotEqual(spawnPose, Pose(restarted));
			restarted.Restart();
			Assert.Equal(spawnPose, Pose(restarted));
		}
		// Restart cleared the velocities set above.
		Assert.Equal(Vector3.zero + " " + Vector3.zero, tank.rigidbody.velocity + " " + tank.rigidbody.angularVelocity);
	}
	
	[Fact]
	public void TestButtonLogsTheRunningCount() {
		GameObject button = new GameObject("TestButton");
		button.AddComponent<testtes>();
		button.SendMessage("BlaTest");
		button.SendMessage("BlaTest");
		Assert.Equal(new[] { "1", "2" }, Lines());
	}
}
