/*
 * Drives the game scene by scene through the static Game helpers, one fact per job, and checks
 * what the player sees and the shared @global state. Each test starts with Play on a scene. Most
 * then call Talk to get past the opening dialogue, and Calm before placing enemies by hand with
 * Enemy. Time moves only through Engine.Step for one frame or Engine.Run for a span of seconds, so
 * every timed assertion counts from the last such call. The tests share @global fields,
 * Time.timeScale and the posted ranking, so each one sets the values it relies on.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

// One test a job of ../shared/jobs.md, numbered as there.
public class JobTests
{
	[Fact]
	public void Job01_TitleMenu()
	{
		// Score is set to 99 first, so the zero below shows that entering the title resets it.
		@global.score = 99;
		Play("title");
		Assert.Equal(0, @global.score);
		Assert.True(Drawn("Box", "体験版です"));
		Click("ランキングを見る");
		// Opening the ranking swaps the enabled menu components on main rather than loading
		// another scene.
		Assert.False(Get<gui_title>("main").enabled);
		Assert.True(Get<gui_ranking>("main").enabled);
		Play("title");
		Click("ゲームを始める");
		Assert.Equal("stage1", Application.loadedLevelName);
		Play("title");
		Click("ゲームを終了する");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Job02_RankingFetchAndView()
	{
		// Eleven scores from 900000 to 900010 are posted, one more than the ten rows shown, so the
		// view must cut the list at ten.
		for (int i = 0; i < 11; i++)
			Post(900000 + i, "seed" + i);
		Play("title");
		// One frame lets the title load the ranking into php before the rows are compared.
		Engine.Step();
		string[] rows = Ranking().Split('\n');
		for (int i = 0; i < 10; i++)
			Assert.Equal(rows[i], php.getscore[i] + "," + php.getname[i]);
		Click("ランキングを見る");
		Assert.True(Drawn("Label", "1位") && Drawn("Label", "10位"));
		Assert.True(Drawn("Label", (string) php.getname[0]) && Drawn("Label", (string) php.getscore[9]));
		Click("タイトルへ戻る");
		Assert.True(Get<gui_title>("main").enabled);
		Assert.False(Get<gui_ranking>("main").enabled);
	}

	[Fact]
	public void Job03_ScoreEntryAfterGameOver()
	{
		Play("stage1");
		Talk();
		// Ten seconds without help is taken to be enough for the unguarded kagerou to fall, which
		// sets gameover to 2.
		Engine.Run(10);
		Assert.Equal(2, @global.gameover);
		Assert.True(Get<GUIText>("message_gameover").enabled);
		Assert.False(Get<playermove>("usuba").enabled);
		Assert.True(Get<gui_inputscore>("main").enabled);
		// Seven more seconds, 17 in all, and the game-over text is hidden again while the score
		// form stays open.
		Engine.Run(7);
		Assert.False(Get<GUIText>("message_gameover").enabled);
		@global.score = 3000003;
		GUI.Type("薄葉");
		// One frame lets the typed name reach the form before the send button is pressed.
		Engine.Step();
		Click("スコア送信");
		Assert.True(Drawn("Label", "登録が完了しました"));
		Assert.Contains("3000003,薄葉\n", Ranking());
	}

	[Fact]
	public void Job04_EndingAndItsScoreEntry()
	{
		Play("clear");
		Assert.Equal("天照大神", Get<GUIText>("message_name").text);
		Assert.Equal(1, Time.timeScale);
		// Ten presses page the ending to its last line; the eleventh closes the window and only
		// then opens the second score form.
		for (int i = 0; i < 10; i++)
			Press("Fire1");
		Assert.Equal("...こうして今年も平和が守られたのであった", Get<GUIText>("message_text").text);
		Assert.False(Get<gui_inputscore2>("main").enabled);
		Press("Fire1");
		Assert.False(Get<GUITexture>("message_window").enabled);
		Assert.True(Get<gui_inputscore2>("main").enabled);
		@global.score = 4000004;
		GUI.Type("陽炎");
		Engine.Step();
		Click("スコア送信");
		Assert.Contains("4000004,陽炎\n", Ranking());
	}

	[Fact]
	public void Job05_NightDialogue()
	{
		Play("stage1");
		// The dialogue freezes the clock with timeScale 0, and talking is 1 until its last line.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, @global.talking);
		Assert.Equal("薄葉", Get<GUIText>("message_name").text);
		Assert.Equal("usubaface", Get<GUITexture>("message_img").texture.name);
		Press("Fire1");
		Assert.Equal("陽炎", Get<GUIText>("message_name").text);
		Assert.Equal("・・・うん", Get<GUIText>("message_text").text);
		Assert.Equal("kagerouface", Get<GUITexture>("message_img").texture.name);
		Assert.False(Get<hpbargui>("main").enabled);
		// One press above plus these nine makes ten, the stage1 dialogue's full length, after
		// which the clock runs and the HUD returns.
		for (int i = 0; i < 9; i++)
			Press("Fire1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, @global.talking);
		Assert.False(Get<GUITexture>("message_window").enabled);
		Assert.True(Get<hpbargui>("main").enabled);
		Assert.True(Get<GUIText>("textmahoujin").enabled);
		// The presses that paged the dialogue started no attack.
		GameObject usuba = Find("usuba");
		Assert.False(usuba.animation.IsPlaying("atk3"));
		Engine.Run(1);
		// One second of play leaves usuba at z 4, which shows the dialogue presses did not move or
		// attack.
		Assert.Equal(4, usuba.transform.position.z, 1);
	}

	[Fact]
	public void Job06_NightTitle()
	{
		string[] titles = { "一夜目", "二夜目", "三夜目", "四夜目", "五夜目", "六夜目", "最終夜" };
		// Every night from stage1 to stage7 shows its own title and arrow on load; only the stage7
		// load is still running when Talk is called.
		for (int n = 1; n <= 7; n++)
		{
			Play("stage" + n);
			Assert.Equal(titles[n - 1], Get<GUIText>("message_start").text);
			Assert.True(Get<GUIText>("message_start").enabled);
			Assert.True(Find("yajirusi").renderer.enabled);
		}
		Talk();
		// After 0.4 s the title is gone but the arrow remains; it is hidden only within the next 3
		// s.
		Engine.Run(0.4f);
		Assert.False(Get<GUIText>("message_start").enabled);
		Assert.True(Find("yajirusi").renderer.enabled);
		Engine.Run(3);
		Assert.False(Find("yajirusi").renderer.enabled);
	}

	[Fact]
	public void Job07_NightTimerAndClear()
	{
		Play("stage2");
		Talk();
		// Raising kagerou's hp keeps her from falling while the clock is run out.
		Get<status>("kagerou").hp = 100;
		float scale = Find("mahoujin").transform.localScale.x;
		Engine.Run(1);
		Assert.True(Find("mahoujin").transform.localScale.x > scale);
		// Leaving 0.05 s on the timer and running 0.1 s makes it expire inside a single call.
		Get<timer>("main").lasttime = 0.05f;
		Engine.Run(0.1f);
		Assert.Equal(1, @global.clear);
		Assert.True(Get<GUIText>("message_clear").enabled);
		Assert.True(Find("kagerou").animation.IsPlaying("atk1"));
		// On clear every spawner's count drops to 0 and no tagged enemy is left.
		Assert.All(GameObject.Find("enemypoint").GetComponentsInChildren(typeof(enemy_generater)), g => Assert.Equal(0, ((enemy_generater) g).nownum));
		Assert.Empty(GameObject.FindGameObjectsWithTag("enemy"));
		Engine.Run(1);
		Assert.Equal(12, Named("clear_effect(Clone)").Length);
		Assert.False(Get<GUIText>("message_clear2").enabled);
		Engine.Run(4);
		Assert.True(Get<GUIText>("message_clear2").enabled);
		// The times add up to 0.1 + 1 + 4 + 4.1 = 9.2 s from the expiry to stage3 being loaded.
		Engine.Run(4.1f);
		Assert.Equal("stage3", Application.loadedLevelName);
		Assert.Equal(0, @global.clear);
	}

	[Fact]
	public void Job08_OneSceneStageChange()
	{
		Play("stage1");
		Talk();
		// A capitalized Message_clear is created for the stage2 component to find, apart from the
		// lower-case message_clear of the scene.
		new GameObject("Message_clear").AddComponent<GUIText>().enabled = false;
		Find("main").AddComponent<stage2>();
		// One frame gives the added stage2 component a chance to run before the timer is cut.
		Engine.Step();
		Get<timer>("main").lasttime = 0.05f;
		Engine.Run(0.1f);
		Assert.True(Get<GUIText>("Message_clear").enabled);
		Assert.Contains("くりあああああ", log);
		Engine.Run(3);
		Assert.False(Get<GUIText>("Message_clear").enabled);
		// After the change the two spawners carry the stage2 values: enemypoint1 at speed 5 and
		// max 30, enemypoint2 at 10 and 10.
		Assert.Equal(5, Get<enemy_generater>("enemypoint1").hassei_speed);
		Assert.Equal(30, Get<enemy_generater>("enemypoint1").maxnum);
		Assert.Equal(10, Get<enemy_generater>("enemypoint2").hassei_speed);
		Assert.Equal(10, Get<enemy_generater>("enemypoint2").maxnum);
	}

	[Fact]
	public void Job09_EnemySpawning()
	{
		Play("stage1");
		// posiy is set before Talk so the first spawn uses it; the spawned height must lie between
		// 2.5 and 3.
		Get<enemy_generater>("enemypoint1").posiy = 3;
		Talk();
		Assert.Equal(5, Named("enemy1(Clone)").Length);
		GameObject first = Get<enemy_generater>("enemypoint1").ins;
		Assert.InRange(first.transform.position.y, 2.5f, 3);
		Assert.Equal(2, first.GetComponent<move_pattern>().speed);
		Assert.Equal(4, Get<enemy_generater>("enemypoint1").nownum);
		// Six seconds later the spawner counts 3, one fewer than the 4 it counted right after
		// Talk.
		Engine.Run(6);
		Assert.Equal(3, Get<enemy_generater>("enemypoint1").nownum);
	}

	[Fact]
	public void Job10_EnemyMovement()
	{
		Play("stage1");
		Talk();
		Calm();
		// The third argument of Enemy is the move pattern, as with pattern 10 below.
		GameObject chaser = Enemy(1, new Vector3(8, 0, 8), 3);
		GameObject jumper = Enemy(1, new Vector3(-8, 0, -8), 11);
		jumper.AddComponent<Rigidbody>();
		GameObject fader = Enemy(1, new Vector3(8, 0, -8), 12);
		GameObject watcher = Enemy(1, new Vector3(-8, 0, 8), 14);
		GameObject swayer = Enemy(1, new Vector3(8, 0, 0), 1);
		GameObject orbiter = Enemy(1, new Vector3(0, 0, -8), 2);
		GameObject backer = Enemy(1, new Vector3(-8, 0, 0), 10);
		backer.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
		Engine.Step();
		// The sway and the orbit stay around where they began, the orbit turning smoothly.
		for (int i = 0; i < 49; i++)
		{
			Vector3 orbit = orbiter.transform.position;
			Engine.Step();
			Assert.InRange(swayer.transform.position.x, 7.85f, 8.15f);
			Near(0.15f, Vector3.Distance(new Vector3(0, 0, -8), orbiter.transform.position), 0.01f);
			Assert.True(Vector3.Distance(orbit, orbiter.transform.position) < 0.01f);
		}
		// Pattern 10 backs away from where it faces.
		Near(0, Vector3.Distance(new Vector3(-11, 0, 0), backer.transform.position), 0.1f);
		// The chaser must have come more than one unit closer to the origin.
		Assert.True(Vector3.Distance(chaser.transform.position, Vector3.zero) < Vector3.Distance(new Vector3(8, 0, 8), Vector3.zero) - 1);
		Assert.True(jumper.transform.position.y > 1);
		Assert.True(fader.renderer.material.color.a < 0.1f);
		Engine.Run(2);
		// Two seconds on, the watcher must face the origin: a step along its forward vector brings
		// it at least 0.9 closer.
		Assert.True(Vector3.Distance(watcher.transform.position + watcher.transform.forward, Vector3.zero) < Vector3.Distance(watcher.transform.position, Vector3.zero) - 0.9f);
	}

	[Fact]
	public void Job11_PathMovement()
	{
		Play("stage3");
		Talk();
		Calm();
		GameObject once = Enemy(3, new Vector3(-12, 1, 12));
		// A path time of 1 puts the enemy near (0, 1, 7) at 0.52 s; by 1.12 s the one-shot mover
		// is destroyed, while the looping one still has its iTween.
		once.GetComponent<itweenmovescript>().time = 1;
		GameObject again = Enemy(3, new Vector3(-12, 1, 12));
		again.GetComponent<itweenmovescript>().time = 1;
		again.GetComponent<itweenmovescript>().loop = 1;
		Engine.Run(0.52f);
		Near(0, Vector3.Distance(new Vector3(0, 1, 7), once.transform.position), 0.3f);
		Engine.Run(0.6f);
		Assert.False(once);
		Assert.True(again && again.GetComponent<iTween>() != null);
		Play("clear");
		// In the clear scene the camera is at z -8 after 8.1 s.
		Engine.Run(8.1f);
		Assert.Equal(-8, Find("Main Camera").transform.position.z, 2);
	}

	[Fact]
	public void Job12_PlayerMovingAndAttacking()
	{
		Play("stage1");
		Talk();
		GameObject usuba = Find("usuba");
		float x = usuba.transform.position.x;
		Input.Hold("Horizontal", 1);
		Engine.Run(0.5f);
		Input.Hold("Horizontal", 0);
		// Holding right for 0.5 s moves usuba 2 units, 4 per second, and turns her to 90 degrees.
		Assert.Equal(x + 2, usuba.transform.position.x, 0);
		Assert.Equal(90, usuba.transform.eulerAngles.y, 1);
		Press("Fire1");
		Assert.True(usuba.animation.IsPlaying("atk3") && usuba.animation.IsPlaying("idle"));
		// The attack plays atk3 on layer 2 alongside idle, so the two animations blend instead of
		// replacing each other.
		Assert.Equal(2, usuba.animation["atk3"].layer);
		Assert.True(usuba.audio.isPlaying);
		Engine.Run(2.1f);
		Assert.InRange(usuba.transform.position.x, 5, 9);
	}

	[Fact]
	public void Job13_PlayerShots()
	{
		Play("stage1");
		Talk();
		Calm();
		// Power 1 fires one shot; it covers 10 units in 0.5 s and is gone by 1.5 s.
		@global.nowpower = 1;
		Press("Fire1");
		GameObject shot = GameObject.FindGameObjectsWithTag("playershot").Single();
		Vector3 start = shot.transform.position;
		Engine.Run(0.5f);
		Assert.Equal(10, Vector3.Distance(start, shot.transform.position), 0);
		Engine.Run(1);
		Assert.False(shot);
		// Power 5 fires four shots in one press.
		@global.nowpower = 5;
		Press("Fire1");
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("playershot").Length);
	}

	[Fact]
	public void Job14_EnemyShots()
	{
		Play("stage4");
		shot_enemy boss = Get<shot_enemy>("akuma");
		GameObject shot = (GameObject) boss.ins_array[0];
		Vector3 start = shot.transform.position;
		// Before Talk the clock is frozen, so a second of running leaves the first boss shot where
		// it was.
		Engine.Run(1);
		Assert.Equal(start, shot.transform.position);
		Talk();
		// The first shot flew at kagerou and cost her a point.
		Assert.False(shot);
		Assert.Equal(4, Get<status>("kagerou").hp);
		int fired = boss.ins_array.length;
		Engine.Run(1);
		Assert.Equal(fired + 1, boss.ins_array.length);
		// A ring: each bullet moves every frame until it is out of range, also when the one
		// before it in the list leaves in the same frame.
		Calm();
		boss.shot_pat = 2;
		GameObject[] ring = { };
		// Up to 200 frames are waited for the ring, which must come out as 6 bullets at once.
		for (int i = 0; i < 200 && ring.Length == 0; i++)
		{
			Engine.Step();
			ring = GameObject.FindGameObjectsWithTag("enemy");
		}
		Assert.Equal(6, ring.Length);
		// Each live bullet must move exactly 0.4 per frame until all six are gone, with destroyed
		// ones skipped through Unity's false-on-destroyed test.
		for (int n = 0; n < 200 && ring.Any(b => b); n++)
		{
			Vector3[] at = ring.Select(b => b ? b.transform.position : Vector3.zero).ToArray();
			Engine.Step();
			for (int i = 0; i < ring.Length; i++)
				if (ring[i])
					Assert.Equal(0.4f, Vector3.Distance(at[i], ring[i].transform.position), 3);
		}
		Assert.DoesNotContain(ring, b => b);
	}

	[Fact]
	public void Job15_HitsOnEnemies()
	{
		Play("stage1");
		Talk();
		Calm();
		GameObject buki = Find("buki");
		// The enemy is placed 2.2 units to the right of buki, in reach of one swing; the kill
		// scores 100.
		GameObject enemy = Enemy(1, buki.transform.position + new Vector3(2.2f, 0, 0));
		Engine.Step();
		Press("Fire1");
		Engine.Step();
		Assert.False(enemy);
		Assert.True(Find("audiobomb").audio.isPlaying);
		Assert.Equal(100, @global.score);
		GameObject item = Named("scoreitem1(Clone)").Single();
		// The dropped score item has vanished by 6.5 s.
		Engine.Run(6.5f);
		Assert.False(item);
	}

	[Fact]
	public void Job16_WeaponTrigger()
	{
		Play("stage1");
		Talk();
		Calm();
		GameObject hantei = Find("hantei");
		Vector3 at = hantei.transform.position + new Vector3(0, 0, 0.5f);
		GameObject enemy = Enemy(1, at);
		// Two hit effects must appear at the x of Bone_001_L_006, and the combo chain becomes 1.
		Engine.Run(0.1f);
		Assert.Equal(2, Named("hit_effect(Clone)").Count(e => e.transform.position.x == Find("Bone_001_L_006").transform.position.x));
		Assert.Equal(1, Get<combo>("buki").chain);
		Engine.Run(2);
		// Two seconds on, the struck enemy lies 10 units from where it was hit.
		Assert.Equal(10, Vector3.Distance(at, enemy.transform.position), 0);
		// damage_effect is started directly here, so its number text is the only TextMesh in the
		// scene and is gone by 5.1 s.
		hantei.GetComponent<hit_hantei>().StartCoroutine(hantei.GetComponent<hit_hantei>().damage_effect(150));
		GameObject number = Engine.Objects.Single(o => o.GetComponent<TextMesh>() != null);
		Assert.Equal("150", number.GetComponent<TextMesh>().text);
		Engine.Run(5.1f);
		Assert.False(number);
	}

	[Fact]
	public void Job17_ComboCounter()
	{
		Play("stage1");
		Talk();
		GameObject buki = Find("buki");
		// The text lags one call behind: the first ApplyCombo shows 0, the second 1 combo, and 2.1
		// s without calls brings it back to 0.
		buki.SendMessage("ApplyCombo");
		Assert.Equal("0", Get<GUIText>("combo").text);
		buki.SendMessage("ApplyCombo");
		Assert.Equal("1 combo", Get<GUIText>("combo").text);
		buki.SendMessage("ApplyCombo");
		Assert.Equal("2 combo", Get<GUIText>("combo").text);
		Engine.Run(2.1f);
		Assert.Equal("0", Get<GUIText>("combo").text);
	}

	[Fact]
	public void Job18_ItemPickupAndPowerUp()
	{
		Play("stage1");
		Talk();
		Calm();
		GameObject item = Copy(Get<enemy_generater>("enemypoint1").enemy2_prefab.GetComponent<status>().drop_item1, Find("usuba").transform.position);
		// The collider is turned on by hand, and the pickup needs two frames to take the item and
		// raise power to 1.
		item.collider.enabled = true;
		Engine.Step();
		Engine.Step();
		Assert.False(item);
		Assert.Equal(1, @global.nowpower);
		Assert.Single(Named("powerup_effect(Clone)"));
	}

	[Fact]
	public void Job19_KagerouHurtAndGameOver()
	{
		Play("stage1");
		Talk();
		Calm();
		GameObject kagerou = Find("kagerou");
		// An enemy 1.2 units from kagerou at the origin hits her: hp 4, damage1 plays, and she is
		// pushed off the origin until she returns within a second.
		GameObject enemy = Enemy(1, new Vector3(0, 0, 1.2f));
		Engine.Step();
		Engine.Step();
		Assert.False(enemy);
		Assert.Equal(4, kagerou.GetComponent<status>().hp);
		Assert.True(kagerou.animation.IsPlaying("damage1"));
		Assert.NotEqual(Vector3.zero, kagerou.transform.position);
		Engine.Run(1);
		Near(0, kagerou.transform.position.magnitude);
		GameObject scoreitem = Copy(Get<enemy_generater>("enemypoint1").enemy1_prefab.GetComponent<status>().drop_score_item, Vector3.zero);
		// A score item left at the origin survives 1.9 s but is gone by 2.1 s.
		Engine.Run(1.9f);
		Assert.True(scoreitem);
		Engine.Run(0.2f);
		Assert.False(scoreitem);
		// With hp 1 the next hit plays damage2 and sets gameover to 2.
		kagerou.GetComponent<status>().hp = 1;
		Enemy(1, new Vector3(0, 0, -1.2f));
		Engine.Run(0.1f);
		Assert.True(kagerou.animation.IsPlaying("damage2"));
		Assert.Equal(2, @global.gameover);
		Play("stage4");
		Talk();
		Calm();
		kagerou = Find("kagerou");
		int hp = kagerou.GetComponent<status>().hp;
		GameObject boss = Find("akuma");
		// Moving the boss to 1.5 units from kagerou costs her one hp, and the boss survives with
		// an iTween on it.
		boss.transform.position = new Vector3(0, 0, 1.5f);
		Engine.Step();
		Assert.Equal(hp - 1, kagerou.GetComponent<status>().hp);
		Assert.True(boss && boss.GetComponent<iTween>() != null);
	}

	[Fact]
	public void Job20_HpBars()
	{
		Play("stage1");
		Talk();
		Calm();
		Get<status>("kagerou").hp = 3;
		Engine.Step();
		GUITexture bar = Find("kagerou").GetComponentsInChildren(typeof(hpbarkanri))[0].guiTexture;
		// With hp 3 the bar is 60 wide and sits at the screen point of the world origin.
		Near(60, bar.pixelInset.width);
		Vector3 screen = Find("Main Camera").camera.WorldToScreenPoint(Vector3.zero);
		Assert.Equal(screen.x, bar.pixelInset.x);
		Assert.Equal(screen.y, bar.pixelInset.y);
		hpbargui energy = Get<hpbargui>("main");
		float before = energy.playerEnergy;
		Engine.Run(1);
		Assert.True(energy.playerEnergy > before);
		// Setting talking to 1 stops the energy from growing.
		@global.talking = 1;
		before = energy.playerEnergy;
		Engine.Run(1);
		Assert.Equal(before, energy.playerEnergy);
	}

	[Fact]
	public void Job21_ScoreDisplay()
	{
		Play("stage1");
		@global.score = 1234;
		Engine.Step();
		Assert.Equal("1234", Get<GUIText>("score").text);
	}

	[Fact]
	public void Job22_BackgroundMusic()
	{
		Play("stage1");
		AudioSource music = Find("main").audio;
		// The music clip must be one of four named tracks, and it must be playing.
		Assert.Contains(music.clip.name, new[] { "072", "111", "122", "080" });
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void Job23_Effects()
	{
		Play("stage1");
		Talk();
		effect_pattern effects = Get<effect_pattern>("main");
		// The damage effect appears at kagerou's origin position and the power-up effect at usuba.
		effects.damage_pat1(Find("kagerou"));
		effects.powerup_effect(Find("usuba"));
		Assert.Equal(Vector3.zero, Named("damageeffect1(Clone)").Single().transform.position);
		Assert.Equal(Find("usuba").transform.position, Named("powerup_effect(Clone)").Single().transform.position);
		Vector3 camera = Find("Main Camera").transform.position;
		effects.shakecamera();
		// The shake moves the camera for 0.2 s and puts it back within 0.4 s more.
		Engine.Run(0.2f);
		Assert.NotEqual(camera, Find("Main Camera").transform.position);
		Engine.Run(0.4f);
		Near(0, Vector3.Distance(camera, Find("Main Camera").transform.position));
		// For 30 frames the halo strength stays between 0.4 and 0.6, and kagerou's idle runs at
		// half speed.
		for (int i = 0; i < 30; i++)
		{
			Engine.Step();
			Assert.InRange(RenderSettings.haloStrength, 0.4f, 0.6f);
		}
		Assert.True(Find("kagerou").animation.IsPlaying("idle"));
		Assert.Equal(0.5f, Find("kagerou").animation["idle"].speed);
	}

	[Fact]
	public void Job24_SharedState()
	{
		Play("stage3");
		Assert.Equal(3, @global.stage);
		@global.nowpower = 4;
		@global.gameover = 1;
		@global.timeout = 1;
		// Returning to the title clears power, stage, gameover, timeout, clear and score; their
		// sum of 0 proves all six, since none goes negative here.
		Play("title");
		Assert.Equal(0, @global.nowpower + @global.stage + @global.gameover + @global.timeout + @global.clear + @global.score);
	}

	[Fact]
	public void Job25_RankingMenuWithNameEntry()
	{
		Play("title");
		Find("main").AddComponent<guimenu>();
		// The static guiflg is set before the frame so the guimenu added to main draws the ranking
		// and the name form together.
		guimenu.guiflg = 1;
		Engine.Step();
		Assert.True(Drawn("Label", "1位") && Drawn("Label", "10位"));
		@global.score = 25000025;
		GUI.Type("名無し");
		Click("スコア送信");
		Assert.Contains("25000025,名無し\n", Ranking());
	}
}
