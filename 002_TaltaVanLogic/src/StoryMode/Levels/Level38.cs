/*
 * Builds story level 38: five HeavyMines, one ball at the lower left and the save zone at
 * (770,240). It has no walls, lasers or decorations. Scene wraps a new instance as in the other
 * levels.
 */
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level38 : StoryLevel
    {
        public Level38()
            : base()
        {
            Statistics = new SMLevelStatistics(new int[3] { 2, 4, 9 }, new int[0]);
            LevelTag = 37;

            // Each mine gets a position, a signed float, an alignment and a 50 by 50 size; the
            // first four are Vertival.
            this.LevelObjects.Add(new HeavyMine(new CCPoint(20 + 260, 50 + 60), -1.1f, Aligment.Vertival, new CCSize(50, 50)));
            this.LevelObjects.Add(new HeavyMine(new CCPoint(20 + 120, 50 - 10), -0.4f, Aligment.Vertival, new CCSize(50, 50)));
            this.LevelObjects.Add(new HeavyMine(new CCPoint(20 + 490, 50 + 390), 0.9f, Aligment.Vertival, new CCSize(50, 50)));
            this.LevelObjects.Add(new HeavyMine(new CCPoint(20 + 600, 50 + 360), 0.3f, Aligment.Vertival, new CCSize(50, 50)));
            // Only this last mine uses Horizonal.
            this.LevelObjects.Add(new HeavyMine(new CCPoint(20 + 650, 50 + 190), -0.2f, Aligment.Horizonal, new CCSize(50, 50))); 

            SaveZone = new SaveZone(true, 25, 38, this)
            {
                Position = new CCPoint(20 + 750, 50 + 190)
            };

            // (10+20, -10+50) puts the ball at (30,40).
            Balls.Add(new Ball(new CCPoint(10 + 20, -10 + 50), new CCPoint(0, 5), dotsController, 25, new CCSprite(GetBallForZone), _world ));

            AddAll();
            AddLevelLabel();

            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level38();
          
            
            scene.AddChild(layer);
            return scene;
        }


     


    }
}
