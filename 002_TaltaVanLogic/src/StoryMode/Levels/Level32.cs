/*
 * Builds a story level with six Lazer modifiers, two balls and a SaveZone, then calls AddAll and
 * adds the label and decorative sprites. Draw marks two laser columns with line shapes, and Scene
 * returns a fresh instance in a CCScene.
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
    class Level32 : StoryLevel
    {
        public Level32()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            LevelTag = 31;
            
            // Each Lazer here gets its own CCRect, for example (10, 490) for the first and (810,
            // 0) for the fourth, where Level30 and Level31 put every rect near (820 to 830, -50 to
            // -60).
            Modificators.Add(new Lazer(new CCPoint(150, 0), new CCPoint(0, 0), new CCPoint(150, 380), new CCRect(10, 490, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(310, 480), new CCPoint(0, 0), new CCPoint(310, 100), new CCRect(40,490, 50, 50)));
            // The x = 150 and x = 310 lasers end at y = 380 and y = 100, short of the far edge,
            // while this x = 460 one spans from y = 480 to 0.
            Modificators.Add(new Lazer(new CCPoint(460, 480),  new CCPoint(0, 0), new CCPoint(460, 0), new CCRect(470, -40 , 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(460, 20), new CCPoint(0, 0), new CCPoint(800, 20), new CCRect(810, 0, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(780, 20), new CCPoint(0, 0), new CCPoint(780, 480), new CCRect(800, 490, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(460, 460), new CCPoint(0, 0), new CCPoint(800, 460), new CCRect(810, 440, 50, 50)));
            
            Balls.Add(new Ball(new CCPoint(60, 30), new CCPoint(0, 4), dotsController, 25, new CCSprite(GetBallForZone), _world));
            // The second ball starts at (620, 260) with (-2, 0), inside the area bounded by lasers
            // at x = 460, x = 780, y = 20 and y = 460.
            Balls.Add(new Ball(new CCPoint(620, 260), new CCPoint(-2, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));
            SaveZone = new SaveZone(true, 25, 32, this) { Position = new CCPoint(380, 430) };

            AddAll();
            
            AddLevelLabel();
            Color = CCColor3B.White;

            //декорации
            this.AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(381, 468), Rotation = 0 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(142, 474), Rotation = 0 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(6, 370), Rotation = -90 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(307, 4), Rotation = 180 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(458, 472), Rotation = 0 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(455, 6), Rotation = 180 });
            // The two corner sprites use 45 and 135 degrees, at (797, 479) and (800, 5).
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(797, 479), Rotation = 45 });
            this.AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(800, 5), Rotation = 135 });
            this.AddChild(new CCSprite("DecCables1.png") { Position = new CCPoint(367, 477), Rotation = 0 });
        }
        protected override void Draw()
        {
            // Marks drawn over base.Draw(): uprights at x = 135 and 155 near the first laser's x =
            // 150, and at x = 299 and 319 around the second laser's x = 310, each crossed at y = 7
            // or y = 473.
            base.Draw();
            CCDrawingPrimitives.Begin();

            CCDrawingPrimitives.LineWidth = 3f;
            CCDrawingPrimitives.DrawLine(new CCPoint(155, 20), new CCPoint(155, 0), new CCColor4B(58, 58, 60));  
            CCDrawingPrimitives.DrawLine(new CCPoint(135, 20), new CCPoint(135, 0), new CCColor4B(58, 58, 60));  
            CCDrawingPrimitives.DrawLine(new CCPoint(155, 7), new CCPoint(135, 7), new CCColor4B(58, 58, 60)); 

            CCDrawingPrimitives.DrawLine(new CCPoint(319, 460), new CCPoint(319, 480), new CCColor4B(58, 58, 60));
            CCDrawingPrimitives.DrawLine(new CCPoint(299, 460), new CCPoint(299, 480), new CCColor4B(58, 58, 60));  
            CCDrawingPrimitives.DrawLine(new CCPoint(299, 473), new CCPoint(319, 473), new CCColor4B(58, 58, 60));  
            
            CCDrawingPrimitives.End();
        }
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            Level32 layer = new Level32();
            scene.AddChild(layer);
            return scene;
        }
    }
}
