/*
 * Reacts to Box2D contacts only after they are solved. A ball found outside the 800 by 480 area
 * dies, and a ball hitting a Wall or any static body plays a collision sound. Sounds are capped
 * through the shared MusicNode.COLLISION_PERFORMING_COUNT: each play raises it, and a one-shot
 * timer on the level lowers it 0.2 seconds later.
 */
using Box2D.Dynamics;
using TaltaVan.Logic.Walls;
using Box2D.Dynamics.Contacts;
using Box2D.Collision;
using System;
using CocosSharp;
using TaltaVan.Logic;

namespace TaltaVan.Logic
{
    class MyContactListener : b2ContactListener
    {
        private Level level;
        public MyContactListener(Level level)
        {
            this.level = level;
        }

        public override void PreSolve(b2Contact contact, b2Manifold oldManifold)
        {
        }
        public override void BeginContact(b2Contact contact)
        {
        }
        public override void EndContact(b2Contact contact)
        {
        }
        static Action<float> ae;
        static Action<float> af;
        public override void PostSolve(b2Contact contact, ref b2ContactImpulse impulse)
        {
            if (contact.FixtureB.Body.UserData is Ball || contact.FixtureA.Body.UserData is Ball)
            {                
                    Ball ball = (contact.FixtureB.Body.UserData as Ball) ?? (contact.FixtureA.Body.UserData as Ball);
                    // The edges count as inside: a ball at x = 800 lives, while one at 800.5 dies.
                    if (ball.PositionX < 0 || ball.PositionX > 800
                        || ball.PositionY < 0 || ball.PositionY > 480
                        )
                    {
                        ball.Dead(level);
                    }             
            }

            // A ball against a Wall that is also a static body is handled by this block only.
            if ((contact.FixtureA.Body.UserData is Wall) && (contact.FixtureB.Body.UserData is Ball) || (contact.FixtureB.Body.UserData is Wall) && (contact.FixtureA.Body.UserData is Ball))
            {
                // Five plays within 0.2 s use up the cap; a sixth hit is silent until the first
                // timer fires.
                if (MusicNode.COLLISION_PERFORMING_COUNT < 5)
                {
                    MusicNode.COLLISION_PERFORMING_COUNT++;
                    Audio.PlayCollision();
                    // If the level is removed before the 0.2 seconds pass, the decrement may never
                    // run; the next level starts the shared count from zero.
                    level.ScheduleOnce((float item) =>
                    {
                        MusicNode.COLLISION_PERFORMING_COUNT--;
                    }, 0.2f);
                }
            }
            else if ((contact.FixtureA.Body.BodyType == b2BodyType.b2_staticBody) && (contact.FixtureB.Body.UserData is Ball) || (contact.FixtureB.Body.BodyType == b2BodyType.b2_staticBody) && (contact.FixtureA.Body.UserData is Ball))
            {
                if (MusicNode.COLLISION_PERFORMING_COUNT < 5)
                {
                    MusicNode.COLLISION_PERFORMING_COUNT++;
                    Audio.PlayCollision();
                    level.ScheduleOnce((float item) =>
                    {
                        MusicNode.COLLISION_PERFORMING_COUNT--;
                    }, 0.2f);
                }
            }
        }
    }
}
