/*
 * Builds story level 44 in its constructor. Two pairs of wall pieces, at x 200 to 220 and x 620 to
 * 640, each leave a gap from y 120 to 210. Four lasers, three heavy mines, one ball and a save
 * zone are placed around them before AddAll and AddLevelLabel run. Scene returns a new CCScene
 * holding a new instance.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level44	: StoryLevel
	{
	    public Level44()
	    {
	        Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);
            LevelTag = 43;

            Balls.Add(new Ball(new CCPoint(30, 40), new CCPoint(4, 0),
                dotsController, 25, new CCSprite(GetBallForZone), _world));

	        var b1 = new Polygon
	        {
	            points = new List<CCPoint>
	            {
	                new CCPoint(200, 480),
                    new CCPoint(200, 210),
                    new CCPoint(220, 210),
                    new CCPoint(220, 480)
                }
	        };

            var b2 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(200, 120),
                    new CCPoint(200, 0),
                    new CCPoint(220, 0),
                    new CCPoint(220, 120)
                }
            };

	        LevelObjects.Add(new HeavyMine(new CCPoint(100, 320), 0,
	            Aligment.Vertival, new CCSize(50, 50)));

            var b3 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(620, 480),
                    new CCPoint(620, 210),
                    new CCPoint(640, 210),
                    new CCPoint(640, 480)
                }
            };

            var b4 = new Polygon
            {
                points = new List<CCPoint>
                {
                    new CCPoint(620, 120),
                    new CCPoint(620, 0),
                    new CCPoint(640, 0),
                    new CCPoint(640, 120)
                }
            };

            BorderList.Add(b1);
            BorderList.Add(b2);
            BorderList.Add(b3);
            BorderList.Add(b4);

            // Covers the gap between b2's top (y 120) and b1's bottom (y 210) along the walls'
            // midline at x 210.
            Modificators.Add(new Lazer(new CCPoint(210, 120), new CCPoint(0, 0), new CCPoint(210, 210), new CCRect(80, 400, 50, 50)));

            // Runs near the top at y 470, from b1's right edge (x 220) to b3's left edge (x 620).
            Modificators.Add(new Lazer(new CCPoint(220, 470), new CCPoint(0, 0), new CCPoint(620, 470), new CCRect(-50, 500, 50, 50)));

	        LevelObjects.Add(new HeavyMine(new CCPoint(320, 340), 0,
	            Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(520, 340), 0,
                Aligment.Vertival, new CCSize(50, 50)));

            // Matches the first laser, this time for the gap between b4 and b3 along x 630.
            Modificators.Add(new Lazer(new CCPoint(630, 120), new CCPoint(0, 0), new CCPoint(630, 210), new CCRect(400, 390, 50, 50)));

            // The save zone at (720, 440) lies right of the x 620 to 640 walls, while the ball
            // starts at (30, 40), left of the x 200 to 220 walls.
            SaveZone = new SaveZone(true, 25, 44, this) {Position = new CCPoint(720, 440)};

            // Runs along y 10 from x 210 to x 630, the midlines of b2 and b4.
            Modificators.Add(new Lazer(new CCPoint(210, 10), new CCPoint(0, 0), new CCPoint(630, 10), new CCRect(830, -60, 50, 50)));

            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level44();
            scene.AddChild(layer);
            return scene;
        }
	}
}
