/*
 * Builds story level 42 without any walls. One ball, nine heavy mines of the same 50 by 50 size
 * and a save zone are set in the constructor before AddAll and AddLevelLabel run. Scene returns a
 * new CCScene holding a newly built instance.
 */
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level42	: StoryLevel
	{
        public Level42()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);
            LevelTag = 41;
            Balls.Add(new Ball(new CCPoint(60, 40), new CCPoint(0, 5),
                dotsController, 25, new CCSprite(GetBallForZone), _world));

	        // Here the save zone is assigned before the mines are added, while Level41 sets it
	        // last; in both, it is set before AddAll.
	        SaveZone = new SaveZone(true, 25, 42, this) {Position = new CCPoint(760, 30)};

            // All nine mines share the second argument 0, vertical alignment and a 50 by 50 size;
            // only their positions differ.
            LevelObjects.Add(new HeavyMine(new CCPoint(180, 30), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(280, 210), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(290, 430), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(480, 320), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(430, 70), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(750, 440), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(650, 210), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(30, 450), 0,
                Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(40, 280), 0,
                Aligment.Vertival, new CCSize(50, 50)));

            // Called only after the ball, mines and save zone are in their collections.
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level42();
            scene.AddChild(layer);
            return scene;
        }
    }
}
