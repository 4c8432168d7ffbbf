/*
 * Sets up a story level with one ball, four Lazer modifiers and a SaveZone, calls AddAll, then
 * adds the level label and decorative sprites. Draw adds two line marks over the base drawing, and
 * Scene returns a new instance inside a CCScene.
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
    class Level31 : StoryLevel
    {
        public Level31()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            // 30 here, one below the 31 passed to SaveZone, the same offset as the other levels.
            LevelTag = 30;
            Balls.Add(new Ball(new CCPoint(50, 40), new CCPoint(0, 4), dotsController, 25, new CCSprite(GetBallForZone), _world));
            SaveZone = new SaveZone(true, 25, 31, this) { Position = new CCPoint(730, 410) };

            // The lasers share two first points: (160, 320) is paired with third points (480, 320)
            // and (160, 0), and (640, 160) with (320, 160) and (640, 480).
            Modificators.Add(new Lazer(new CCPoint(160, 320), new CCPoint(0, 0),new CCPoint(480, 320), new CCRect(820, -50, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(640, 160), new CCPoint(0, 0), new CCPoint(320, 160), new CCRect(830, -60, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(160, 320), new CCPoint(0, 0), new CCPoint(160, 0), new CCRect(820, -50, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(640, 160), new CCPoint(0, 0), new CCPoint(640, 480), new CCRect(820, -50, 50, 50)));

            AddAll();
            
            AddLevelLabel();
            Color = CCColor3B.White;

            //декорации
            this.AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(790, 428), Rotation = 90 });
            this.AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(731, 10), Rotation = 180 });
            // DecLaser sprites sit by the edges with rotation to match: 0 at y = 475, -90 at x =
            // 6, 180 at y = 5 and 90 at x = 795.
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(161, 475), Rotation = 0 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(480, 475), Rotation = 0 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(6, 360), Rotation = -90 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(315, 5), Rotation = 180 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(640, 5), Rotation = 180 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(795, 115), Rotation = 90 });
            this.AddChild(new CCSprite("DecCables1.png") { Position = new CCPoint(213, 476), Rotation = 0 });
        }
        protected override void Draw()
        {
            // Each mark is two 20-unit uprights joined by a crossbar at y = 7 or y = 473; the
            // bottom one sits around x = 160 and the top one around x = 640, the x values of the
            // two vertical lasers.
            base.Draw();
            CCDrawingPrimitives.Begin();

            CCDrawingPrimitives.LineWidth = 3f;
            CCDrawingPrimitives.DrawLine(new CCPoint(170, 20), new CCPoint(170, 0), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(150, 20), new CCPoint(150, 0), new CCColor4B(58, 58, 60));  
            CCDrawingPrimitives.DrawLine(new CCPoint(150, 7), new CCPoint(168, 7), new CCColor4B(58, 58, 60)); 

            CCDrawingPrimitives.DrawLine(new CCPoint(630, 460), new CCPoint(630, 480), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(650, 460), new CCPoint(650, 480), new CCColor4B(58, 58, 60));  
            CCDrawingPrimitives.DrawLine(new CCPoint(650, 473), new CCPoint(630, 473), new CCColor4B(58, 58, 60));  
            
            CCDrawingPrimitives.End();
        }
        public static CCScene Scene(CCWindow mainWindow)
        {
            // A new Level31 is built on every call, so each scene gets its own balls and lasers.
            var scene = new CCScene(mainWindow);
            Level31 layer = new Level31();
            scene.AddChild(layer);
            return scene;
        }
    }
}
