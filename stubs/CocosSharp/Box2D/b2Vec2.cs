// Stand-in for Box2D's b2Vec2 (Box2D.Common): the two-float vector that the game passes to the physics
// and reads back from it (positions in metres, velocities in metres per second).
using System;

namespace Box2D.Common
{
    public struct b2Vec2
    {
        public float x;
        public float y;

        public b2Vec2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static readonly b2Vec2 Zero = new b2Vec2(0, 0);

        public void Set(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float Length
        {
            get { return (float)Math.Sqrt(x * x + y * y); }
        }

        public static b2Vec2 operator *(b2Vec2 v, float s)
        {
            return new b2Vec2(v.x * s, v.y * s);
        }

        public static b2Vec2 operator /(b2Vec2 v, float s)
        {
            return new b2Vec2(v.x / s, v.y / s);
        }

        // Helpers for the stand-in's own arithmetic.
        internal static b2Vec2 Add(b2Vec2 a, b2Vec2 b)
        {
            return new b2Vec2(a.x + b.x, a.y + b.y);
        }

        internal static b2Vec2 Sub(b2Vec2 a, b2Vec2 b)
        {
            return new b2Vec2(a.x - b.x, a.y - b.y);
        }

        internal static float Dot(b2Vec2 a, b2Vec2 b)
        {
            return a.x * b.x + a.y * b.y;
        }

        // Turns v by the angle whose cosine and sine are given.
        internal static b2Vec2 Rotate(b2Vec2 v, float cos, float sin)
        {
            return new b2Vec2(cos * v.x - sin * v.y, sin * v.x + cos * v.y);
        }
    }
}
