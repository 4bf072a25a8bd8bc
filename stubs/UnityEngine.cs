// Stand-in for the Unity engine, plus Time.Advance for the host.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Sprite
{
	public string name;
}

public class Component
{
	public GameObject gameObject;
}

public class SpriteRenderer : Component
{
	public Sprite sprite;
}

public class AudioSource : Component
{
	public bool mute;
}

public class MonoBehaviour : Component
{
	/// <summary>
	/// Every yielded value is cast to WaitForSeconds, so yielding null or any other instruction
	/// throws, where Unity accepts them. Nothing is returned, unlike Unity's Coroutine.
	/// </summary>
	public void StartCoroutine(IEnumerator routine)
	{
		Time.Resume(routine);
	}
}

public class WaitForSeconds
{
	internal float seconds;

	public WaitForSeconds(float seconds)
	{
		this.seconds = seconds;
	}
}

public class GameObject
{
	internal static List<GameObject> scene = new();

	public string name;

	public bool activeSelf = true;

	private List<Component> components = new();

	public GameObject(string name)
	{
		this.name = name;
		scene.Add(this);
	}

	public void SetActive(bool value)
	{
		activeSelf = value;
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>()
	{
		return components.OfType<T>().FirstOrDefault();
	}

	public static GameObject Find(string name)
	{
		return scene.Find(o => o.activeSelf && o.name == name);
	}
}

public static class Time
{
	private static float time;

	internal static List<(float end, IEnumerator routine)> waiting = new();

	public static void Advance(float seconds)
	{
		float end = time + seconds;
		while (waiting.Count > 0 && waiting[0].end <= end)
		{
			(time, IEnumerator routine) = waiting[0];
			waiting.RemoveAt(0);
			Resume(routine);
		}
		time = end;
	}

	internal static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext())
		{
			float end = time + ((WaitForSeconds)routine.Current).seconds;
			waiting.Insert(waiting.Count(w => w.end <= end), (end, routine));
		}
	}
}

public static class Random
{
	public static int Range(int min, int max)
	{
		return System.Random.Shared.Next(min, max);
	}
}

public static class Application
{
	public static string[] levels;

	public static int loadedLevel;

	public static string loadedLevelName;

	public static void LoadLevel(int index)
	{
		loadedLevel = index;
		loadedLevelName = levels[index];
		GameObject.scene.Clear();
		Time.waiting.Clear();
	}

	public static void LoadLevel(string name)
	{
		LoadLevel(System.Array.IndexOf(levels, name));
	}
}

public static class PlayerPrefs
{
	private static Dictionary<string, int> ints = new();

	public static bool HasKey(string key)
	{
		return ints.ContainsKey(key);
	}

	public static int GetInt(string key)
	{
		return ints.GetValueOrDefault(key);
	}

	public static void SetInt(string key, int value)
	{
		ints[key] = value;
	}
}
