/*
 * Represents a ball as a node tied to a Box2D dynamic circle body. Each constructor sets Radius,
 * Velocity and Position, builds the body through PhysStuff and schedules OnStep every frame. Pixel
 * values are divided by PTM_Ratio (32) to get body units. OnStep holds the body at the speed the
 * ball was created with and checks the node against the window. Dead sets isDead, stops the body
 * and, under a Level, runs a timed death sequence that pauses the level's updates and later
 * resumes them. ToDefault restores the start point and velocity, resets the level and clears
 * isDead.
 */
using System;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using Box2D.Dynamics;
using Box2D.Collision.Shapes;
using Microsoft.Xna.Framework;
using Box2D.Common;
using TaltaVan.Logic.Menu;

namespace TaltaVan.Logic
{
    public class Ball : LevelObject
    {
        /// <summary>
        /// Sprite scaled to the ball's diameter; the color constructor leaves it null and adds no
        /// child.
        /// </summary>
        CCSprite image;


        DotsController DotsCont;

        CCColor4B color;

        //PhysicsStautff

        b2Fixture _ballFixture;
        b2BodyDef ballBodyDef;
        public b2Body ballBody;

        b2CircleShape circle;
        b2FixtureDef ballShapeDef;

        /// <summary>
        /// Destroys the body through the world that owns it, so the body stops moving and
        /// colliding.
        /// </summary>
        public void RemoovePhysBody()
        {
            ballBody.World.DestroyBody(ballBody);
        }
        /// <summary>
        /// Builds the body from the node's current position, Radius and Velocity, so those must be
        /// set before the call.
        /// </summary>
        void PhysStuff(b2World _world)
        {
            ballBodyDef = new b2BodyDef();
            ballBodyDef.type = b2BodyType.b2_dynamicBody;
            // Converts the pixel position to body units: a node at (320, 160) is placed at (10,
            // 5).
            ballBodyDef.position.Set(PositionX / PTM_Ratio, PositionY / PTM_Ratio);
            ballBodyDef.userData = this;
            ballBody = _world.CreateBody(ballBodyDef);

            circle = new b2CircleShape();
            circle.Radius = Radius / PTM_Ratio;
            ballShapeDef = new b2FixtureDef();
            ballShapeDef.shape = circle;
            ballShapeDef.density = 1;
            ballShapeDef.friction = 0;
            // Zero friction and full restitution let collisions turn the ball without slowing it;
            // OnStep corrects any speed drift that remains.
            ballShapeDef.restitution = 1;

            _ballFixture = ballBody.CreateFixture(ballShapeDef);
          

            b2Vec2 v = new b2Vec2(Velocity.X, Velocity.Y);
            ballBody.LinearVelocity = v;
        }


        /// <summary>
        /// Initial velocity, which ToDefault gives back to the body.
        /// </summary>
        public CCPoint Velocity;

        CCPoint StartPoint;

        public CCPoint lastposition;

        public CCPoint currentposition;

        /// <summary>
        /// Pixels per body unit. The initializer runs before any constructor body, so PhysStuff
        /// already sees 32.
        /// </summary>
        float PTM_Ratio = 32.0f;

        /// <summary>
        /// Speed the body is held at: the length of the constructor's velocity, so (3, 4) gives 5.
        /// </summary>
        float internalVelocity;

        public bool AnimOfDead = true;
        /// <summary>
        /// Set by Dead and cleared by ToDefault. While it is set, OnStep stops correcting speed, so
        /// the zero velocity from Dead holds.
        /// </summary>
        public bool isDead=false;

