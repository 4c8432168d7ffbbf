/*
 * Builds a white, fully opaque background layer of moving machinery: a cable with random rotation
 * and height, two gears turning in opposite directions, and a pair of pistons grouped in the
 * Pistol node with a random angle and position. Scene wraps a new instance in a scene for the
 * given window.
 */
using System.Collections.Generic;
using CocosSharp;

namespace TaltaVan.Logic.Effects
{
    public class Test : CCLayerColor
    {
        private CCPoint prevLoc;
        private List<CCPoint> points = new List<CCPoint>();
        private RenderTextureSave line = new RenderTextureSave();

        private CCNode Pistol = new CCNode();

        public Test()
            : base()
        {
            CCSprite back = new CCSprite("BackPiston1.png");
            CCSprite back1 = new CCSprite("BackPiston2.png");
            CCSprite back2 = new CCSprite("BackCable4.png");
            CCSprite back3 = new CCSprite("BackGear.png");
            // The same gear texture is used twice; the two copies counter-rotate at one turn per
            // 10 seconds.
            CCSprite back4 = new CCSprite("BackGear.png");

            back3.Position = new CCPoint(798, 37);
            back4.Position = new CCPoint(693, -15);

            back3.RunAction(new CCRepeatForever(new CCRotateBy(10, 360)));
            back4.RunAction(new CCRepeatForever(new CCRotateBy(10, -360)));

            back2.AnchorPoint = new CCPoint(0.5f, 0.5f);
            back2.Rotation = CCRandom.GetRandomInt(-180, 180);
            back2.Position = new CCPoint(400, CCRandom.GetRandomInt(100, 250));

            // back1 is placed one width of back plus 80 to the right of back.
            back1.Position = back.Position + new CCPoint(back.ContentSize.Width + 80, 0);
            // Repeats forever: eases 100 to the left over 3 s with an elastic overshoot, then
            // moves 100 back to the right over 3 s, so each cycle ends where it began.
            back1.RunAction(new CCRepeatForever(new CCSequence(new CCEaseElasticOut(new CCMoveBy(3, new CCPoint(-100, 0))), new CCMoveBy(3, new CCPoint(100, 0)))));

            Pistol.AddChild(back1);
            Pistol.AddChild(back);

            // Rotating and moving Pistol carries both piston sprites together.
            Pistol.Rotation = CCRandom.GetRandomInt(-30, 30);
            Pistol.Position = new CCPoint(CCRandom.GetRandomInt(-100, 200), CCRandom.GetRandomInt(100, 380));

            AddChild(back2);
            AddChild(back3);
            AddChild(back4);
            AddChild(Pistol);
            Opacity = 255;
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow window)
        {
            var scene = new CCScene(window);
            scene.AddChild(new Test());
            return scene;
        }

        #region Touch Handling

        public virtual void TouchesBegan(List<CCTouch> touches, CCEvent touchEvent)
        {
        }

        public virtual void TouchesMoved(List<CCTouch> touches, CCEvent touchEvent)
        {
        }

        public virtual void TouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
        }

        #endregion Touch Handling
    }
}
