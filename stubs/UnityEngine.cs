// Plain stand-in for the Unity engine and the Windows speech recognizer, which are not to be had here.
// It holds only what src/ and example/ call; typed lines stand in for speech.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	/// <summary>
	/// Holds components and sends messages to them.
	/// </summary>
	public class GameObject
	{
		private List<Component> m_components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			m_components.Add(component);
			return component;
		}

		/// <summary>
		/// The first component of type T, or null where none fits.
		/// </summary>
		public T GetComponent<T>()
		{
			foreach (Component component in m_components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Calls the method of that name, private or public, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in m_components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, null);
				}
			}
		}
	}

	/// <summary>
	/// No sound device here: playing prints a line.
	/// </summary>
	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine("AudioSource: the clip plays");
		}
	}

	public class TextEditor
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Set by Quit; the player's frame loop stops on it.
		/// </summary>
		public static bool isQuitting { get; private set; }

		public static void Quit()
		{
			isQuitting = true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.Windows.Speech
{
	public class PhraseRecognizedEventArgs
	{
		public string text;
		public float confidence;
		public DateTime phraseStartTime;
		public TimeSpan phraseDuration;
	}

	/// <summary>
	/// Hears the phrases handed to Hear while it runs.
	/// </summary>
	public class KeywordRecognizer
	{
		private static List<KeywordRecognizer> m_running = new List<KeywordRecognizer>();

		public event Action<PhraseRecognizedEventArgs> OnPhraseRecognized;

		public KeywordRecognizer(string[] keywords)
		{
		}

		public bool IsRunning
		{
			get { return m_running.Contains(this); }
		}

		public void Start()
		{
			if (!IsRunning)
			{
				m_running.Add(this);
			}
		}

		public void Stop()
		{
			m_running.Remove(this);
		}

		/// <summary>
		/// Hands a typed phrase, in place of speech, to every running recognizer.
		/// </summary>
		public static void Hear(string text)
		{
			// A typed phrase is certain and takes no time.
			PhraseRecognizedEventArgs args = new PhraseRecognizedEventArgs { text = text, confidence = 1f, phraseStartTime = DateTime.Now };
			foreach (KeywordRecognizer recognizer in m_running.ToArray())
			{
				recognizer.OnPhraseRecognized?.Invoke(args);
			}
		}
	}
}
