// The host's part of the scenes: the objects that the scripts look up by name and tag, the
// components that they reach, the prefabs that their fields hold, and plain values.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Scenes are numbered in the order added, so loading by index sees title as 0, stage1 to
		// stage7 as 1 to 7 and clear as 8.
		Engine.AddScene("title", Title);
		for (int n = 1; n <= 7; n++)
		{
			// Each lambda captures its own copy; capturing n itself would build stage 8 for every
			// stage scene, as n ends at 8.
			int stage = n;
			Engine.AddScene("stage" + n, () => Stage(stage));
		}
		Engine.AddScene("clear", Clear);
	}

	static GameObject Make(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Returns the collider so callers can change it further, as item1 does when it disables its
	/// own.
	/// </summary>
	static Collider Body(GameObject go, float radius, bool trigger = false)
	{
		Collider c = Add<Collider>(go);
		c.radius = radius;
		c.isTrigger = trigger;
		return c;
	}

	static GameObject Text(string name, string text, bool enabled)
	{
		GameObject go = Make(name, 0, 0, 0);
		GUIText t = Add<GUIText>(go);
		t.text = text;
		t.enabled = enabled;
		return go;
	}

	static GameObject Picture(string name)
	{
		GameObject go = Make(name, 0, 0, 0);
		GUITexture t = Add<GUITexture>(go);
		t.texture = (Texture) Resources.Load("dummy");
		t.enabled = false;
		return go;
	}

	/// <summary>
	/// The 100 by 10 pixel bar is a child two units above the owner, so it leaves the scene with
	/// the owner when the owner becomes a prefab or is removed.
	/// </summary>
	static void HpBar(GameObject owner, int half)
	{
		GameObject bar = Make("hpbar", 0, 2, 0, owner.transform);
		Add<GUITexture>(bar).pixelInset = new Rect(0, 0, 100, 10);
		hpbarkanri h = Add<hpbarkanri>(bar);
		h.harf = half;
		h.autoposition = 1;
	}

	static GameObject Prefab(GameObject go)
	{
		return Engine.Prefab(go);
	}

	/// <summary>
	/// The empty object is turned into a prefab at once, so it never takes part in a frame.
	/// </summary>
	static GameObject Effect(string name)
	{
		return Prefab(Make(name, 0, 0, 0));
	}

	static void Effects(GameObject main)
	{
		effect_pattern effects = Add<effect_pattern>(main);
		effects.damageeffect1_prefab = Effect("damageeffect1");
		effects.powerup_effect_prefab = Effect("powerup_effect");
	}

	/// <summary>
	/// The message pictures and texts start hidden and empty; the clear scene and every stage make
	/// the same four.
	/// </summary>
	static void Messages()
	{
		Picture("message_window");
		Picture("message_img");
		Text("message_name", "", false);
		Text("message_text", "", false);
	}

	static void Title()
	{
		GameObject main = Make("main", 0, 0, 0);
		Add<init_shokika>(main);
		gui_title title = Add<gui_title>(main);
		title.xposi = 280;
		title.yposi = 200;
		title.xsize = 470;
		title.ysize = 320;
		// The ranking script starts disabled, so Engine.Step neither starts it nor sends it
		// messages until something enables it.
		Add<gui_ranking>(main).enabled = false;
		Add<php>(main);
	}

	static void Clear()
	{
		GameObject main = Make("main", 0, 0, 0);
		Add<message_scene>(main);
		gui_inputscore2 input = Add<gui_inputscore2>(main);
		input.xposi = 300;
		input.yposi = 400;
		input.enabled = false;
		Add<php>(main);
		Effects(main);
		Messages();
		Path("Path1", new Vector3(0, 10, -20), new Vector3(10, 8, -10), new Vector3(0, 6, -8));
		GameObject camera = Make("Main Camera", 0, 10, -20);
		Add<Camera>(camera);
		Add<itweenmovescript_camera>(camera);
	}

	static void Path(string name, params Vector3[] nodes)
	{
		iTweenPath path = Add<iTweenPath>(Make(name, 0, 0, 0));
		path.pathName = name;
		path.nodes = new List<Vector3>(nodes);
	}

	static void Stage(int stage)
	{
		GameObject main = Make("main", 0, 0, 0);
		Add<stage>(main);
		Effects(main);
		Add<ac>(main);
		Add<php>(main);
		gui_inputscore input = Add<gui_inputscore>(main);
		input.xposi = 300;
		input.yposi = 400;
		input.enabled = false;
		hpbargui energy = Add<hpbargui>(main);
		energy.bgImage = (Texture2D) Resources.Load("dummy");
		energy.fgImage = (Texture2D) Resources.Load("dummy");
		energy.enabled = false;
		Add<message_scene>(main);
		Add<timer>(main).settime = 40;
		Add<@global>(main).nowstage = stage;
		Add<menu_showhide>(main);
		Add<score>(main);
		Add<soundtest>(main);

		GameObject kagerou = Make("kagerou", 0, 0, 0);
		// kagerou starts at 5 of 5 hp and is the target handed to every enemy's move_pattern and
		// each boss's shot_enemy.
		status life = Add<status>(kagerou);
		life.namae = "陽炎";
		life.hp = life.mhp = 5;
		Add<hit_kagerou>(kagerou).damage_effect = Effect("damage_effect");
		Add<motion_kagerou>(kagerou);
		Animation motions = Add<Animation>(kagerou);
		// Lengths are seconds of scaled time; only idle loops, so damage1 stops playing after 0.5
		// seconds while idle runs until another clip of its layer is played.
		motions.AddClip("idle", 2, true);
		motions.AddClip("damage1", 0.5f, false);
		motions.AddClip("damage2", 1, false);
		motions.AddClip("atk1", 1, false);
		Body(kagerou, 1);
		HpBar(kagerou, 0);

		GameObject combo_label = Text("combo", "0", true);
		GameObject usuba = Make("usuba", -5, 0, 4);
		// usuba, its weapon buki and buki's hit area hantei all carry the Player tag.
		usuba.tag = "Player";
		playermove move = Add<playermove>(usuba);
		move.movelimit_x = 9;
		move.movelimit_y = 0.5f;
		move.movelimit_z = 9;
		Add<CharacterController>(usuba);
		Animation attacks = Add<Animation>(usuba);
		attacks.AddClip("atk3", 4, false);
		attacks.AddClip("walk", 1, true);
		attacks.AddClip("idle", 1, true);
		Add<AudioSource>(usuba);
		shot shots = Add<shot>(usuba);
		shots.shotpoint = Make("shotpoint", -5, 0.5f, 5, usuba.transform);
		shots.shot1_prefab = Shot("shot1", "playershot", true);
		shots.shot2_prefab = Shot("shot2", "playershot", true);
		// Added to the shot prefab objects themselves, which are already out of the scene.
		shots.shot1_prefab.AddComponent<shot_hithantei>();
		shots.shot2_prefab.AddComponent<shot_hithantei>();
		Add<hit_usuba>(usuba);
		Add<player_powerup>(usuba);
		Make("Bone_001_L_006", -4.7f, 1, 4.5f, usuba.transform);
		// buki and hantei sit at the same spot: buki has a solid collider of radius 2.5, hantei a
		// trigger of 1.5 inside it.
		GameObject buki = Make("buki", -5, 0.5f, 5.5f, usuba.transform);
		buki.tag = "Player";
		Body(buki, 2.5f);
		Add<hit_buki>(buki);
		Add<combo>(buki).clabel = combo_label;
		Add<AudioSource>(buki);
		GameObject hantei = Make("hantei", -5, 0.5f, 5.5f, buki.transform);
		hantei.tag = "Player";
		Body(hantei, 1.5f, true);
		Add<hit_hantei>(hantei).effect1prefab = Effect("hit_effect");
		GameObject damage_text = Make("text_damage_prefab", 0, 0, 0);
		Add<TextMesh>(damage_text);
		// Registered by name, so Resources.Load("text_damage_prefab") returns this object from the
		// prefab table before any file is looked for.
		Engine.AddPrefab("text_damage_prefab", damage_text);

		GameObject scoreitem = Prefab(Make("scoreitem1", 0, 0, 0));
		scoreitem.tag = "scoreitem";
		Body(scoreitem, 0.3f, true);
		GameObject item = Prefab(Make("item1", 0, 0, 0));
		item.tag = "item";
		Body(item, 0.5f).enabled = false;
		// enemy1 gives 100 points and drops scoreitem1; enemy2 gives none, drops item1 and moves
		// with pattern 7; enemy3 gives 200, drops scoreitem1 and moves with pattern 14 plus its
		// itween script.
		GameObject yokai = Enemy("enemy1", kagerou, 1, 100, scoreitem);
		GameObject soul = Enemy("enemy2", kagerou, 1, 0, null);
		soul.GetComponent<status>().drop_item1 = item;
		soul.GetComponent<move_pattern>().pattern = 7;
		GameObject walker = Enemy("enemy3", kagerou, 1, 200, scoreitem);
		walker.GetComponent<move_pattern>().pattern = 14;
		Add<itweenmovescript>(walker);

		GameObject points = Make("enemypoint", 0, 0, 0);
		// Enemies per spawn point, left to right: stage 1 gives 1 at each, stage 2 raises the
		// middle point to 2, and stage 3 and later give 1, 2, 3, 2, 1.
		int[] numbers = stage == 1 ? new int[] { 1, 1, 1, 1, 1 } : stage == 2 ? new int[] { 1, 1, 2, 1, 1 } : new int[] { 1, 2, 3, 2, 1 };
		// x and z of the five points, an arc whose middle point enemypoint3 lies farthest out at
		// (0, 0, 17).
		float[,] places = { { -4, 15 }, { -2, 16 }, { 0, 17 }, { 2, 16 }, { 4, 15 } };
		for (int i = 0; i < 5; i++)
		{
			// Each point is a child of enemypoint and holds all three enemy prefabs; only number
			// changes with the stage.
			enemy_generater g = Add<enemy_generater>(Make("enemypoint" + (i + 1), places[i, 0], 0, places[i, 1], points.transform));
			g.enemy1_prefab = yokai;
			g.enemy2_prefab = soul;
			g.enemy3_prefab = walker;
			g.number = numbers[i];
			g.hassei_speed = 6;
			g.maxnum = 5;
			g.movespeed = 2;
			g.delay = 2;
		}

		GameObject circle = Make("mahoujin", 0, 0.1f, 0);
		Add<mahoujin>(circle);
		Add<haloscale>(circle);
		Text("textmahoujin", "結界", false);
		Text("message_start", "", false);
		Text("message_clear", "結界完成", false);
		Text("message_clear2", "夜明け", false);
		Text("message_gameover", "ゲームオーバー", false);
		Text("score", "0", true);
		Messages();
		Make("scoreitem", 0, 0, 0);
		Make("damageposition", 0, 2, 0);
		Add<AudioSource>(Make("audiobomb", 0, 0, 0));
		Add<m>(Make("clear_effect", 0, 0, 0)).effect1_prefab = Effect("clear_effect");
		// i * 0.5236 steps about 30 degrees, so point1 to point12 go once round a circle of radius
		// 6: point3 lands near (0, 0, 6) and point12 near (6, 0, 0).
		for (int i = 1; i <= 12; i++)
			Make("point" + i, 6 * Mathf.Cos(i * 0.5236f), 0, 6 * Mathf.Sin(i * 0.5236f));
		Add<Renderer>(Make("yajirusi", 0, 0, 3)).enabled = false;
		GameObject camera = Make("Main Camera", 0, 20, -15);
		// The look direction is the origin minus the camera's position (0, 20, -15), so the camera
		// faces the centre of the field.
		camera.transform.rotation = Quaternion.LookRotation(new Vector3(0, -20, 15));
		Add<Camera>(camera);

		if (stage >= 3)
		{
			Path("Path1", new Vector3(-12, 1, 12), new Vector3(0, 1, 7), new Vector3(12, 1, 12));
			Path("Path2", new Vector3(12, 1, 14), new Vector3(0, 1, 8), new Vector3(-12, 1, 14));
			Path("Path3", new Vector3(-12, 1, 8), new Vector3(0, 1, 16), new Vector3(12, 1, 8));
			Path("Path4", new Vector3(0, 1, 14), new Vector3(-8, 1, 8), new Vector3(8, 1, 8));
		}
		// Built in every stage but handed only to the bosses of stages 4 and 5; a solid collider
		// with 1 hp.
		GameObject enemyshot = Shot("shot_enemy", "enemy", false);
		Add<status>(enemyshot).hp = 1;
		Add<hit_enemy>(enemyshot);
		// Stage 4 gets the akuma boss and stage 5 the tensi boss with its three paths; no other
		// stage gets a boss.
		if (stage == 4)
			Add<itweenmove_akuma>(Boss("akuma", kagerou, enemyshot));
		if (stage == 5)
		{
			Path("Path10", new Vector3(-10, 2, 14), new Vector3(0, 2, 10), new Vector3(10, 2, 14));
			Path("Path11", new Vector3(10, 2, 10), new Vector3(0, 2, 16), new Vector3(-10, 2, 10));
			Path("Path12", new Vector3(0, 2, 18), new Vector3(0, 2, 8), new Vector3(0, 2, 18));
			Add<itweenpathscripttensi>(Boss("tensi", kagerou, enemyshot));
		}
	}

	static GameObject Shot(string name, string tag, bool trigger)
	{
		GameObject shot = Prefab(Make(name, 0, 0, 0));
		shot.tag = tag;
		Body(shot, 0.3f, trigger);
		return shot;
	}

	static GameObject Enemy(string name, GameObject kagerou, int hp, int score, GameObject scoreitem)
	{
		GameObject enemy = Make(name, 0, 0, 0);
		enemy.tag = "enemy";
		move_pattern move = Add<move_pattern>(enemy);
		// Every enemy starts with pattern 3 and distance 0 toward kagerou; callers change the
		// pattern on the returned prefab.
		move.pattern = 3;
		move.distance = 0;
		move.target = kagerou;
		status s = Add<status>(enemy);
		s.hp = s.mhp = hp;
		s.score = score;
		s.drop_score_item = scoreitem;
		Add<hit_enemy>(enemy);
		Body(enemy, 0.5f);
		Add<Renderer>(enemy);
		HpBar(enemy, 1);
		return Prefab(enemy);
	}

	static GameObject Boss(string name, GameObject kagerou, GameObject enemyshot)
	{
		GameObject boss = Make(name, 0, 2, 12);
		boss.tag = "enemyboss";
		boss.transform.rotation = Quaternion.LookRotation(new Vector3(0, -2, -12));
		status s = Add<status>(boss);
		s.hp = s.mhp = 20;
		s.score = 1000;
		Add<hit_enemy>(boss);
		shot_enemy shots = Add<shot_enemy>(boss);
		shots.shotpoint = Make("shotpoint", 0, 2, 11, boss.transform);
		// The shot point, one unit nearer the origin than the boss, takes the boss's facing; both
		// shot slots hold the same enemy shot.
		shots.shotpoint.transform.rotation = boss.transform.rotation;
		shots.shot1_prefab = enemyshot;
		shots.shot2_prefab = enemyshot;
		shots.target = kagerou;
		Body(boss, 1.5f);
		Add<Renderer>(boss);
		HpBar(boss, 1);
		return boss;
	}
}
