/*
 * Converts a point into barycentric weights for the triangle V1, V2, V3, and turns weights back
 * into a point; feeding Transformation's result into ReTransformation returns the original point,
 * since those weights sum to 1.
 */
using Microsoft.Xna.Framework;

namespace SAVEBALL.Logic
{
	class Baricentric2D
	{
		public Vector2 V1;
		public Vector2 V2;
		public Vector2 V3;

		public Baricentric2D(Vector2 V1, Vector2 V2, Vector2 V3)
		{
			this.V1 = V1;
			this.V2 = V2;
			this.V3 = V3;
		}

		public Vector3 Transformation(Vector2 Value)
		{
			float lambda1, lambda2, lambda3, t, s;
			float vx, v1x, v2x, v3x;
			float vy, v1y, v2y, v3y;
// Инициализация коэффициентов
			vx = Value.X - V1.X; v1x = V2.X - V1.X; v2x = V3.X - V1.X;
			vy = Value.Y - V1.Y; v1y = V2.Y - V1.Y; v2y = V3.Y - V1.Y;
// Вычисление лямбд
			t = v1x * v2y - v1y * v2x;
			s = vx * v2y - vy * v2x; lambda2 = s/t;
			s = v1x * vy - vx * v1y; lambda3 = s/t;
			lambda1 = 1 - lambda2 - lambda3;
			return new Vector3(lambda1, lambda2, lambda3);
		}

		public Vector2 ReTransformation(float m1, float m2, float m3)
		{
			return (V1*m1 + V2*m2 + V3*m3)/(m1 + m2 + m3);
		}
	}
}
