// Does the engine's part.
using UnityEngine;

public static class Program {
	public static void Build (int level) {
		var imu = new imuScripti();
		var collection = new collectionScripti { poju = new Transform("poju", new Animator()), death = new Transform("death") };
		// Taking death out of the scene right away makes Find("death") give null until a copy with
		// that tag is instantiated.
		Transform.scene.Remove(collection.death);
		var hero = new Transform("Player", imu, collection, new Animator(), new Rigidbody2D(), new Renderer());
		imu.player = imu.playerDraggingPoint = hero;
		new Transform("hand") { parent = hero };
		new Transform("goal", new Rigidbody2D());
		new Transform("enemy");
		new Transform("MainCamera", new Camera(), new oikeestiSmoothfollow { target = hero, depth = -10 }).SendMessage("LateUpdate");
		Console.WriteLine("level " + level);
	}
	/// <summary>
	/// Gives the first object with the tag in scene order, or null if none has it.
	/// </summary>
	public static Transform Find (string tag) => Transform.scene.Find(t => t.tag == tag);
	public static void Frame () {
		// Every object runs one phase before any object runs the next, in FixedUpdate, Update,
		// LateUpdate order.
		foreach (var name in new[] { "FixedUpdate", "Update", "LateUpdate" })
			foreach (var t in Transform.scene) t.SendMessage(name);
	}
	/// <summary>
	/// Fakes a trigger contact: the Player's components receive a collider whose transform is the
	/// first object with the tag.
	/// </summary>
	public static void Touch (string tag) => Find("Player").SendMessage("OnTriggerEnter2D", new Collider2D { transform = Find(tag) });
	static void Main () {
		Application.build = Build;
		Application.LoadLevel(0);
		Input.mousePosition = new(0, 5, 0);
		Frame();
		Console.WriteLine("pull " + Find("Player").rigidbody2D.force);
		Touch("poju");
		Touch("goal");
		while (Application.loadedLevel < 1) Thread.Sleep(10);
	}
}
