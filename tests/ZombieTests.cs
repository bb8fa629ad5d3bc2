/*
 * Tests the zombie script's chase, wander and kill against the player at set distances. StepLength
 * measures how far the zombie moves in one frame of 0.02 s. The constructor places loadingcena at
 * y 1000 so a kill shows up as y 0.
 */
using UnityEngine;
using Xunit;

public class ZombieTests : Scene {
	readonly zombie zombie;
	readonly GameObject loading;

	public ZombieTests() {
		loading = new GameObject("loadingcena");
		loading.transform.localPosition = new Vector3(0, 1000, 0);
		zombie = Add<zombie>("zombie");
		zombie.ObjAnima = new GameObject("modelo");
		zombie.ObjAnima.AddComponent<Animation>();
	}

	float StepLength() {
		Vector3 before = zombie.transform.position;
		Engine.Step();
		return (zombie.transform.position - before).magnitude;
	}

	/// <summary>
	/// From 5 units away, after one second the zombie faces the player to within 0.1 and moves 0.02
	/// a frame, i.e. 1 unit per second. Within five more seconds it has shown the loading screen
	/// and loaded Estudio1.
	/// </summary>
	[Fact]
	public void ZombieChasesThePlayerAndKills() {
		player.transform.position = new Vector3(3, 0, 4);
		zombie.dmorte = 1;
		Engine.Step();
		Run(1);
		Vector3 toPlayer = player.transform.position - zombie.transform.position;
		Assert.True((zombie.transform.forward - toPlayer * (1 / toPlayer.magnitude)).magnitude < 0.1f);
		Assert.Equal(0.02f, StepLength(), 4);
		Run(5);
		Assert.Equal(0, loading.transform.localPosition.y);
		Assert.Equal("Estudio1", Application.loadedLevelName);
	}

	/// <summary>
	/// At 9 units it still moves at chase pace, 0.02 a frame. At 40 it drops to 0.01 (0.5 units per
	/// second) and changes heading within 5 s.
	/// </summary>
	[Fact]
	public void ZombieWandersAndGivesUpFarAway() {
		player.transform.position = new Vector3(0, 0, 9);
		Engine.Step();
		Assert.Equal(0.02f, StepLength(), 4);
		player.transform.position = new Vector3(0, 0, 40);
		Engine.Step();
		Assert.Equal(0.01f, StepLength(), 4);
		Vector3 heading = zombie.transform.forward;
		Run(5);
		Assert.NotEqual(heading, zombie.transform.forward);
		Assert.Equal(0.01f, StepLength(), 4);
	}
}
