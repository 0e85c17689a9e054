// Stands in for the Unity player, doing the engine's part and no more: it builds the scenes in code,
// runs the start-up methods and plays a frame of 1/60 s a line: "X Y" puts the mouse at screen pixel
// X,Y from the bottom left, "X Y down" holds its button, "click" presses the scene's button, "wait S"
// plays S seconds.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Player {
	static void Main () {
		Console.WriteLine (Start ());
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (Play (line));
	}

	public static string Start () {
		Engine.scenes["TitleScene"] = () => new[] { Make<AudioSource, StartButton> ("Button") };
		Engine.scenes["GameScene"] = () => {
			var generator = new GameObject ("KinokoGenerator");
			// As the engine's serializer would.
			typeof (KinokoGenerator).GetField ("Kinoko", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (generator.AddComponent<KinokoGenerator> (),
				Enumerable.Range (1, 7).Select (i => Make<KinokoController, Rigidbody2D> ("Kinoko" + i)).ToArray ());
			return new[] { generator, Make<AudioSource, RotateButton> ("Button"), Make<Text, PointCount> ("Text") };
		};
		Engine.scenes["ResultScene"] = () => new[] { Make<Text, ResultPoint> ("Result").AddComponent<ResultController> ().gameObject };
		AudioSource.plays.Clear ();
		foreach (var type in typeof (Player).Assembly.GetTypes ())
			foreach (var method in type.GetMethods (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (method.IsDefined (typeof (RuntimeInitializeOnLoadMethodAttribute)))
					method.Invoke (null, null);
		Engine.Open ("TitleScene");
		return $"window {Screen.width}x{Screen.height} {(Screen.fullScreen ? "full screen" : "windowed")} {Screen.refreshRate} Hz";
	}

	static GameObject Make<A, B> (string name) where A : Component, new () where B : Component, new () {
		var gameObject = new GameObject (name);
		gameObject.AddComponent<A> ();
		return gameObject.AddComponent<B> ().gameObject;
	}

	public static string Play (string line) {
		var words = line.Split (' ');
		double frames = 1;
		if (words[0] == "wait") {
			frames = double.Parse (words[1]) * 60;
		} else if (words[0] == "click") {
			var button = GameObject.Find ("Button");
			button?.GetComponent<StartButton> ()?.SceneLoad ();
			button?.GetComponent<RotateButton> ()?.OnClick ();
		} else {
			Input.mousePosition = new Vector3 (float.Parse (words[0]), float.Parse (words[1]), 0);
			Input.button = words.Length > 2;
		}
		for (int i = 0; i < frames; i++)
			Engine.Frame (1 / 60f);

		var state = Engine.scene;
		foreach (var o in Engine.objects) {
			if (o.GetComponent<Text> () is Text text)
				state += $", {o.name} {text.text}";
			if (o.GetComponent<Rigidbody2D> () is Rigidbody2D body)
				state += $", {o.name} {o.transform.position.x:0.##} {o.transform.position.y:0.##} {o.transform.eulerAngles.z} {body.bodyType}";
		}
		return state + ", sounds: " + string.Join (" ", AudioSource.plays);
	}
}
