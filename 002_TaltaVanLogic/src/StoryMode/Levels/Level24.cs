/*
 * Builds a shorter story-mode level: one ball, four walls forming three cells across the top half,
 * three HeavyMine objects, two Lazer entries in the lower half and a SaveZone near the
 * bottom-left. Scene creates a new Level24 and wraps it in a CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level24 : StoryLevel
    {
        public Level24()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);
            // LevelTag 23 keeps the offset of one below the class number seen in Level23.
            LevelTag = 23;

            // The ball starts at (30, 360), above the bar at y 280–290, with second point (5, 0).
            Balls.Add(new Ball(new CCPoint(30, 360), new CCPoint(5, 0), dotsController, 15, new CCSprite(GetBallForZone), _world));

            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(230, 400), new CCPoint(230, 290), new CCPoint(240, 290), new CCPoint(240, 400) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(460, 400), new CCPoint(460, 290), new CCPoint(470, 290), new CCPoint(470, 400) } });
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(690, 400), new CCPoint(690, 290), new CCPoint(700, 290), new CCPoint(700, 400) } });
            // The horizontal bar spans x 0 to 700, so right of x 700 the upper half opens into the
            // lower half.
            BorderList.Add(new Polygon { points = new List<CCPoint> { new CCPoint(0, 290), new CCPoint(0, 280), new CCPoint(700, 280), new CCPoint(700, 290) } });


            // Here HeavyMine takes two more numbers after the size; for each mine the pair spans
            // 250 and brackets its x, e.g. 570 and 820 around 720.
            LevelObjects.Add(new HeavyMine(new CCPoint(720, 440), -.2f, Aligment.Horizonal,new CCSize(50,50),570,820));
            LevelObjects.Add(new HeavyMine(new CCPoint(240, 440), -.2f, Aligment.Horizonal, new CCSize(50, 50), 90, 340));
            LevelObjects.Add(new HeavyMine(new CCPoint(480, 440), -.2f, Aligment.Horizonal, new CCSize(50, 50), 330, 580));

            // The two Lazers cross the lower half in opposite directions, (800, 180) to (150, 180)
            // and (0, 80) to (650, 80), each leaving a 150-wide gap at its far end.
            Modificators.Add(new Lazer(new CCPoint(800, 180),
                new CCPoint(),
                new CCPoint(150, 180), new CCRect(850,0,50,50)));
            
            Modificators.Add(new Lazer(new CCPoint(0, 80),
                new CCPoint(), new CCPoint(650, 80), new CCRect(-50,20,50,50)));
            // SaveZone gets 24 where Level23 passed 23, and sits at (60, 40), below the lower
            // Lazer line at y 80.
            SaveZone = new SaveZone(true, 25, 24, this) { Position = new CCPoint(60, 40) };
           
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        /// <summary>
        /// Returns a new CCScene holding a fresh Level24 as its only child.
        /// </summary>
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level24();
            scene.AddChild(layer);

            return scene;
        }
    }
}
