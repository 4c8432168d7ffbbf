/*
 * Builds one story-mode level as a layer. The constructor first fills the inherited collections:
 * borders, balls, level objects, modificators and the save zone. It then calls AddAll, and only
 * after that adds decorative sprites and sets the colour. The static Scene method wraps a new
 * instance in a CCScene for a window, so each call yields its own level.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level16 : Level
    {
        public Level16()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            // LevelTag is one below the class's number, while the SaveZone below receives 16 as
            // its third argument.
            LevelTag = 15;

            {
                // This is a 510 by 10 horizontal bar, spanning x 290 to 800 at y 220 to 230.
                var border = new Polygon
                                 {
points = new List<CCPoint> { new CCPoint(290, 230), new CCPoint(290, 220), new CCPoint(800, 220), new CCPoint(800, 230) }
                                 };
                BorderList.Add(border);
            }

            LevelObjects.Add(new HeavyMine(new CCPoint(390, 350), 0f, direction: Aligment.Vertival, size: new CCSize(50, 50)));
            // The ball starts near the top left at (60, 440) with velocity (0, -9), which points
            // straight down in CocosSharp's y-up coordinates.
            Balls.Add(new Ball(new CCPoint(60, 440), new CCPoint(0, -9), dotsController, 25, new CCSprite(GetBallForZone), _world));
            // The first and third points both lie on x = 300, running from the bottom edge up to y
            // 210, just under the bar at y 220.
            Modificators.Add(new Lazer(new CCPoint(300, 0), new CCPoint(0,0), new CCPoint(300, 210), new CCRect(600, 330, 50, 100)));

            SaveZone = new SaveZone(true, 50, 16, this) { Position = new CCPoint(710, 120) };

            // AddAll runs once every collection and SaveZone has been filled; the sprites below
            // are plain CCSprite children placed only by position and rotation.
            AddAll();          
     
             AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(384, 245), Rotation = 180 });
             AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(704, 204), Rotation = 0 });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(620, 238), Rotation = 180 });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(287, 224), Rotation = 90 });
            
            AddChild(new CCSprite("DecCables1.png") { Position = new CCPoint(598, 211), Rotation = 0 });
            
            AddChild(new CCSprite("DecGrass1.png") { Position = new CCPoint(616, 205), Rotation = 0});
            AddChild(new CCSprite("DecGrass1.png") { Position = new CCPoint(763, 205), Rotation = 0});
                        

            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(631, 210), Rotation = 180});
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(688, 210), Rotation = 180 });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(724, 210), Rotation = 180 });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(730, 210), Rotation = 180 });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(744, 210), Rotation = 180 });
            AddChild(new CCSprite("DecGrass2.png") { Position = new CCPoint(775, 210), Rotation = 180 });

            Color = CCColor3B.White;
        }

        /// <summary>
        /// Because it is declared with new, this hides the base Scene, so the method that runs
        /// depends on the type named at the call site.
        /// </summary>
        public static new CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level16();
            scene.AddChild(layer);
            return scene;
        }
    }
}
