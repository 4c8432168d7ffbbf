/*
 * Builds one story level as a layer: the constructor fills Balls and Modificators, sets the
 * SaveZone, calls AddAll, then adds a top panel and the level label. Draw paints a small line mark
 * over the base drawing, and Scene wraps a new instance in a CCScene.
 */
using Android.OS;
using CocosSharp;
using Microsoft.Xna.Framework;
using TaltaVan.Logic;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level30 : StoryLevel
    {
        public Level30()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            // LevelTag is one less than the class number, 29 for Level30, while SaveZone below
            // gets 30; the other levels keep the same one-apart pairing.
            LevelTag = 29;
            Balls.Add(new Ball(new CCPoint(60, 40), new CCPoint(0, 3), dotsController, 25, new CCSprite(GetBallForZone), _world));
            
            // In each Lazer the first and third points share an x or a y, for example (200, 360)
            // and (200, 0) share x = 200.
            Modificators.Add(new Lazer(new CCPoint(200, 360), new CCPoint(0, 0), new CCPoint(200, 0), new CCRect(830, -60, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(400, 240), new CCPoint(0, 0), new CCPoint(400, 120), new CCRect(830, -60, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(600, 360), new CCPoint(0, 0), new CCPoint(600, 120), new CCRect(830, -50, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(200, 360), new CCPoint(0, 0), new CCPoint(600, 360), new CCRect(830, -60, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(400, 120), new CCPoint(0, 0), new CCPoint(600, 120), new CCRect(830, -60, 50, 50)));


            SaveZone = new SaveZone(true, 25, 30, this) { Position = new CCPoint(500, 180) };
            AddAll();

            CCSprite topPanel = new CCSprite("DecPanel.png") { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(327, 468), Rotation = 0 };
            base.AddChild(topPanel);
            AddLevelLabel();
            Color = CCColor3B.White;
            
            
        }
        protected override void Draw()
        {
            // base.Draw() runs first, so these lines go over it; uprights at x = 190 and 210,
            // crossed at y = 7, centre on the first laser's x = 200.
            base.Draw();
            CCDrawingPrimitives.Begin();

            CCDrawingPrimitives.LineWidth = 3f;
            CCDrawingPrimitives.DrawLine(new CCPoint(210, 20), new CCPoint(210, 0), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(190, 20), new CCPoint(190, 0), new CCColor4B(58, 58, 60));  
            CCDrawingPrimitives.DrawLine(new CCPoint(210, 7), new CCPoint(190, 7), new CCColor4B(58, 58, 60));  
            
            CCDrawingPrimitives.End();
        }
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            Level30 layer = new Level30();
            scene.AddChild(layer);
            return scene;
        }
    }
}
