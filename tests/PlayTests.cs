/*
 * Each test rebuilds the level in a cleared scene with the clock at half a second, then drives the
 * stub engine by hand with Engine.Frame and checks the scene afterwards. Input, Application.quit
 * and Engine.levels are static and are not reset here, so values set by one test carry into later
 * ones.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PlayTests
{
	GameObject player;

	public PlayTests ()
	{
		Engine.scene.Clear ();
		Play.Level ();
		Time.time = 0.5f;
		player = GameObject.Find ("Player");
	}

	/// <summary>
	/// Clones a spawner prefab directly, 0 for Pickup and 1 for Killer in the order Play.Level
	/// lists them, bypassing the spawner's timing.
	/// </summary>
	GameObject Spawn (int index, Vector3 position)
	{
		return MonoBehaviour.Instantiate (GameObject.Find ("Spawner").GetComponent<SpawnController> ().spawns [index], position, Quaternion.Identity);
	}

	[Fact]
	public void MouseTurnsPlayerAndTiltsCameraUp ()
	{
		Input.axes ["Mouse X"] = Input.axes ["Mouse Y"] = 1;
		Engine.Frame ();
		Assert.True (player.transform.forward.X > 0.03f && GameObject.Find ("Camera").transform.forward.Y > 0.03f);
	}

	[Fact]
	public void EscapeQuits ()
	{
		Input.key = KeyCode.Escape;
		Engine.Frame ();
		Assert.True (Application.quit);
	}

	[Fact]
	public void PlanetPullsPlayerWithThrustAndSpeedLimitAndPullsPickups ()
	{
		Rigidbody body = player.GetComponent<Rigidbody> (), pickup = Spawn (0, Vector3.UnitZ * 80).GetComponent<Rigidbody> ();
		Engine.Frame ();
		Vector3 thrown = pickup.velocity;
		Engine.Frame ();
		Assert.Equal (-1.5f, body.velocity.Z / body.velocity.Y, 2);
		Assert.True (Vector3.Distance (new Vector3 (0, 0, -0.4f), pickup.velocity - thrown) < 1e-3f);
		body.velocity = new Vector3 (150, 0, 0);
		Engine.Frame ();
		Assert.Equal (20, body.velocity.Length (), 3);
	}

	[Fact]
	public void ItemsSpawnInFirstHalfSecondAndGoAfterTheirLifetime ()
	{
		Engine.Frame ();
		Time.time = 0;
		Engine.Frame ();
		Assert.Equal (5, Engine.scene.Count);
		GameObject pickup = Spawn (0, Vector3.One * 80), killer = Spawn (1, Vector3.One * 80);
		Engine.Frame ();
		Time.time = 65;
		Engine.Frame ();
		Assert.True (!Engine.scene.Contains (pickup) && Engine.scene.Contains (killer));
		Time.time = 125;
		Engine.Frame ();
		Assert.DoesNotContain (killer, Engine.scene);
	}

	[Fact]
	public void PickupIsCollectedAndKillerRestartsTheLevelWritingTheScore ()
	{
		StringWriter output = new ();
		// The stub's Debug.Log writes to Console, so this captures the score logged on restart.
		Console.SetOut (output);
		// Frame calls levels[load] after LoadLevel, so the builder must be registered before the
		// killer triggers a reload.
		Engine.levels.Add (Play.Level);
		Spawn (0, player.transform.position);
		Engine.Frame ();
		Spawn (1, player.transform.position);
		Engine.Frame ();
		Assert.Equal ("1", output.ToString ().Trim ());
		// A reload empties the whole scene, so Find now returns the rebuilt player.
		Assert.NotSame (player, GameObject.Find ("Player"));
	}
}
