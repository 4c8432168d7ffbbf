/*
 * Builds a story level with eight balls and four rectangular border polygons instead of lasers,
 * then sets the SaveZone, calls AddAll and adds the level label. Scene wraps a new instance in a
 * CCScene.
 */
using System.Collections.Generic;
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
    class Level34 : StoryLevel
    {
        public Level34()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            LevelTag = 33;
            // These balls use larger and more varied second points than the other levels, such as
            // (-11, -5) and (-6, 8).
            Balls.Add(new Ball(new CCPoint(60, 420), new CCPoint(-4, 3), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(160, 420), new CCPoint(-1, -5), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(130, 160), new CCPoint(-6, 8), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(270, 60), new CCPoint(-11, -5), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(60, 280), new CCPoint(-2, -1), dotsController, 25, new CCSprite(GetBallForZone), _world));

            Balls.Add(new Ball(new CCPoint(60, 20), new CCPoint(3, 8), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(270, 410), new CCPoint(3, 5), dotsController, 25, new CCSprite(GetBallForZone), _world));

            // Each border is a rectangle 10 units wide, given as four corners; the pair at x = 360
            // to 370 leaves a 60-unit opening from y = 190 to 250.
            var border = new Polygon() { points = new List<CCPoint>() { new CCPoint(360, 480), new CCPoint(360, 250), new CCPoint(370, 250), new CCPoint(370 , 480) } };
            BorderList.Add(border);
            border = new Polygon() { points = new List<CCPoint>() { new CCPoint(360, 190), new CCPoint(360, 0), new CCPoint(370, 0), new CCPoint(370, 190) } };
            BorderList.Add(border);
            
            // The pair at x = 630 to 640 leaves its 60-unit opening higher, from y = 310 to 370.
            border = new Polygon() { points = new List<CCPoint>() { new CCPoint(630, 480), new CCPoint(630, 370), new CCPoint(640, 370), new CCPoint(640, 480) } };
            BorderList.Add(border);
            border = new Polygon() { points = new List<CCPoint>() { new CCPoint(630, 310), new CCPoint(630, 0), new CCPoint(640, 0), new CCPoint(640, 310) } };
            BorderList.Add(border);

            // The eighth ball is added after the borders; AddAll() below still follows all Balls,
            // BorderList and SaveZone changes.
            Balls.Add(new Ball(new CCPoint(270, 240), new CCPoint(0,9), dotsController, 25, new CCSprite(GetBallForZone), _world));
            // This position lies past the x = 630 to 640 pair of borders.
            SaveZone = new SaveZone(true, 25, 34, this) { Position = new CCPoint(720, 80) };
            AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            Level34 layer = new Level34();
            scene.AddChild(layer);
            return scene;
        }
    }
}
