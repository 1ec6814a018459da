// Stand-in for the Unity engine: the value types the scripts use.
namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color red => new Color(1, 0, 0);

        /// <summary>
        /// Compares r, g and b exactly. This stub has no alpha channel, while Unity's Color has one
        /// and its == compares approximately.
        /// </summary>
        public static bool operator ==(Color left, Color right)
        {
            return left.r == right.r && left.g == right.g && left.b == right.b;
        }

        public static bool operator !=(Color left, Color right)
        {
            return !(left == right);
        }

        public override bool Equals(object other)
        {
            return other is Color color && this == color;
        }

        public override int GetHashCode()
        {
            return (r, g, b).GetHashCode();
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ")";
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// This stub has no components, whereas Unity's identity holds (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }

    public struct Bounds
    {
        public Vector3 size { get; internal set; }
    }

    /// <summary>Every ray looks down the z axis, so only its origin counts.</summary>
    public struct Ray
    {
        public Vector3 origin { get; internal set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }
}
