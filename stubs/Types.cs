// Stand-in for the Unity engine (UnityEngine): the value types, components, assets and static
// services the game's scripts call. Sound and art are blank placeholders; what they do is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Collision { }
	public class Collision2D { public GameObject gameObject; }
	public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

	public class Renderer : Component { public bool enabled = true; }
	public class SpriteRenderer : Renderer { public Sprite sprite; }
	public class Collider : Component { }
	public class Collider2D : Component { }
	public class Camera : Behaviour { public Rect rect = new Rect(0, 0, 1, 1); }
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public Vector2 position { get => transform.position; set => transform.position = value; }
	}
	public class Animator : Behaviour
	{
		/// <summary>
		/// Only prints here. Unity's animator stores the parameter, and its state machine reacts to
		/// it.
		/// </summary>
		public void SetBool(string name, bool value) => Debug.Log($"[Animator] {this.name} {name} = {value}");
	}

	public class AudioSource : Behaviour
	{
		public bool mute, isPlaying;
		public void Play() { isPlaying = true; Debug.Log($"[Audio] {name} plays{(mute ? " (muted)" : "")}"); }
		public void Pause() { isPlaying = false; Debug.Log($"[Audio] {name} paused"); }
		/// <summary>
		/// Only prints here. Unity plays the clip through a temporary object at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) =>
			Debug.Log($"[Audio] clip {clip?.name} at {position}");
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";
		public static int targetFrameRate;
		public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		/// <summary>
		/// Prints the link instead of opening it, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("[Application] open " + url);
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 320;
		public static int height { get; internal set; } = 568;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Input
	{
		public static Vector3 acceleration { get; internal set; }
	}

	public static class Time
	{
		public static float deltaTime => Engine.deltaTime;
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int seed { set => random = new System.Random(value); }
		public static int Range(int min, int max) => random.Next(min, max);
		/// <summary>
		/// Never returns max itself, because NextDouble stays below 1. Unity's float Range can
		/// return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> data = new SortedDictionary<string, object>();
		static T Get<T>(string key, T fallback) => data.TryGetValue(key, out var v) && v is T t ? t : fallback;
		public static int GetInt(string key) => Get(key, 0);
		public static float GetFloat(string key) => Get(key, 0f);
		public static string GetString(string key) => Get(key, "");
		public static void SetInt(string key, int value) => data[key] = value;
		public static void SetFloat(string key, float value) => data[key] = value;
		public static void SetString(string key, string value) => data[key] = value;
		public static bool HasKey(string key) => data.ContainsKey(key);
		public static void DeleteAll() => data.Clear();
	}

	public static class Resources
	{
		/// <summary>
		/// The body is empty, whereas Unity frees the assets that nothing refers to.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public static class QualitySettings
	{
		public static int masterTextureLimit;
	}
}
