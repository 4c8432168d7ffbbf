/*
 * Lays out one story level by fixed coordinates. A full-height wall splits the area, short stubs
 * stand on the floor, and two mines, a chain of lazers and a save zone are added to lists
 * inherited from StoryLevel. Only after that are AddAll and AddLevelLabel called. Scene wraps a
 * new instance in a CCScene.
 */
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level45 : StoryLevel
    {
        public Level45()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[0]);

            // LevelTag is one less than the 45 passed to SaveZone, and the following levels keep
            // that offset.
            LevelTag = 44;


            // Walls are rectangles given by four corners; this one spans x 390 to 410 and y 0 to
            // 480.
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(390, 480), new CCPoint(390, 0), new CCPoint(410, 0), new CCPoint(410, 480)}
            });

            BorderList.Add(new Polygon
            {
                points = {new CCPoint(230, 100), new CCPoint(230, 0), new CCPoint(250, 0), new CCPoint(250, 100)}
            });

            BorderList.Add(new Polygon
            {
                points = {new CCPoint(540, 100), new CCPoint(540, 0), new CCPoint(560, 0), new CCPoint(560, 100)}
            });

            // The balls start on either side of that wall, at x 440 and 350, with mirrored second
            // points (2, 0) and (-2, 0).
            Balls.Add(new Ball(new CCPoint(440, 50), new CCPoint(2f, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(350, 50), new CCPoint(-2f, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));

            SaveZone = new SaveZone(true, 25, 45, this) {Position = new CCPoint(760, 440)};

            // Both mines sit at x 240, centred over the stub that spans x 230 to 250.
            LevelObjects.Add(new HeavyMine(new CCPoint(240, 210), 0, Aligment.Vertival, new CCSize(50, 50)));
            LevelObjects.Add(new HeavyMine(new CCPoint(240, 400), 0, Aligment.Vertival, new CCSize(50, 50)));
            Modificators.Add(new Lazer(new CCPoint(230, 30), new CCPoint(0, 0), new CCPoint(0, 30), new CCRect(-50, -50, 50, 50)));

            // With the next bar this forms an L: a ledge from x 540 to 710 at y 320 to 340, and a
            // post from x 540 to 560 below it, reaching down to y 190.
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(540, 340), new CCPoint(540, 320), new CCPoint(710, 320), new CCPoint(710, 340)}
            });
            BorderList.Add(new Polygon
            {
                points = {new CCPoint(540, 320), new CCPoint(540, 190), new CCPoint(560, 190), new CCPoint(560, 320)}
            });

            Modificators.Add(new Lazer(new CCPoint(550, 340), new CCPoint(0, 0), new CCPoint(550, 480), new CCRect(30, 60, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(710, 330), new CCPoint(0, 0), new CCPoint(800, 330), new CCRect(330, 420, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(790, 310), new CCPoint(0, 0), new CCPoint(790, 10), new CCRect(820, -60, 50, 50)));
            // This lazer starts at (790, 10), where the previous one ends, and ends at (580, 10),
            // where the next begins; together they edge the area right of the post.
            Modificators.Add(new Lazer(new CCPoint(790, 10), new CCPoint(0, 0), new CCPoint(580, 10), new CCRect(830, -50, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(580, 10), new CCPoint(0, 0), new CCPoint(580, 100), new CCRect(830, -50, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(580, 190), new CCPoint(0, 0), new CCPoint(580, 310), new CCRect(810, -50, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(580, 310), new CCPoint(0, 0), new CCPoint(710, 310), new CCRect(820, -40, 50, 50)));

            // AddAll runs only once every wall, ball, zone, mine and lazer is in its list.
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }

        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);

            var layer = new Level45();

            //adding the layer as a child to the scene
            scene.AddChild(layer);

            return scene;
        }
    }
}
