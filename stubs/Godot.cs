// A plain stand-in for the Godot 3 engine: only what Player calls, and Main, the start.
namespace Godot;
using System;

public record struct Vector2(float x, float y)
{
	public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
}

public record struct Vector3(float x, float y, float z)
{
	public Vector3 Normalized() => Length() == 0 ? this : this * (1 / Length());
	float Length() => MathF.Sqrt(x * x + y * y + z * z);
	public static Vector3 operator *(Vector3 v, float s) => new(v.x * s, v.y * s, v.z * s);
	public override string ToString() => $"({x}, {y}, {z})";
}

public record struct Transform(Vector3[] basis);

public record InputEvent;
public record InputEventMouseMotion(Vector2 Relative) : InputEvent;

public static class Input
{
	public enum MouseMode { Captured }
	internal static string[] held;
	public static void SetMouseMode(MouseMode mode) => GD.Print("mouse " + mode);
	public static bool IsActionPressed(string action) => Array.IndexOf(held, action) >= 0;
}

public static class GD
{
	public static void Print(string text) => Console.WriteLine(text);
}

public class Spatial
{
	float yaw;
	/// <summary>
	/// Any path gives a fresh node in this stub, unlike Godot, which looks the path up in the scene
	/// tree.
	/// </summary>
	public Spatial GetNode(string path) => new();
	public void RotateY(float angle) => yaw += angle;
	public Transform GlobalTransform => new([new(MathF.Cos(yaw), 0, -MathF.Sin(yaw)), new(0, 1, 0), new(MathF.Sin(yaw), 0, MathF.Cos(yaw))]);
	public virtual void _Ready() { }
	public virtual void _Input(InputEvent @event) { }
	public virtual void _PhysicsProcess(float delta) { }
}

public class RigidBody : Spatial
{
	/// <summary>
	/// Only prints the impulse here, whereas Godot changes the body's velocity.
	/// </summary>
	public void ApplyCentralImpulse(Vector3 impulse) => GD.Print("impulse " + impulse);
}

static class Engine
{
	// Each argument is a physics frame: comma-joined mouse motions (numbers) and actions held.
	static void Main(string[] args)
	{
		var player = new Player();
		player._Ready();
		foreach (var arg in args) {
			Input.held = arg.Split(',');
			foreach (var part in Input.held) if (float.TryParse(part, out var x)) player._Input(new InputEventMouseMotion(new(x, 0)));
			player._PhysicsProcess(1 / 60f);
		}
	}
}
