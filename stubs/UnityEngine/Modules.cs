// Stand-in for Unity: physics, rendering, audio, input, screen, time and application members, with no simulation, sound or window.
using System;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine;

public class Collider2D : Component
{
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
}

public class Animator : Component
{
    public Dictionary<string, float> floats = new Dictionary<string, float>();

    public void SetFloat(string name, float value) => floats[name] = value;
}

public record struct Material
{
    public Color color;
}

public class SpriteRenderer : Component
{
    public Material material;
    public bool flipX;
}

public class Camera : Component
{
    public static Camera main;
    public float orthographicSize = 5;

    public Camera() => main = this;
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
}

public class SerializeField : Attribute
{
}

public enum KeyCode
{
    Space
}

public static class Input
{
    internal static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
    internal static readonly Dictionary<KeyCode, bool> Keys = new Dictionary<KeyCode, bool>();

    public static Vector3 mousePosition { get; internal set; }

    public static float GetAxis(string axisName) => Axes.GetValueOrDefault(axisName);

    public static bool GetKey(KeyCode key) => Keys.GetValueOrDefault(key);
}

public static class Screen
{
    public static int width = 800;
    public static int height = 600;
}

public static class Time
{
    public static float fixedDeltaTime = 0.02f;
}

public static class Application
{
    public static void LoadLevel(string name) => Engine.LevelToLoad = name;

    public static void Quit() => Engine.Quit = true;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class WWW
{
    public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
}
