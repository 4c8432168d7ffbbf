/*
 * Turns a ball's touch into a burst of coins in a time-mode level. The constructor builds a cell
 * sprite with three small coins looping in small squares, scaled to the radius. Contact stores the
 * level, which OnStep uses later. Reaction sends Count new coins from this position to random
 * points on the visible area and hides this node. OnStep, scheduled from Reaction, hands the coins
 * to the level's modificator list once 20 calls have passed, then removes this node.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.TimeMode;

namespace TaltaVan.Logic.Modificators
{
    internal class GoodCoinsAdder: Modificator
    {
        private int Count;
        private Level level;
        private List<Modificator> toAdd;
        private int timestamp;

        public GoodCoinsAdder(CCPoint position, int radius, int count)
        {
            Position = position;
            this.radius = radius;
            this.Count = count;
            Skin = new CCSprite("Cell.png");
            float width = Skin.ContentSize.Width;
            float height = Skin.ContentSize.Height;
            for (int i = 0; i < 3; i++)
            {
                // Each coin moves 10 right, 10 up, 10 left and 10 down, one second per leg, so it
                // is back at its start every four seconds and repeats.
                CCAction move =
                    new CCRepeatForever(new CCSequence(new CCMoveBy(1, new CCPoint(10, 0)), new CCMoveBy(1, new CCPoint(0, 10)),
                                                       new CCMoveBy(1, new CCPoint(-10, 0)),
                                                       new CCMoveBy(1, new CCPoint(0, -10))));
                var child = new CCSprite(Sprites.TimeModeSheet["CoinSmall"]);
                child.BlendFunc = CCBlendFunc.NonPremultiplied;
                // Starts at the skin's centre, offset by a random amount between -20 and 20 on
                // each axis.
                child.Position = new CCPoint(Skin.ContentSize.Width / 2, Skin.ContentSize.Height / 2) -
                                 new CCPoint(CCRandom.GetRandomInt(-20, 20), CCRandom.GetRandomInt(-20, 20));
                child.Rotation = CCRandom.GetRandomInt(0, 180);
                child.RunAction(move);
                Skin.AddChild(child, -1);
            }
            this.radius = radius;
            // With radius 30 and a 60-wide texture the scale is 60/60 + 0.2 = 1.2, so the skin is
            // drawn 72 wide, a little larger than the 60-wide contact circle.
            Skin.ScaleX = (2 * radius) / width + 0.2f;
            Skin.ScaleY = (2 * radius) / height + 0.2f;
            AddChild(Skin);
        }

        public override bool Contact(Ball ball, Level level)
        {
            this.level = level;
            if (Lazer.Rast(ball.Position, Position) <= ball.Radius + this.radius)
            {
                return true;
            }
            return false;
        }

        public override void Reaction(Ball ball, Level level)
        {
            if (level is TimeModeLevel)
            {
                toAdd = new List<Modificator>();
                for (int i = 0; i < Count; i++)
                {
                    CCPoint end = new CCPoint(CCRandom.GetRandomInt(0, (int) VisibleBoundsWorldspace.Size.Width),
                                              CCRandom.GetRandomInt(0, (int) VisibleBoundsWorldspace.Size.Height));
                    // Coins become children of the level at once but join its Modificators list
                    // only in OnStep.
                    var s = new GoodCoin(Position, 10F, 15);
                    toAdd.Add(s);
                    var ac = new CCMoveTo(1, end);
                    s.RunAction(ac);
                    level.AddChild(s);
                }
                Visible = false;
                Audio.PlayModificator();
                (level as TimeModeLevel).Modificators.Remove(this);
            }
            base.Reaction(ball, level);
            this.Schedule(this.OnStep);
        }

        private void OnStep(float dt)
        {
            // Only Reaction in a time-mode level sets toAdd, so in any other level nothing is ever
            // transferred. The equality makes the transfer happen once, on the call where the
            // counter has reached 20, which is the 21st call.
            if (timestamp == 20 && toAdd != null)
            {
                foreach (var modificator in toAdd)
                {
                    (level as TimeModeLevel).Modificators.Add(modificator);
                }
                RemoveFromParent(true);
            }
            timestamp++;
        }
    }
}
