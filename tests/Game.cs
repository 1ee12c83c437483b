using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the scenes that example/ registers as the player does, with the ranking stand-in started
// on 127.0.0.1 and php's requests pointed at it through http_proxy.
public static class Game
{
	public static readonly List<string> log = new List<string>();
	static readonly string server;

	static Game()
	{
		TcpListener listener = RankingServer.Start(0);
		server = "http://127.0.0.1:" + ((IPEndPoint) listener.LocalEndpoint).Port;
		Environment.SetEnvironmentVariable("http_proxy", server);
		Scenes.Register();
		Engine.Log = log.Add;
	}

	// The title resets the shared state as the game does; a later scene is then loaded directly.
	public static void Play(string scene)
	{
		message_scene.mes = new UnityScript.Lang.Array();
		@global.talking = 0;
		guimenu.guiflg = 0;
		Input.Hold("Horizontal", 0);
		Input.Hold("Vertical", 0);
		log.Clear();
		// The shakes and the bosses' paths draw random numbers: one seed keeps the runs alike.
		UnityEngine.Random.seed = 7;
		Engine.Begin("title");
		Engine.Step();
		if (scene == "title")
			return;
		Application.LoadLevel(scene);
		Engine.Step();
		Engine.Step();
	}

	// Advances the dialogue to its end, then runs the night for 2.5 s.
	public static void Talk()
	{
		for (int i = 0; i < 20 && @global.talking == 1; i++)
			Press("Fire1");
		Engine.Run(2.5f);
	}

	// Stops the spawners through the stage's own enemy_zero and clears the field.
	public static void Calm()
	{
		Find("main").GetComponent<stage>().enemy_zero();
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enemy"))
			UnityEngine.Object.Destroy(enemy);
		Engine.Step();
	}

	public static void Press(string button)
	{
		Input.Press(button);
		Engine.Step();
	}

	public static void Click(string text)
	{
		GUI.Click(text);
		Engine.Step();
		Engine.Step();
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static GameObject[] Named(string name)
	{
		return Engine.Objects.Where(o => o.name == name).ToArray();
	}

	public static bool Drawn(string kind, string text)
	{
		return GUI.Widgets.Any(w => w.kind == kind && w.text == text);
	}

	// A copy of a prefab that a spawner holds (1 yokai, 2 item bearer, 3 path walker), standing
	// still unless a pattern is given.
	public static GameObject Enemy(int number, Vector3 at, int pattern = 99)
	{
		enemy_generater g = Get<enemy_generater>("enemypoint1");
		GameObject prefab = number == 1 ? g.enemy1_prefab : number == 2 ? g.enemy2_prefab : g.enemy3_prefab;
		GameObject enemy = (GameObject) UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
		enemy.GetComponent<move_pattern>().pattern = pattern;
		return enemy;
	}

	public static GameObject Copy(GameObject prefab, Vector3 at)
	{
		return (GameObject) UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
	}

	public static string Ranking()
	{
		return new HttpClient().GetStringAsync(server + "/ranking.php").Result;
	}

	public static void Post(int score, string name)
	{
		new HttpClient().PostAsync(server + "/ranking.php", new FormUrlEncodedContent(new Dictionary<string, string> { { "name", name }, { "score", score.ToString() } })).Wait();
	}

	public static void Near(float expected, float actual, float within = 0.05f)
	{
		Assert.True(Math.Abs(expected - actual) <= within, "expected " + expected + ", got " + actual);
	}
}
