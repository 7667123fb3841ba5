// Stand-in for the Unity engine's vector and rotation maths, in its conventions: left-handed, y up,
// a rotation's forward is the rotation applied to (0, 0, 1).
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3 {
		internal readonly N.Vector3 value;

		public Vector3(float x, float y, float z) {
			value = new N.Vector3(x, y, z);
		}

		internal Vector3(N.Vector3 value) {
			this.value = value;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		/// <summary>
		/// Normalizing a zero vector gives NaN here, where Unity returns the zero vector.
		/// </summary>
		public Vector3 normalized => new Vector3(N.Vector3.Normalize(value));

		// In degrees.
		public static float Angle(Vector3 from, Vector3 to) {
			// A zero-length vector gives NaN here, where Unity's Angle returns 0.
			float cosine = N.Vector3.Dot(from.value, to.value) / (from.value.Length() * to.value.Length());
			return MathF.Acos(Math.Clamp(cosine, -1f, 1f)) * 180f / MathF.PI;
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return N.Vector3.Distance(a.value, b.value);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.value - b.value);

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", value.X, value.Y, value.Z);
		}
	}

	public struct Quaternion {
		internal readonly N.Quaternion value;

		Quaternion(N.Quaternion value) {
			this.value = value;
		}

		internal static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		// A rotation whose forward is the given direction, with no roll.
		public static Quaternion LookRotation(Vector3 forward) {
			N.Vector3 d = forward.value;
			float yaw = MathF.Atan2(d.X, d.Z);
			float pitch = MathF.Atan2(-d.Y, MathF.Sqrt(d.X * d.X + d.Z * d.Z));
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0f));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			return new Quaternion(N.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0f, 1f)));
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2}, {3:F2})", value.X, value.Y, value.Z, value.W);
		}
	}
}