        public Ball(CCPoint position, CCPoint velocity, DotsController dots, int radius, String SpritePath,b2World world)
        {
            image = new CCSprite(SpritePath);

            internalVelocity = velocity.Length;
            float ballImageWidth = image.ContentSize.Width;
            float ballImageHeight = image.ContentSize.Height;
            DotsCont = dots;
            Radius = radius;
            // Scales the sprite so its width equals the diameter: a 64-pixel image with radius 16
            // gets 32 / 64 = 0.5.
            image.ScaleX = 2 * radius / ballImageWidth;
            image.ScaleY = 2 * radius / ballImageHeight;
            Velocity = velocity;
            Position = position;
            AddChild(image);

            // Runs after Radius, Velocity and Position are set, because the body is built from
            // them.
            PhysStuff(world);
          
            StartPoint = position;


            Schedule(OnStep);
        }
        /// <summary>
        /// Same setup as the sprite-path constructor, but the caller supplies the sprite, which
        /// becomes this node's child.
        /// </summary>
        public Ball(CCPoint position, CCPoint velocity, DotsController dots, int radius, CCSprite Sprite, b2World world)
        {
            image = Sprite;
            StartPoint = position;
            internalVelocity = velocity.Length;
            float ballImageWidth = image.ContentSize.Width;
            float ballImageHeight = image.ContentSize.Height;
            Radius = radius;
            DotsCont = dots;
            image.ScaleX = 2 * radius / ballImageWidth;
            image.ScaleY = 2 * radius / ballImageHeight;
            Velocity = velocity;
            Position = position;
            AddChild(image);
            PhysStuff(world);
            Schedule(OnStep);
        }
        /// <summary>
        /// Physics-only ball: it stores the color but creates no sprite, so nothing is added as a
        /// child.
        /// </summary>
        public Ball(CCPoint position, CCPoint velocity, DotsController dots,int radius, CCColor4B color,b2World world)
        {
            this.color = color;
            internalVelocity = velocity.Length;
            Radius = radius;
            StartPoint = position;
            DotsCont = dots;
            Velocity = velocity;
            Position = position;

            PhysStuff(world);

         
            Schedule(OnStep);
        }
        public void OnStep(float dt)
        {
           
            float koef;




            // Rescales the velocity to the target speed when the two differ by more than 1,
            // keeping its direction: at target 5 and speed 8, koef 0.625 turns (8, 0) into (5, 0).
            if (Math.Abs(ballBody.LinearVelocity.Length - internalVelocity) > 1)
                if (!isDead)
                {
                    koef = internalVelocity / ballBody.LinearVelocity.Length;
                    ballBody.LinearVelocity *= koef;
                }

            try
            {

                // A ball outside the window is moved back to the body's previous position. Any
                // exception in this check, for example with no Window or Prev, kills a living ball.
                if (!new CCRect(0, 0, Window.WindowSizeInPixels.Width, Window.WindowSizeInPixels.Height).ContainsPoint(this.Position))
                {
                    SetNewPosition(ballBody.Prev.Position.x * PTM_Ratio, ballBody.Prev.Position.y * PTM_Ratio);
                }
            }
            catch { if (!isDead) Dead(Parent); }

        }

