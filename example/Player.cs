// Does the Unity player's part: builds the scene in code and runs a frame for each typed line.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;

public static class Player
{
	public static void Main()
	{
		GameObject[] scene = Build();
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("count: " + Frame(scene, line));
		}
	}

	/// <summary>
	/// Builds the scene: MainScript with its AudioSource, the count Text with Counter, the end button; then sends Start.
	/// </summary>
	public static GameObject[] Build()
	{
		GameObject main = new GameObject();
		main.AddComponent<AudioSource>();
		MainScript script = main.AddComponent<MainScript>();
		GameObject count = new GameObject();
		script.m_tereCountTxt = count.AddComponent<Text>();
		count.AddComponent<Counter>();
		GameObject end = new GameObject();
		end.AddComponent<EndButton>();
		GameObject[] scene = { main, count, end };
		foreach (GameObject obj in scene)
		{
			obj.SendMessage("Start");
		}
		return scene;
	}

	/// <summary>
	/// Sends Update, then takes the line: "end" clicks the end button, any other is a phrase heard. Returns the count shown.
	/// </summary>
	public static string Frame(GameObject[] scene, string line)
	{
		foreach (GameObject obj in scene)
		{
			obj.SendMessage("Update");
		}
		if (line == "end")
		{
			scene[2].SendMessage("End");
		}
		else
		{
			KeywordRecognizer.Hear(line);
		}
		return scene[1].GetComponent<Text>().text;
	}
}
