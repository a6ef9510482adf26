// Stand-in for Unity: vectors, rotations, colours and the math and random helpers the scripts call.
using System;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => new Vector2(0, 0);
    public static Vector2 right => new Vector2(1, 0);
    public static Vector2 up => new Vector2(0, 1);

    public Vector2 normalized
    {
        get
        {
            var length = (float)Math.Sqrt(x * x + y * y);
            return length == 0 ? zero : new Vector2(x / length, y / length);
        }
    }

    public static Vector2 Lerp(Vector2 a, Vector2 b, float t) => Vector3.Lerp(a, b, t);

    public override string ToString() => $"({x}, {y})";

    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new Vector3(0, 0, 1);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
    }

    public override string ToString() => $"({x}, {y}, {z})";

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
}

public record struct Quaternion(float x, float y, float z, float w)
{
    public static Quaternion AngleAxis(float angle, Vector3 axis)
    {
        var half = angle / Mathf.Rad2Deg / 2;
        var sin = (float)Math.Sin(half);
        return new Quaternion(axis.x * sin, axis.y * sin, axis.z * sin, (float)Math.Cos(half));
    }

    public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
    {
        var q = new Quaternion(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t), Mathf.Lerp(a.w, b.w, t));
        var length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
        return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
    }
}

public record struct Color(float r, float g, float b, float a)
{
    public static Color red => new Color(1, 0, 0, 1);
    public static Color green => new Color(0, 1, 0, 1);
}

public static class Mathf
{
    public const float Rad2Deg = 57.29578f;

    public static float Abs(float f) => Math.Abs(f);

    public static float Asin(float f) => (float)Math.Asin(f);

    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
}

public static class Random
{
    private static readonly System.Random random = new System.Random();

    public static float Range(float min, float max) => min + (max - min) * random.Next(16777217) / 16777216f;

    public static int Range(int min, int max) => random.Next(min, max);
}
