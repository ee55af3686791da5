// Stand-in for the Unity engine's value types: colours and vectors, compared by value.
namespace UnityEngine
{
    public record struct Color(float r, float g, float b, float a = 1)
    {
        public static Color white => new Color(1, 1, 1);
    }

    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    }

    public record struct Vector3(float x, float y, float z = 0)
    {
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}
