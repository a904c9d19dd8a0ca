// Does the Unity engine's part: builds the scene, wires the scripts as the editor would, runs frames.
using System;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
	public GameObject score = new(), level = new(), player = new(), tutorial = new(), esc = new(),
		restart = new(), quit = new(), coin = new(), coin2 = new(), pause = new();
	public bool ended;
	/// <summary>
	/// This array fixes the order in which Start, and then Update each frame, reach the objects.
	/// </summary>
	GameObject[] objects;

	public Game()
	{
		score.AddComponent<Text>().text = "0";
		level.AddComponent<Text>();
		level.AddComponent<Score>().score = score;
		player.transform.position = new Vector3(2, 0.8f, -1);
		player.AddComponent<PlayerControl>().score = score;
		tutorial.AddComponent<DistroyUI>();
		// The pause menu starts inactive, so the stub's SendMessage skips it and Frame ignores
		// restart and quit until escape shows it.
		esc.SetActive(false);
		restart.AddComponent<Button>();
		quit.AddComponent<Button>();
		coin.AddComponent<Renderer>();
		rotation turn = coin.AddComponent<rotation>();
		turn.player = player;
		turn.score = score;
		turn.coincolor = new Color { r = 1, g = 0.8f, a = 1 };
		coin2.AddComponent<Renderer>();
		rotation_2 turn2 = coin2.AddComponent<rotation_2>();
		turn2.player = player;
		turn2.score = score;
		turn2.coincolor = new Color { b = 1, a = 1 };
		menu menu = pause.AddComponent<menu>();
		menu.esc = esc;
		menu.restart = restart;
		menu.quit = quit;
		menu.player = player;
		menu.score = score;
		menu.tutorial = tutorial;
		objects = new[] { score, level, player, tutorial, esc, restart, quit, coin, coin2, pause };
		// A fixed step of 0.02 seconds a frame makes time-based motion repeat exactly for the same
		// input.
		Time.deltaTime = 0.02f;
		// Application.Quit raises this event, and Main then stops after printing that frame's
		// status.
		Application.quitting += () => ended = true;
		foreach (GameObject o in objects) {
			// Start is sent only after every reference above is set, so each Start sees a fully
			// wired scene.
			o.SendMessage("Start");
		}
	}

	// The words are the keys pressed, the buttons clicked (on the pause menu, so only while it is open)
	// and the coins touched; clicks and touches come before Update, as in Unity.
	public void Frame(string line)
	{
		// The array is replaced each frame, so a key is down only in the frame whose line names
		// it; command words such as coin land here too.
		Input.keysDown = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		foreach (string word in Input.keysDown) {
			if (esc.activeSelf && (word == "restart" || word == "quit")) {
				(word == "quit" ? quit : restart).GetComponent<Button>().onClick.Invoke();
			}
			// A touch reaches the coin's scripts as OnCollisionEnter with an empty Collision, in
			// the order the words are written.
			if (word == "coin" || word == "coin2") {
				(word == "coin" ? coin : coin2).SendMessage("OnCollisionEnter", new Collision());
			}
		}
		foreach (GameObject o in objects) {
			o.SendMessage("Update");
		}
	}

	/// <summary>
	/// Vector3 prints in invariant form, as in (2, 0.8, -1), and the angle keeps at most two
	/// decimals, so 0.4 rather than 0.40.
	/// </summary>
	public string Status() => "player " + player.transform.position + " | " + level.GetComponent<Text>().text
		+ " | menu " + (esc.activeSelf ? "open" : "closed") + " | cursor " + (Cursor.visible ? "shown" : "hidden")
		+ " | tutorial " + (tutorial.activeSelf ? "shown" : "hidden")
		+ FormattableString.Invariant($" | coin turned {coin.transform.eulerAngles.y:0.##}");

	static void Main()
	{
		Game game = new();
		string line;
		// The loop stops at end of input or once quit has set ended.
		while (!game.ended && (line = Console.ReadLine()) != null) {
			game.Frame(line);
			Console.WriteLine(game.Status());
		}
	}
}
