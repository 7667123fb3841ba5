// Plays the Unity engine's part for one scene. Arguments: [sceneMode (0)] [player x (200)] [player z (600)].
using System;
using System.Globalization;
using UnityEngine;

// A missing argument falls back to its default, but one that does not parse throws. The
// coordinates are read with the invariant culture, so a decimal point works under any locale.
int sceneMode = args.Length > 0 ? int.Parse(args[0]) : 0;
float playerX = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 200f;
float playerZ = args.Length > 2 ? float.Parse(args[2], CultureInfo.InvariantCulture) : 600f;

GameObject game = new GameObject("Game");
game.AddComponent<Game>();
GameObject player = new GameObject("Player");
player.transform.position = new Vector3(playerX, 0f, playerZ);
GameObject tank = new GameObject("Tank");
tank.AddComponent<Rigidbody>();
tankAI2 tankAI = tank.AddComponent<tankAI2>();
tankAI.player = player;
tankAI.spawnPoint = tank.transform;
tankAI.bulletObject = new GameObject("Bullet");
tankAI.fireEffect = new GameObject("FireEffect");
GameObject button = new GameObject("TestButton");
button.AddComponent<testtes>();

// The mode is stored before Start is sent, so the tank's Start can see it. In the tests, mode 1
// leaves the tank inactive.
PlayerPrefs.SetInt("sceneMode", sceneMode);
foreach (GameObject sceneObject in new[] { game, player, tank, button })
	sceneObject.SendMessage("Start");
Console.WriteLine("tank active after Start: " + tank.activeSelf);

// Each step moves Time.time on by 0.02 s, so 1000 steps cover 20 seconds, with one report every 50
// steps, once per simulated second.
Time.deltaTime = 0.02f;
for (int step = 1; step <= 1000; step++) {
	Time.time = step * 0.02f;
	tank.SendMessage("FixedUpdate");
	if (step % 50 == 0)
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "t={0:F2} tank at {1}, {2:F2} from the player",
			Time.time, tank.transform.position, Vector3.Distance(tank.transform.position, player.transform.position)));
}

// Per the tests, Restart returns the tank to the pose it had when Start ran, which here is the
// origin with no rotation.
tankAI.Restart();
Console.WriteLine("after Restart: tank at " + tank.transform.position + " rotation " + tank.transform.rotation);
// Sent twice, the button logs its running count, 1 then 2, as the tests expect.
button.SendMessage("BlaTest");
button.SendMessage("BlaTest");
