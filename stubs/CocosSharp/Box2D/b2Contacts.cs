// Stand-in for Box2D's contact reporting: b2Contact (Box2D.Dynamics.Contacts), b2Manifold
// (Box2D.Collision), b2ContactImpulse and the b2ContactListener that the game derives from
// (Box2D.Dynamics). b2World calls the listener after each step.
using Box2D.Collision;
using Box2D.Common;
using Box2D.Dynamics;
using Box2D.Dynamics.Contacts;

namespace Box2D.Collision
{
    public class b2Manifold
    {
        // How the pair touched at the step that made this manifold: none (0) or one point.
        internal b2Vec2 normal;
        internal int pointCount;
    }
}

namespace Box2D.Dynamics
{
    public struct b2ContactImpulse
    {
        // Sum of the impulses along the normal that the step applied to the pair.
        internal float normalImpulse;
    }

    public abstract class b2ContactListener
    {
        public virtual void BeginContact(b2Contact contact)
        {
        }

        public virtual void EndContact(b2Contact contact)
        {
        }

        public virtual void PreSolve(b2Contact contact, b2Manifold oldManifold)
        {
        }

        public virtual void PostSolve(b2Contact contact, ref b2ContactImpulse impulse)
        {
        }
    }
}

namespace Box2D.Dynamics.Contacts
{
    public class b2Contact
    {
        internal b2Manifold manifold = new b2Manifold();
        internal b2Vec2 normal;
        internal float impulse;
        internal int step;
        internal bool begun;

        internal b2Contact(b2Fixture a, b2Fixture b)
        {
            FixtureA = a;
            FixtureB = b;
        }

        public b2Fixture FixtureA { get; private set; }
        public b2Fixture FixtureB { get; private set; }
    }
}
