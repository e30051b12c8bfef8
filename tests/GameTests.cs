/*
 * Checks gameplay end to end. The constructor reloads level 0 through Program.Build and caches the
 * Player. Each test then sets Input, runs frames or sends messages, and checks forces, parenting,
 * the camera and the level loaded after a delay. The constructor does not reset Input, so each
 * test sets the values it relies on.
 */
using System.Numerics;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests {
	Transform hero;

	public GameTests () {
		Application.build = Build;
		Application.LoadLevel(0);
		hero = Find("Player");
	}

	void WaitForLevel (int seconds) {
		var start = DateTime.Now;
		// LoadLevel clears the scene, so the cached hero disappearing marks a reload. Polling
		// gives up after 5 s.
		SpinWait.SpinUntil(() => !Transform.scene.Contains(hero), 5000);
		// The lock waits until Build finishes. WaitForLevel(3) accepts 2.9 to 4 seconds.
		lock (Transform.scene) Assert.InRange((DateTime.Now - start).TotalSeconds, seconds - .1, seconds + 1);
	}
	[Fact]
	public void PullJumpOnceAndFollow () {
		Input.mouseButton = false;
		Input.mousePosition = new(0, -5, 0);
		Frame();
		Assert.Equal(new Vector3(0, -3, 0), hero.rigidbody2D.force);
		Input.mouseButton = true;
		Frame();
		Frame();
		hero.SendMessage("OnCollisionEnter2D");
		Frame();
		// AddForce adds up, so this total still includes the (0, -3, 0) from the first frame.
		Assert.Equal(new Vector3(0, 188, 0), hero.rigidbody2D.force);
		hero.position = new(4, 2, 0);
		Frame();
		Assert.Equal(new Vector3(4, 2, -10), Find("MainCamera").position);
	}
	[Fact]
	public void CarryItemToGoal () {
		var item = Find("poju");
		var goal = Find("goal");
		Touch("goal");
		Assert.Equal(Vector3.Zero, goal.rigidbody2D.velocity);
		hero.eulerAngles = new(0, 0, 30);
		Touch("poju");
		Assert.Equal(hero.GetChild(0), item.parent);
		Assert.Equal(new Vector3(0, 0, 120), item.eulerAngles);
		Touch("goal");
		Assert.Equal(goal, item.parent);
		Assert.Equal(new Vector3(7, 0, 0), goal.rigidbody2D.velocity);
		WaitForLevel(3);
		Assert.Equal(1, Application.loadedLevel);
	}
	[Fact]
	public void EnemyKillsAndLevelRestarts () {
		Input.mouseButton = true;
		Touch("enemy");
		Frame();
		Assert.Equal(Vector3.Zero, hero.rigidbody2D.force);
		Assert.False(hero.renderer.enabled);
		Assert.NotNull(Find("death"));
		WaitForLevel(2);
		Assert.Equal(0, Application.loadedLevel);
	}
}
