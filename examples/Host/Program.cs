// Plays the Unity engine's part for the game's scripts (see README).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {

	public static void Main () {
		Engine.Reset();
		Time.deltaTime = 0.25f;
		Make<NewGameButton>("NewGame", 10);
		Make<CreditsButton>("Credits", 12);
		Make<ExitButton>("Exit", 14);
		Make<ButtonChanger>("Button", 16);
		Make<NewBehaviourScript>("Cube", 6);
		Make<Fadeinout>("Title", 0).gameObject.AddComponent<GUIText>();
		Make<Esc_to_main>("Menu", 0);
		Make<Nextlevel>("Door", 0).LevelName = "Level2";
		Player player = Make<Player>("First Person Controller", 5);
		player.walkingsource = player.gameObject.AddComponent<AudioSource>();
		player.LeaveSound = new GameObject("LeaveSound").AddComponent<AudioSource>();

		// Seeds each object's last printed state with its state as built, so a frame prints only
		// what changed; objects created later are absent from this map and so always print once.
		var shown = GameObject.scene.ToDictionary(o => o, State);
		string level = null, line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ');
			// A word of the form Name.Method, such as Door.OnTriggerEnter, sends Method to the
			// first object called Name, with the player's collider as argument; every word, with
			// or without a dot, also reaches Engine.Frame as a pressed key.
			foreach (string[] message in words.Select(w => w.Split('.')).Where(m => m.Length == 2)) {
				GameObject.scene.Find(o => o.name == message[0])?.SendMessage(message[1], player.gameObject.GetComponent<Collider>());
			}
			Engine.Frame(words);
			// ToList copies the destroyed objects first, since removing from shown while Except
			// still enumerates it would throw.
			foreach (GameObject o in shown.Keys.Except(GameObject.scene).ToList()) {
				Console.WriteLine(o + " destroyed");
				shown.Remove(o);
			}
			foreach (GameObject o in GameObject.scene) {
				string state = State(o);
				AudioSource source = o.GetComponent<AudioSource>();
				if (shown.GetValueOrDefault(o) != state) {
					Console.WriteLine(shown[o] = state);
				}
				// played is cleared after printing, so each PlayOneShot call is reported once.
				if (source != null && source.played != null) {
					Console.WriteLine(o + " plays " + source.played);
					source.played = null;
				}
			}
			if (Application.level != level) {
				Console.WriteLine("level " + (level = Application.level));
			}
			if (Application.quit) {
				Console.WriteLine("quit");
				return;
			}
		}
	}

	// Solid when x >= 5, seen when x > 5; blank art and sounds.
	static T Make<T> (string name, float x) where T : MonoBehaviour, new() {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, 0);
		if (x > 5) {
			o.AddComponent<Renderer>();
		}
		if (x >= 5) {
			o.AddComponent<Collider>();
		}
		T script = o.AddComponent<T>();
		// Only fields whose type derives directly from UnityEngine.Object, such as AudioClip or
		// Material, get a blank instance named after the field, so printed states and sounds show
		// those field names.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType.BaseType == typeof(UnityEngine.Object))) {
			UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
			blank.name = field.Name;
			field.SetValue(script, blank);
		}
		return script;
	}

	static string State (GameObject o) {
		// An object with no renderer, such as the Title with its GUIText, reports its font's
		// material instead; an object with neither prints only position and scale.
		Material m = o.renderer?.material ?? o.GetComponent<GUIText>()?.font.material;
		return o + ": position " + o.transform.position + ", scale " + o.transform.localScale + (m == null ? "" : ", texture " + m.mainTexture + ", shader " + m.shader + ", outline " + m.colors.GetValueOrDefault("_OutlineColor") + ", alpha " + m.color.a);
	}
}
