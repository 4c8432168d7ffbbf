// Stand-in for Box2D's bodies and fixtures (Box2D.Dynamics): b2BodyType, b2BodyDef, b2Body,
// b2FixtureDef and b2Fixture as the game creates and moves them. A body holds its position, angle
// and velocity; the stepping and collision are in the stand-in's b2World.
using System.Collections.Generic;
using Box2D.Collision.Shapes;
using Box2D.Common;

namespace Box2D.Dynamics
{
    public enum b2BodyType
    {
        b2_staticBody,
        b2_dynamicBody
    }

    public class b2BodyDef
    {
        public b2BodyType type;
        public b2Vec2 position;
        public object userData;
    }

    public class b2FixtureDef
    {
        public b2Shape shape;
        public float density;
        public float friction;
        public float restitution;
    }

    public class b2Fixture
    {
        internal readonly int id;
        internal readonly b2Shape shape;
        internal readonly float density, friction, restitution;

        internal b2Fixture(b2Body body, b2FixtureDef def, int id)
        {
            Body = body;
            this.id = id;
            // Callers re-use one shape object for many fixtures, so the fixture keeps a copy.
            shape = def.shape.Copy();
            density = def.density;
            friction = def.friction;
            restitution = def.restitution;
        }

        public b2Body Body { get; private set; }
    }

    public class b2Body
    {
        internal readonly List<b2Fixture> fixtures = new List<b2Fixture>();
        internal b2Vec2 position, velocity;
        internal float angle;
        internal bool destroyed;

        internal b2Body(b2World world, b2BodyDef def)
        {
            World = world;
            BodyType = def.type;
            position = def.position;
            UserData = def.userData;
        }

        public b2World World { get; private set; }
        public b2BodyType BodyType { get; private set; }
        public object UserData { get; private set; }

        // The world's list of bodies, newest first: Next is the body created before this one.
        public b2Body Next { get; internal set; }
        public b2Body Prev { get; internal set; }

        public b2Vec2 Position
        {
            get { return position; }
        }

        public float Angle
        {
            get { return angle; }
        }

        public b2Vec2 LinearVelocity
        {
            get { return velocity; }
            set { velocity = value; }
        }

        public void SetTransform(b2Vec2 position, float angle)
        {
            this.position = position;
            this.angle = angle;
        }

        // A fixture on a destroyed body stays out of the world: it does not collide.
        public b2Fixture CreateFixture(b2FixtureDef def)
        {
            var fixture = new b2Fixture(this, def, World.nextFixtureId++);
            fixtures.Add(fixture);
            return fixture;
        }
    }
}
