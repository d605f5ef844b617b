// A plain stand-in for the Unity engine: only what the scripts call, plus creating objects and
// running frames for a host. Nothing is drawn.
using System.Buffers.Binary;
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z);
public record struct Rect(float x, float y, float width, float height);

public class ScriptableObject
{
	public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
}

public class GameObject
{
	internal static readonly List<GameObject> all = new();
	internal readonly List<Component> components = new();
	public bool activeSelf { get; private set; } = true;

	// Every object carries a RectTransform, as UI objects do.
	public GameObject()
	{
		all.Add(this);
		AddComponent<RectTransform>();
	}

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

	public void SetActive(bool value) => activeSelf = value;
}

public class Component
{
	public GameObject gameObject { get; internal set; }

	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class RectTransform : Component
{
	public Vector3 eulerAngles;

	public void Rotate(Vector3 by) => eulerAngles = new Vector3(eulerAngles.x + by.x, eulerAngles.y + by.y, eulerAngles.z + by.z);
}

public class MonoBehaviour : Component
{
	readonly List<IEnumerator> coroutines = new();
	bool started;

	// Runs to the first yield at once, then a step a frame.
	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext())
			coroutines.Add(routine);
	}

	internal void RunFrame()
	{
		if (!started)
			Call("Start");
		started = true;
		Call("Update");
		coroutines.RemoveAll(routine => !routine.MoveNext());
	}

	void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(this, null);
}

public static class Engine
{
	public static void RunFrames(int count)
	{
		for (int frame = 0; frame < count; frame++)
			foreach (var behaviour in GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
				behaviour.RunFrame();
	}
}

public class Texture2D
{
	public int width, height;

	public Texture2D(int width, int height) => (this.width, this.height) = (width, height);

	// Takes the size from PNG bytes; false for any other data.
	public bool LoadImage(byte[] data)
	{
		if (!data.AsSpan().StartsWith(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }))
			return false;
		(width, height) = (BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20)));
		return true;
	}
}

public class Sprite
{
	public Texture2D texture;

	public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
}

public class WWW : IDisposable
{
	public readonly string error;
	public readonly byte[] bytes = [];

	// Downloads at once: a coroutine that yields it resumes done.
	public WWW(string url)
	{
		try
		{
			var uri = new Uri(url);
			bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : new HttpClient().GetByteArrayAsync(uri).Result;
		}
		catch (Exception e) { error = e.Message; }
	}

	public void Dispose() { }
}

// Prefs persist as on a device: a key=value a line in PLAYERPREFS_FILE, else PlayerPrefs.txt.
public static class PlayerPrefs
{
	static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

	static Dictionary<string, string> Load()
	{
		var prefs = new Dictionary<string, string>();
		if (File.Exists(FilePath))
			foreach (var pair in File.ReadLines(FilePath).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2))
				prefs[pair[0]] = pair[1];
		return prefs;
	}

	public static string GetString(string key, string defaultValue) => Load().GetValueOrDefault(key, defaultValue);

	public static void SetInt(string key, int value)
	{
		var prefs = Load();
		prefs[key] = value.ToString();
		File.WriteAllLines(FilePath, prefs.Select(pair => pair.Key + "=" + pair.Value));
	}
}

public static class Application
{
	public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}
