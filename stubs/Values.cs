// Stand-in for Unity's value types (UnityEngine): only the members that the scripts use.
namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion {
	public static Quaternion identity = new Quaternion();
}

/// <summary>
/// Holds the x and y of translation and scale only: the scripts pass no rotation but the identity.
/// </summary>
public struct Matrix4x4 {
	public float m00, m11, m03, m13;

	public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) {
		return new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
	}
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

	public bool Contains(Vector3 point) {
		return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}
}

public struct Color {
	public float r, g, b;
	public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
}
}
