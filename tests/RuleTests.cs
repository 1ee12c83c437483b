/*
 * Checks the rules behind the jobs: power limits, spawner refills, chain scoring, knockback, HP
 * bar bounds, dialogue portraits, power pickups, timer freeze, rotation and chasing, a single game
 * over, and shot removal. It uses the same Game helpers and frame-by-frame timing as the job
 * tests.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

// The rules and branches that the jobs rest on.
public class RuleTests
{
	[Fact]
	public void ShotPowerOutsideOneToSevenFiresNothing()
	{
		Play("stage1");
		Talk();
		// Neither power 0 nor power 8 fires a shot, and 2.5 s are run out after each try.
		foreach (int power in new[] { 0, 8 })
		{
			@global.nowpower = power;
			Press("Fire1");
			Assert.Empty(GameObject.FindGameObjectsWithTag("playershot"));
			Engine.Run(2.5f);
		}
	}

	[Fact]
	public void LoopingSpawnerWaitsItsCoolTimeBeforeEachRefill()
	{
		Play("stage1");
		Talk();
		Calm();
		// A high hp keeps kagerou alive for all 2200 frames.
		Get<status>("kagerou").hp = 1000;
		enemy_generater g = Get<enemy_generater>("enemypoint1");
		g.loop = 1;
		g.maxnum = 1;
		g.hassei_speed = 1;
		HashSet<GameObject> spawned = new HashSet<GameObject>();
		// With maxnum 1 and a looping spawner, the distinct objects seen in g.ins count the
		// refills; 2200 frames yield exactly 3.
		for (int i = 0; i < 2200; i++)
		{
			Engine.Step();
			if (g.ins)
				spawned.Add(g.ins);
		}
		Assert.Equal(3, spawned.Count);
	}

	[Fact]
	public void ChainKillPaysTheScoreFiveTimes()
	{
		Play("stage1");
		Talk();
		Calm();
		GameObject hurled = Enemy(1, new Vector3(-8, 0, -8));
		// The hurled enemy drops nothing, so no pickup adds to the score.
		hurled.GetComponent<status>().drop_score_item = null;
		hurled.GetComponent<status>().hp = 3;
		hurled.GetComponent<status>().rensaflg = 1;
		GameObject other = Enemy(1, new Vector3(-8, 0, -7.5f));
		Engine.Step();
		Engine.Step();
		Assert.False(other);
		// The chain kill pays 5 × 100 = 500, five times the 100 a normal kill gives.
		Assert.Equal(500, @global.score);
	}

	[Fact]
	public void HitEnemiesWithAnItemLeaveItOthersAreKnockedBack()
	{
		Play("stage2");
		Talk();
		Calm();
		Vector3 weapon = Find("buki").transform.position;
		// A type 2 enemy dies at one swing and leaves item1, whose collider stays off for the
		// first second; the tougher enemy survives with hp from 1 to 9 and scores nothing.
		GameObject bearer = Enemy(2, weapon + new Vector3(2.2f, 0, 0));
		GameObject tough = Enemy(1, weapon + new Vector3(-2.2f, 0, 0));
		tough.GetComponent<status>().hp = 10;
		Engine.Step();
		Press("Fire1");
		Engine.Step();
		Vector3 hit = tough.transform.position;
		Assert.False(bearer);
		GameObject item = Named("item1(Clone)").Single();
		Assert.False(item.collider.enabled);
		Engine.Run(1);
		Assert.True(item.collider.enabled);
		Assert.InRange(tough.GetComponent<status>().hp, 1, 9);
		Assert.Equal(0, @global.score);
		Engine.Run(2);
		Assert.True(Vector3.Distance(hit, tough.transform.position) > 3);
		// One hit alone: knocked 10 back from where it faces, after a second and over 5 s.
		GameObject lone = Enemy(1, new Vector3(8, 0, 10));
		lone.GetComponent<status>().hp = 10;
		Engine.Step();
		// death_chk is started on a lone enemy, which ends at (8, 0, 0), 10 back from (8, 0, 10),
		// within 6.1 s.
		lone.GetComponent<hit_enemy>().StartCoroutine(lone.GetComponent<hit_enemy>().death_chk(lone));
		Engine.Run(6.1f);
		Near(0, Vector3.Distance(new Vector3(8, 0, 0), lone.transform.position));
	}

	[Fact]
	public void HpBarWidthStaysWithinBoundsAndHalfModeIsHalf()
	{
		Play("stage1");
		Talk();
		Calm();
		status kagerou = Get<status>("kagerou");
		GUITexture bar = Find("kagerou").GetComponentsInChildren(typeof(hpbarkanri))[0].guiTexture;
		kagerou.hp = 10;
		Engine.Step();
		// The width is held between 0 and 100: hp 10 gives 100 and hp -3 gives 0, not a negative
		// width.
		Assert.Equal(100, bar.pixelInset.width);
		kagerou.hp = -3;
		Engine.Step();
		Assert.Equal(0, bar.pixelInset.width);
		GameObject enemy = Enemy(1, new Vector3(-8, 0, -8));
		Engine.Step();
		Engine.Step();
		GUITexture half = enemy.GetComponentsInChildren(typeof(hpbarkanri))[0].guiTexture;
		// An enemy's bar is drawn in half mode, 50 wide and 5 high.
		Assert.Equal(50, half.pixelInset.width);
		Assert.Equal(5, half.pixelInset.height);
	}

	[Fact]
	public void DialogueLineWithAnEmptyImageKeepsThePortrait()
	{
		Play("stage1");
		// The fifth line has no name and no image, so the last portrait stays and the clock stays
		// frozen.
		for (int i = 0; i < 5; i++)
			Press("Fire1");
		Assert.Equal("", Get<GUIText>("message_name").text);
		Assert.Equal("kagerouface", Get<GUITexture>("message_img").texture.name);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PowerItemsCountOncePerItemUpToSeven()
	{
		Play("stage1");
		Talk();
		Calm();
		GameObject usuba = Find("usuba");
		GameObject prefab = Get<enemy_generater>("enemypoint1").enemy2_prefab.GetComponent<status>().drop_item1;
		GameObject item = Copy(prefab, usuba.transform.position);
		item.collider.enabled = true;
		// Two zero moves of the CharacterController are enough to trigger the pickup.
		usuba.GetComponent<CharacterController>().Move(Vector3.zero);
		usuba.GetComponent<CharacterController>().Move(Vector3.zero);
		Assert.Equal(1, @global.nowpower);
		GameObject other = Copy(prefab, usuba.transform.position);
		// An item named item2 is not taken; renamed to item1(Clone) it is taken, but power stays
		// capped at 7.
		other.name = "item2";
		other.collider.enabled = true;
		Engine.Run(0.1f);
		Assert.True(other);
		Assert.Equal(1, @global.nowpower);
		other.name = "item1(Clone)";
		@global.nowpower = 7;
		Engine.Run(0.1f);
		Assert.False(other);
		Assert.Equal(7, @global.nowpower);
	}

	[Fact]
	public void FirstNightsClearReturnsToTheTitle()
	{
		Play("stage1");
		float left = Get<timer>("main").lasttime;
		// Before Talk the timer does not count down.
		Engine.Run(1);
		Assert.Equal(left, Get<timer>("main").lasttime);
		Talk();
		Get<status>("kagerou").hp = 100;
		Get<timer>("main").lasttime = 0.05f;
		// Clearing stage1 leads back to the title after the same 9.2 s that take stage2 to stage3.
		Engine.Run(9.2f);
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void MovePatternTurnsAboutTheNamedAxisAndChasesByDistance()
	{
		Play("stage1");
		Talk();
		Calm();
		GameObject spinner = Enemy(1, new Vector3(-8, 0, -8), 0);
		spinner.GetComponent<move_pattern>().axis = "z";
		// Turning at 90 about z for 0.5 s gives about 45 degrees on z only; the test allows 44 ±
		// 2.
		spinner.GetComponent<move_pattern>().speed = 90;
		Engine.Run(0.5f);
		Near(0, spinner.transform.eulerAngles.x);
		Near(0, spinner.transform.eulerAngles.y);
		Near(44, spinner.transform.eulerAngles.z, 2);
		move_pattern chaser = Enemy(1, new Vector3(8, 0, -8), 3).GetComponent<move_pattern>();
		// Pattern 3 becomes 4 when the distance is set to 100 and goes back to 3 when it is set to
		// 1.
		chaser.distance = 100;
		Engine.Step();
		Engine.Step();
		Assert.Equal(4, chaser.pattern);
		chaser.distance = 1;
		Engine.Step();
		Assert.Equal(3, chaser.pattern);
	}

	[Fact]
	public void GameOverRunsOnce()
	{
		Play("stage1");
		Talk();
		Calm();
		Get<status>("kagerou").hp = 1;
		Enemy(1, new Vector3(0, 0, 1.2f));
		// After 7.5 s the game-over text is hidden; a second hit takes hp to -1 without showing it
		// again.
		Engine.Run(7.5f);
		Assert.False(Get<GUIText>("message_gameover").enabled);
		Enemy(1, new Vector3(0, 0, -1.2f));
		Engine.Run(0.1f);
		Assert.Equal(-1, Get<status>("kagerou").hp);
		Assert.False(Get<GUIText>("message_gameover").enabled);
	}

	[Fact]
	public void EnemyShotsPastTheirRangeAreDestroyed()
	{
		Play("stage4");
		Talk();
		shot_enemy boss = Get<shot_enemy>("akuma");
		int fired = boss.ins_array.length;
		// Frames are stepped until the boss adds a shot, which is then picked out by its index.
		while (boss.ins_array.length == fired)
			Engine.Step();
		GameObject shot = (GameObject) boss.ins_array[fired];
		// A remove distance of 0 destroys the shot within two frames and takes it out of
		// ins_array, so the count returns to what it was.
		boss.shot_remove_distance = 0;
		Engine.Step();
		Engine.Step();
		Assert.False(shot);
		Assert.Equal(fired, boss.ins_array.length);
	}
}
