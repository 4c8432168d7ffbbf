// Stand-in for Box2D's b2World (Box2D.Dynamics): the list of bodies, and a step that moves the
// dynamic bodies and bounces their circles off edges, polygons and other circles, then tells the
// contact listener which pairs began, go on or ended touching.
using System;
using System.Collections.Generic;
using Box2D.Collision;
using Box2D.Collision.Shapes;
using Box2D.Common;
using Box2D.Dynamics.Contacts;

namespace Box2D.Dynamics
{
    public class b2World
    {
        b2Vec2 gravity;
        b2ContactListener listener;
        internal int nextFixtureId;
        int stepCount;
        // Pairs that touched at the last step, by the ids of their fixtures (lower first).
        readonly Dictionary<(int, int), b2Contact> contacts = new Dictionary<(int, int), b2Contact>();
        readonly List<b2Contact> touching = new List<b2Contact>();

        public b2World(b2Vec2 gravity)
        {
            this.gravity = gravity;
        }

        public b2Body BodyList { get; private set; }

        public void SetContactListener(b2ContactListener listener)
        {
            this.listener = listener;
        }

        public b2Body CreateBody(b2BodyDef def)
        {
            var body = new b2Body(this, def);
            Link(body);
            return body;
        }

        internal void Link(b2Body body)
        {
            body.Prev = null;
            body.Next = BodyList;
            if (BodyList != null)
                BodyList.Prev = body;
            BodyList = body;
        }

        // The body leaves the list but keeps its own Next, so a loop that destroys as it goes
        // carries on; its fixtures no longer collide, and its contacts end at the next step.
        public void DestroyBody(b2Body body)
        {
            if (body.destroyed)
                return;
            body.destroyed = true;
            if (body.Prev != null)
                body.Prev.Next = body.Next;
            else
                BodyList = body.Next;
            if (body.Next != null)
                body.Next.Prev = body.Prev;
            body.fixtures.Clear();
        }

        // The iteration counts are taken as the game passes them; the stand-in resolves each touch
        // once per sub-step.
        public void Step(float dt, int velocityIterations, int positionIterations)
        {
            var movers = new List<b2Body>();
            var circles = new List<b2Fixture>();
            var others = new List<b2Fixture>();
            float fastest = 0, smallest = float.MaxValue;
            for (b2Body b = BodyList; b != null; b = b.Next)
            {
                bool dynamic = b.BodyType == b2BodyType.b2_dynamicBody;
                if (dynamic)
                {
                    movers.Add(b);
                    fastest = Math.Max(fastest, b.velocity.Length + gravity.Length * dt);
                }
                foreach (var f in b.fixtures)
                {
                    if (!dynamic)
                        others.Add(f);
                    else if (f.shape is b2CircleShape)
                    {
                        circles.Add(f);
                        smallest = Math.Min(smallest, ((b2CircleShape)f.shape).Radius);
                    }
                }
            }
            // A sub-step moves a body by at most a quarter of the smallest ball's radius, so a ball
            // meets an edge well before its centre could reach it.
            int count = 1;
            if (circles.Count > 0)
                count = (int)Math.Clamp(Math.Ceiling(fastest * dt / Math.Max(smallest / 4, 0.001f)), 1, 1000);
            float h = dt / count;
            stepCount++;
            touching.Clear();
            for (int s = 0; s < count; s++)
            {
                foreach (var b in movers)
                {
                    b.velocity = b2Vec2.Add(b.velocity, gravity * h);
                    b.position = b2Vec2.Add(b.position, b.velocity * h);
                }
                for (int i = 0; i < circles.Count; i++)
                {
                    for (int j = i + 1; j < circles.Count; j++)
                        if (circles[i].Body != circles[j].Body)
                            Resolve(circles[i], circles[j]);
                    // The deepest touch first: a ball on the face of one of a line's short edges is
                    // pushed out along that face before the next edges' end points could turn it.
                    b2Fixture a = circles[i];
                    float r = ((b2CircleShape)a.shape).Radius;
                    var touched = new List<(float, b2Fixture)>();
                    b2Vec2 n;
                    float depth;
                    foreach (var f in others)
                        if (f.shape.Touch(f.Body.position, f.Body.angle, a.Body.position, r, out n, out depth))
                            touched.Add((depth, f));
                    touched.Sort((x, y) => y.Item1.CompareTo(x.Item1));
                    foreach (var t in touched)
                        Resolve(a, t.Item2);
                }
            }
            // Listeners run after the bodies moved, so they may destroy bodies or move them.
            var ended = new List<b2Contact>();
            foreach (var pair in contacts)
                if (pair.Value.step != stepCount)
                    ended.Add(pair.Value);
            foreach (var c in ended)
                contacts.Remove(Key(c.FixtureA, c.FixtureB));
            var now = touching.ToArray();
            if (listener == null)
                return;
            foreach (var c in ended)
                listener.EndContact(c);
            foreach (var c in now)
            {
                if (!c.begun)
                {
                    c.begun = true;
                    listener.BeginContact(c);
                }
                b2Manifold old = c.manifold;
                c.manifold = new b2Manifold { normal = c.normal, pointCount = 1 };
                listener.PreSolve(c, old);
                var impulse = new b2ContactImpulse { normalImpulse = c.impulse };
                listener.PostSolve(c, ref impulse);
            }
        }

