/*
 * Defines a mine obstacle that slides back and forth along one axis and kills a Ball that touches
 * it. The constructor scales the node to the requested size and sets travel limits of 0 to 800
 * horizontally or 0 to 480 vertically, which the six-argument constructor replaces. Run must be
 * called to start the per-frame OnStep that moves the mine. Reset restores the starting position,
 * speed and visibility.
 */
using System;
using CocosSharp;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using CocosDenshion;

namespace TaltaVan.Logic.LevelObjects
{
    class HeavyMine : LevelObject
    {
        private CCSize Size;
        public float TotalVelocity;
        private CCPoint _startPoint;
        private float _startTotalVelocity;
        public Aligment Direction;
        public float MaxPosition;
        public float MinPosition;
        public CCRect Bounds
        {
            get
            {
                // Bounds is centred on Position and uses the requested Size, not the scaled sprite
                // size.
                return new CCRect(PositionX - Size.Width / 2, PositionY - Size.Height / 2, Size.Width, Size.Height);
            }
        }

        public HeavyMine(CCPoint StartPoint, float totalVelocity, Aligment direction, CCSize size)
        {
            _startPoint = StartPoint;
            _startTotalVelocity = totalVelocity;
            Position = StartPoint;
            TotalVelocity = totalVelocity;

            CCSprite sprite = new CCSprite("Mine.png");
            sprite.BlendFunc = CCBlendFunc.NonPremultiplied;
            Size = size;
            float W = sprite.ContentSize.Width;
            float H = sprite.ContentSize.Height;
            // The factors map the sprite to the requested size and then get 0.2 added; for
            // example, a 64-pixel sprite asked to be 32 wide gets 0.5 + 0.2 = 0.7.
            ScaleX = size.Width / W;
            ScaleY = size.Height / H;
            ScaleX += 0.2f;
            ScaleY += 0.2f;
            Skin = new CCNode();
            Skin.AddChild(sprite);
            AddChild(Skin);
            Direction = direction;
            // Only the inner Skin spins, one turn per 20 seconds, so Position and collision are
            // unaffected.
            Skin.RunAction(new CCRepeatForever(new CCRotateBy(20, 360)));
            MinPosition = 0;
            if (direction == Aligment.Horizonal)
                MaxPosition = 800;
            else
                MaxPosition = 480;
        }
        public void Run()
        {
            Schedule(OnStep);
        }
        public HeavyMine(CCPoint StartPoint, float totalVelocity, Aligment direction, CCSize size, float Min, float Max)
            : this(StartPoint, totalVelocity, direction, size)
        {
            // Replaces the limits set by the chained constructor.
            MaxPosition = Max;
            MinPosition = Min;
        }
        public HeavyMine()
            : base()
        {

        }
        public override void Reset()
        {
            Position = _startPoint;
            TotalVelocity = _startTotalVelocity;
            this.Visible = true;
        }
        private void OnStep(float dt)
        {
            // TotalVelocity is added once per step without using dt, so speed is in units per
            // frame.
            if (Direction == Aligment.Horizonal)
                Position += new CCPoint(TotalVelocity, 0);
            else
                Position += new CCPoint(0, TotalVelocity);

            // When an edge reaches a limit the sign flips; for example, with Max 800 and velocity
            // 3, the step that puts the right edge at or past 800 makes the velocity −3.
            if (Direction == Aligment.Horizonal && (Position.X - ContentSize.Width / 2 <= MinPosition || Position.X + ContentSize.Width / 2 >= MaxPosition)
                || Direction == Aligment.Vertival && (Position.Y - ContentSize.Height / 2 <= MinPosition || Position.Y + ContentSize.Height / 2 >= MaxPosition))
                TotalVelocity *= -1;
        }

        public override bool CheckCollision(LevelObject ball, Level level)
        {
            // Circle test that uses half of Size.Height as the mine's radius.
            if (ball is Ball && CCPoint.Distance(ball.Position, Position) < ball.Radius + Size.Height / 2)
            {
                CollisionReaction(ball, level);
                return true;
            }
            return false;
        }

        public override void CollisionReaction(LevelObject ball, Level level)
        {
            if (ball is Ball)
            {
                // Plays the mine sound, then passes this mine to the ball's Dead method.
                Audio.Mine.Play(false);
                (ball as Ball).Dead(this);
            }
        }
    }
}
