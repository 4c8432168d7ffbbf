/*
 * Builds one story-mode level by filling the base level's lists with a ball, four wall slabs and
 * six heavy mines, then calling AddAll and AddLevelLabel. Scene wraps a fresh instance in a
 * CCScene. The slabs form two vertical barriers at x 490–520 and x 600–630, each open between y
 * 180 and y 300, with the mines in the channel between them.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level21:StoryLevel
    {
        
        public Level21():base()
        {
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[0]);
            LevelTag = 20;
            // The zone sits at (700, 240), to the right of both barriers; 240 lies inside the
            // 180–300 opening, so the zone lines up with the gap.
            SaveZone = new SaveZone(true, 45, 21, this)
            {
                Position = new CCPoint(700, 240)
            };
            // The ball starts at (120, 370), left of the first barrier, and its second point (0,
            // -8) points straight down.
            Balls.Add(new Ball(new CCPoint(120, 370),new CCPoint(0,-8), dotsController,
                25, new CCSprite(GetBallForZone), _world));
            // Upper slab of the first barrier, spanning y 300 to 480.
            BorderList.Add(new Polygon()
            {
                points = new List<CCPoint>()
                        {
                            new CCPoint(490, 480),
                            new CCPoint(490, 300),
                            new CCPoint(520, 300),
                            new CCPoint(520, 480)
                        }
            });
            
            BorderList.Add(new Polygon()
            {
                points = new List<CCPoint>()
                        {
                            new CCPoint(600, 480),
                            new CCPoint(600, 300),
                            new CCPoint(630, 300),
                            new CCPoint(630, 480)
                        }
            });
            
            // Lower slab of the second barrier, spanning y 0 to 180.
            BorderList.Add(new Polygon()
            {
                points = new List<CCPoint>()
                        {
                            new CCPoint(600, 180),
                            new CCPoint(600, 0),
                            new CCPoint(630, 0),
                            new CCPoint(630, 180)
                        }
            });
            
            // Lower slab of the first barrier reaches y -10, below the 0 of its partner.
            BorderList.Add(new Polygon()
            {
                points = new List<CCPoint>()
                        {
                            new CCPoint(490, 180),
                            new CCPoint(490, -10),
                            new CCPoint(520, -10),
                            new CCPoint(520, 180)
                        }
            });
            // Each mine sits at x 560, midway between the barriers (520 and 600); two share the
            // point (560, 250) but differ in their float value.
            LevelObjects.Add(new HeavyMine(new CCPoint(560, 440), 0.8f, Aligment.Vertival,
                new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(560, 250), 0.6f, Aligment.Vertival,
                new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(560, 80), 0.7f, Aligment.Vertival,
                new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(560, 130), -0.6f, Aligment.Vertival,
                new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(560, 250), -0.5f, Aligment.Vertival,
                new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(560, 330), -0.6f, Aligment.Vertival,
                new CCSize(50, 50)));
            // AddAll runs only after every list is filled.
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }
        
        public static CCScene Scene(CCWindow mainWindow)
        {
            var result = new CCScene(mainWindow);
            var   layer = new Level21();
            result.AddChild(layer);
            return result;
        }
    }
}