        static (int, int) Key(b2Fixture a, b2Fixture b)
        {
            return a.id < b.id ? (a.id, b.id) : (b.id, a.id);
        }

        static float InverseMass(b2Fixture f)
        {
            if (f.Body.BodyType != b2BodyType.b2_dynamicBody)
                return 0;
            float r = ((b2CircleShape)f.shape).Radius;
            float mass = f.density * (float)Math.PI * r * r;
            return mass > 0 ? 1 / mass : 1;
        }

        // Pushes the ball of fixture a out of fixture b and reflects their relative velocity along
        // the normal, with the larger restitution and the root of the frictions' product.
        void Resolve(b2Fixture a, b2Fixture b)
        {
            b2Body ba = a.Body, bb = b.Body;
            b2Vec2 n;
            float depth;
            if (!b.shape.Touch(bb.position, bb.angle, ba.position, ((b2CircleShape)a.shape).Radius, out n, out depth))
                return;
            float ia = InverseMass(a), ib = InverseMass(b);
            if (depth > 0)
            {
                ba.position = b2Vec2.Add(ba.position, n * (depth * ia / (ia + ib)));
                bb.position = b2Vec2.Sub(bb.position, n * (depth * ib / (ia + ib)));
            }
            float jn = 0;
            b2Vec2 rel = b2Vec2.Sub(ba.velocity, bb.velocity);
            float vn = b2Vec2.Dot(rel, n);
            if (vn < 0)
            {
                float e = Math.Max(a.restitution, b.restitution);
                float mu = (float)Math.Sqrt(a.friction * b.friction);
                jn = -(1 + e) * vn / (ia + ib);
                b2Vec2 p = n * jn;
                b2Vec2 tangent = b2Vec2.Sub(rel, n * vn);
                float vt = tangent.Length;
                if (vt > 0)
                    p = b2Vec2.Sub(p, tangent * (Math.Min(vt / (ia + ib), mu * jn) / vt));
                ba.velocity = b2Vec2.Add(ba.velocity, p * ia);
                bb.velocity = b2Vec2.Sub(bb.velocity, p * ib);
            }
            var key = Key(a, b);
            b2Contact c;
            if (!contacts.TryGetValue(key, out c))
            {
                c = a.id < b.id ? new b2Contact(a, b) : new b2Contact(b, a);
                contacts[key] = c;
            }
            if (c.step != stepCount)
            {
                c.step = stepCount;
                c.impulse = 0;
                touching.Add(c);
            }
            c.normal = n;
            c.impulse += jn;
        }
    }
}
