// Stand-in for Box2D's shapes (Box2D.Collision.Shapes): circle, edge and convex polygon, in the
// coordinates of the body that holds them, with the test that the stand-in's b2World uses to find
// where a circle touches one of them.
using System;
using Box2D.Common;

namespace Box2D.Collision.Shapes
{
    public abstract class b2Shape
    {
        // Gap (metres) within which a circle still counts as touching a shape.
        internal const float Slop = 0.005f;

        internal virtual b2Shape Copy()
        {
            return (b2Shape)MemberwiseClone();
        }

        // Does a circle at world point c with radius r touch this shape when its body stands at pos,
        // turned by angle? normal points from the shape to the circle (world), depth is the overlap.
        internal bool Touch(b2Vec2 pos, float angle, b2Vec2 c, float r, out b2Vec2 normal, out float depth)
        {
            float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
            b2Vec2 local = b2Vec2.Rotate(b2Vec2.Sub(c, pos), cos, -sin);
            bool touches = TouchLocal(local, r, out normal, out depth);
            normal = b2Vec2.Rotate(normal, cos, sin);
            return touches;
        }

        internal abstract bool TouchLocal(b2Vec2 c, float r, out b2Vec2 normal, out float depth);

        // Nearest point to c on the segment a-b.
        internal static b2Vec2 Nearest(b2Vec2 a, b2Vec2 b, b2Vec2 c)
        {
            b2Vec2 e = b2Vec2.Sub(b, a);
            float len2 = b2Vec2.Dot(e, e);
            float t = len2 > 0 ? Math.Clamp(b2Vec2.Dot(b2Vec2.Sub(c, a), e) / len2, 0, 1) : 0;
            return b2Vec2.Add(a, e * t);
        }

        // Touch test against the point q of a shape, with fallback as the normal when c lies on q.
        internal static bool TouchPoint(b2Vec2 q, b2Vec2 c, float r, b2Vec2 fallback, out b2Vec2 normal, out float depth)
        {
            b2Vec2 d = b2Vec2.Sub(c, q);
            float dist = d.Length;
            normal = dist > 1e-6f ? d / dist : fallback;
            depth = r - dist;
            return dist < r + Slop;
        }
    }

    public class b2CircleShape : b2Shape
    {
        public float Radius;

        internal override bool TouchLocal(b2Vec2 c, float r, out b2Vec2 normal, out float depth)
        {
            return TouchPoint(b2Vec2.Zero, c, r + Radius, new b2Vec2(0, 1), out normal, out depth);
        }
    }

    public class b2EdgeShape : b2Shape
    {
        internal b2Vec2 v1, v2;

        public void Set(b2Vec2 v1, b2Vec2 v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }

        internal override bool TouchLocal(b2Vec2 c, float r, out b2Vec2 normal, out float depth)
        {
            b2Vec2 side = new b2Vec2(v1.y - v2.y, v2.x - v1.x);
            float len = side.Length;
            return TouchPoint(Nearest(v1, v2, c), c, r, len > 0 ? side / len : new b2Vec2(0, 1), out normal, out depth);
        }
    }

    public class b2PolygonShape : b2Shape
    {
        // Vertices counter-clockwise, and the outward normal of the side from vertex i to i + 1.
        internal b2Vec2[] vertices = new b2Vec2[0];
        internal b2Vec2[] normals = new b2Vec2[0];

        // A convex outline of 3 to 8 points, in either winding.
        public void Set(b2Vec2[] points, int count)
        {
            vertices = new b2Vec2[count];
            Array.Copy(points, vertices, count);
            float area = 0;
            for (int i = 0; i < count; i++)
            {
                b2Vec2 a = vertices[i], b = vertices[(i + 1) % count];
                area += a.x * b.y - b.x * a.y;
            }
            if (area < 0)
                Array.Reverse(vertices);
            normals = new b2Vec2[count];
            for (int i = 0; i < count; i++)
            {
                b2Vec2 e = b2Vec2.Sub(vertices[(i + 1) % count], vertices[i]);
                normals[i] = new b2Vec2(e.y, -e.x) / e.Length;
            }
        }

        internal override b2Shape Copy()
        {
            var copy = (b2PolygonShape)MemberwiseClone();
            copy.vertices = (b2Vec2[])vertices.Clone();
            copy.normals = (b2Vec2[])normals.Clone();
            return copy;
        }

        internal override bool TouchLocal(b2Vec2 c, float r, out b2Vec2 normal, out float depth)
        {
            int n = vertices.Length, face = 0;
            float separation = float.MinValue;
            for (int i = 0; i < n; i++)
            {
                float s = b2Vec2.Dot(normals[i], b2Vec2.Sub(c, vertices[i]));
                if (s > separation)
                {
                    separation = s;
                    face = i;
                }
            }
            normal = n > 0 ? normals[face] : new b2Vec2(0, 1);
            depth = r - separation;
            if (separation <= 0)
                return n > 0;
            // The centre is outside: the nearest point of the outline decides.
            b2Vec2 best = vertices[0];
            float bestDist = float.MaxValue;
            for (int i = 0; i < n; i++)
            {
                b2Vec2 q = Nearest(vertices[i], vertices[(i + 1) % n], c);
                float d = b2Vec2.Sub(c, q).Length;
                if (d < bestDist)
                {
                    bestDist = d;
                    best = q;
                }
            }
            return TouchPoint(best, c, r, normal, out normal, out depth);
        }
    }
}
