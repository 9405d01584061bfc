/*
 * The tests drive the game the way a player would, through Host's text commands, its frames and
 * its scene loads, and then check positions, scales, animator flags and the scripts' static
 * fields.
 */
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests stay in one class and each loads its scene first.
public class GameTests {
	/// <summary>
	/// Find skips inactive objects, so these helpers throw a NullReferenceException when the named
	/// object is hidden.
	/// </summary>
	static float X(string name) => GameObject.Find(name).transform.position.x;
	static float Scale(string name) => GameObject.Find(name).transform.localScale.x;
	static bool Golpe() => GameObject.Find("player").GetComponent<Animator>().GetBool("golpe");
	/// <summary>
	/// Hits are set before the load, and Load itself never touches them; the tier test below relies
	/// on the scene keeping this count.
	/// </summary>
	static void Game(int hits) { impact.hits = hits; Host.Load("tela1"); }

	[Fact]
	public void SplashShowsTheMenuAfterThreeSeconds() {
		Host.Load("splash");
		// Time.time grows by 1/60 s per frame, so 170 frames are about 2.83 s and 190 frames about
		// 3.17 s, which puts the switch between them.
		Host.Do("170");
		Assert.Equal("splash", Host.level);
		Host.Do("20");
		Assert.Equal("introkarate", Host.level);
	}

	[Fact]
	public void EntrarStartsTheGameAtItsAspect() {
		Host.Load("introkarate");
		// The click reaches OnMouseDown before the frame runs, and the level change takes effect
		// at that frame's end.
		Host.Do("click entrar");
		Assert.Equal("tela1", Host.level);
		Assert.Equal(1.6f, Camera.main.aspect);
	}

	[Fact]
	public void SairClosesTheApplication() {
		Host.Load("introkarate");
		Host.Do("click sair");
		Assert.True(Application.quit);
	}

	[Fact]
	public void ThePanelPlaysAgainFromNoHits() {
		Game(3);
		// With three hits the game is lost somewhere between frames 150 and 250, as the last test
		// shows, so after 300 frames the panel is active and the click can find it.
		Host.Do("300");
		Host.Do("click painelgo");
		Assert.Equal(0, impact.hits);
		Assert.False(Vida.perdeu);
		// Load places sumo1 at x 8.
		Assert.Equal(8, X("sumo1"));
	}

	[Fact]
	public void TouchesTurnThePlayerAndStrike() {
		Game(0);
		// x 100 lies left of the middle of Screen.width 1280 and turns the player to -0.4; x 1000
		// lies right of it and turns the player to 0.4.
		Host.Do("touch 100 Began");
		Assert.Equal(-0.4f, Scale("player"));
		Assert.True(Golpe());
		// The object still exists but is inactive, so Find no longer returns it.
		Assert.Null(GameObject.Find("botap"));
		Host.Do("touch 1000 Began");
		Assert.Equal(0.4f, Scale("player"));
		Host.Do("touch 1000 Ended");
		Assert.False(Golpe());
	}

	[Fact]
	public void ATouchAtTheCentreTurnsNeitherWay() {
		Game(0);
		// 640 is exactly half of 1280, so the scale stays at its initial 1.
		Host.Do("touch 640 Began");
		Assert.Equal(1, Scale("player"));
	}

	[Fact]
	public void AfterGameOverOnlyKeysTurnThePlayer() {
		Game(0);
		// Setting the flag directly skips playing the game to its end.
		Vida.perdeu = true;
		Host.Do("touch 100 Began");
		Assert.Equal(1, Scale("player"));
		Host.Do("key a");
		Assert.Equal(-0.4f, Scale("player"));
		Host.Do("key s");
		Assert.Equal(0.4f, Scale("player"));
	}

	[Fact]
	public void OnlyContactsWithSpeedCount() {
		Game(0);
		// A relative velocity of 2 counts as a hit; 0 does not.
		Host.Do("hit 2");
		Host.Do("hit 0");
		Assert.Equal(1, impact.hits);
	}

	[Fact]
	public void OpponentsCloseInFasterByTiersOfHits() {
		// Each pair is a starting hit count and the distance each opponent moves in one frame,
		// both towards x 0 from ±8. The comparison uses 4 decimals because the values are floats.
		foreach (var (hits, step) in new[] { (5, 0.05f), (6, 0.07f), (25, 0.15f), (50, 0.24f) }) {
			Game(hits);
			Host.Frame();
			Assert.Equal(8 - step, X("sumo1"), 4);
			Assert.Equal(step - 8, X("sumo2"), 4);
		}
	}

	[Fact]
	public void OpponentsOnTheLineEndTheGameAndSaveTheBest() {
		// PlayerPrefs keeps its values across tests, so the best score is reset here.
		PlayerPrefs.SetInt("topscore", 0);
		Game(3);
		Host.Do("150");
		Assert.InRange(Scale("vid"), 0, 0.9f);
		Assert.False(Vida.perdeu);
		Host.Do("100");
		Assert.True(Vida.perdeu);
		Assert.NotNull(GameObject.Find("painelgo"));
		Assert.NotNull(GameObject.Find("txt"));
		Assert.Null(GameObject.Find("vid2"));
		// Once the game is lost, the opponents stop moving.
		var x = X("sumo1");
		Host.Frame();
		Assert.Equal(x, X("sumo1"));
		Assert.Equal(3, PlayerPrefs.GetInt("topscore"));
		// A later game with only 1 hit leaves the saved best of 3 unchanged.
		Game(1);
		Host.Do("300");
		Assert.Equal(3, PlayerPrefs.GetInt("topscore"));
	}
}