        /// <summary>
        /// Moves the body, not the node. It takes pixel coordinates and resets the body's angle to
        /// 0.
        /// </summary>
        public void SetNewPosition(float x, float y)
        {

            ballBody.SetTransform(new b2Vec2(x / PTM_Ratio, y / PTM_Ratio), 0);
        }
        /// <summary>
        /// Starts the death. A HeavyMine killer gets a 0.7 s wait in the middle step and the mine's
        /// explosion; other killers skip that wait.
        /// </summary>
        public void Dead(CCNode Killer)
        {
            CCSprite blow = null;
            isDead = true;

            float delay=0;
            if (Killer is Logic.LevelObjects.HeavyMine)
                delay = 0.7f;


            // Level-only effects: counts the death in the level and in the global settings, turns
            // the level's bf node red, and stops the level's OnStep until a later callback
            // schedules it again.
            if (Parent is Level)
            {

                (this.Parent as Level).Statistics.currentDeathes += 1;
                Logic.GlobalGameSettings.currentSettings.TotalDeathes += 1;
                Level lvl = this.Parent as Level;
                (this.Parent as Level).bf.Opacity = 100;           
                (this.Parent as Level).bf.Color = CCColor3B.Red;
                (this.Parent as Level).Unschedule(lvl.OnStep);
                (this.Parent as Level).bf.RunAction(
                    new CCSequence(
                        new CCSpawn(new CCFadeTo(0.5f,0),new CCCallFunc(()=> 
                            {


                                // The ball slides to the mine over 0.3 s while the mine's first
                                // skin child tints white and its TotalVelocity is halved.
                                if (Killer is Logic.LevelObjects.HeavyMine)
                                {
                                    RunAction(new CCMoveTo(0.3f, Killer.Position));
                                    (Killer as Logic.LevelObjects.HeavyMine).Skin.Children[0].RunAction(new CCTintTo(delay, 255, 255, 255));
                                    
                                    (Killer as Logic.LevelObjects.HeavyMine).TotalVelocity /= 2;
                                }
                            }),
                        new CCSequence(new CCScaleTo(delay, 1), new CCCallFunc(() => 
                            {
                               Visible = false;
                               if(Killer is Logic.LevelObjects.HeavyMine)
                               {
                                   Logic.LevelObjects.HeavyMine mine = Killer as Logic.LevelObjects.HeavyMine;

                                   mine.Visible = false;

                                   // Tag 12 lets the later callback remove the blast with
                                   // RemoveAllChildrenByTag.
                                   blow = new CCSprite("Blow.png");

                                   blow.RunAction(new CCSequence(new CCFadeIn(.2f),new CCFadeOut(0.2f)));

                                   blow.Scale = 0;
                                   blow.RunAction(new CCScaleTo(0.2f, 2));
                                   blow.Tag = 12;

                                   blow.Position = Killer.Position;
                                   lvl.AddChild(blow);

                                   // Spawns 26 dust sprites (i runs from 0 to 25 inclusive) at
                                   // random points inside the mine's bounds.
                                   for (int i = 0; i <= 25; i++)
                                   {
                                       CCSprite stuff = new CCSprite("MineDust.png");
                                       stuff.PositionX = mine.PositionX + CCRandom.GetRandomInt((int)-mine.Bounds.Size.Width / 2, (int)mine.Bounds.Size.Width / 2);
                                       stuff.PositionY = mine.PositionY + CCRandom.GetRandomInt((int)-mine.Bounds.Size.Height / 2, (int)mine.Bounds.Size.Height / 2);
                                       stuff.Rotation = CCRandom.GetRandomInt(-180, 180);

                                       // Each sprite flies outward 20 times its offset from the
                                       // center over 1 s: a sprite 3 pixels right of center moves
                                       // 60 pixels right.
                                       stuff.RunAction(new CCMoveBy(1,(stuff.Position - mine.Position) * 20));

                                       // Each sprite removes itself after its 1 s fade, so none
                                       // are left behind.
                                       stuff.RunAction(new CCSequence(new CCFadeOut(1), new CCCallFunc(() => { stuff.RemoveFromParent(); stuff = null; })));
                                     




                                       lvl.AddChild(stuff);
                                   }
                               }


                               // Spawns 26 ball pieces within Radius of the ball's position; they
                               // move and fade like the dust.
                               for (int i = 0; i <= 25; i++)
                               {
                                   CCSprite stuff = new CCSprite("Piece1.png");
                                   stuff.PositionX = this.PositionX + CCRandom.GetRandomInt(-Radius, Radius);
                                   stuff.PositionY = this.PositionY + CCRandom.GetRandomInt(-Radius, Radius);
                                   stuff.Rotation = CCRandom.GetRandomInt(-180, 180);

                                   stuff.RunAction(new CCMoveBy(1,(stuff.Position - this.Position) * 20));

                                   stuff.RunAction(new CCSequence(new CCFadeOut(1), new CCCallFunc(() => { stuff.RemoveFromParent(); stuff=null; })));
                               

                                   lvl.AddChild(stuff);
                               }
                            
                            
                            }))),
                       new CCScaleTo(1.5f, 1), new CCCallFunc(() => 
                       {

                           (this.Parent as Level).bf.Color = CCColor3B.White;

                           if (blow != null)
                               blow.Visible = false;
                           lvl.RemoveAllChildrenByTag(12, true);
                           blow = null;

                            // The ball is shown again at opacity 0, and the level's OnStep is
                            // scheduled again.
                            Visible = true;
 
                            Opacity = 0;
                             lvl.Schedule(lvl.OnStep);


                       }),
                               new CCFadeOut(1),
                               new CCCallFunc(()=>

                                   {
                                       // Once bf has faded out over 1 s, it is taken off the
                                       // level.
                                       lvl.bf.RemoveFromParent();
                                   }


                                   )

                       
                                                    ));
                    


                (this.Parent as Level).AddChild((this.Parent as Level).bf, 1);
            }



            // Runs whether or not the parent is a Level. Because isDead is set, OnStep leaves this
            // zero velocity alone.
            ballBody.LinearVelocity = new b2Vec2(0, 0);


        }

        /// <summary>
        /// Revives the ball: the body and node go back to StartPoint with the initial Velocity, and
        /// the parent Level resets.
        /// </summary>
        public void ToDefault()
        {
         
            SetNewPosition(StartPoint.X,StartPoint.Y);
            ballBody.LinearVelocity = new b2Vec2(Velocity.X, Velocity.Y);
            Position = new CCPoint(StartPoint.X, StartPoint.Y);
            if (Parent is Level) (this.Parent as Level).Reset();
            // Cleared last, so OnStep resumes speed correction only after the velocity has been
            // restored.
            isDead = false;
            

        }

        /// <summary>
        /// Sets the body velocity directly. While the ball is alive, OnStep rescales it to the
        /// stored speed when the lengths differ by more than 1, so with speed 5, (3, 0) becomes (5,
        /// 0).
        /// </summary>
        public void SetNewVelocity(int dx, int dy)
        {
            ballBody.LinearVelocity = new b2Vec2(dx, dy);
        }
    }
}
