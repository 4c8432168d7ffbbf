/*
 * Builds a story level that repeats Level32's six lasers, adds a seventh laser and three balls,
 * then calls AddAll and adds the level label. It has no Draw override or decorative sprites, and
 * Scene returns a fresh instance in a CCScene.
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
    class Level33 : StoryLevel
    {
        public Level33()
        {
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            LevelTag = 32;
            
            Modificators.Add(new Lazer(new CCPoint(150, 0), new CCPoint(0, 0), new CCPoint(150, 380), new CCRect(10, 490, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(310, 480), new CCPoint(0, 0), new CCPoint(310, 100), new CCRect(40,490, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(460, 480),  new CCPoint(0, 0), new CCPoint(460, 0), new CCRect(470, -40 , 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(460, 20), new CCPoint(0, 0), new CCPoint(800, 20), new CCRect(810, 0, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(780, 20), new CCPoint(0, 0), new CCPoint(780, 480), new CCRect(800, 490, 50, 50)));
            Modificators.Add(new Lazer(new CCPoint(460, 460), new CCPoint(0, 0), new CCPoint(800, 460), new CCRect(810, 440, 50, 50)));
            
            Balls.Add(new Ball(new CCPoint(60, 30), new CCPoint(0, 4), dotsController, 25, new CCSprite(GetBallForZone), _world));
            // SaveZone gets 33 here while LevelTag is 32, the same one-apart pairing as the other
            // levels.
            SaveZone = new SaveZone(true, 25, 33, this) { Position = new CCPoint(380, 430) };

            // The seventh laser is added after the SaveZone but still before AddAll(); its points
            // (460, 240) and (800, 240) lie halfway between the y = 20 and y = 460 lasers.
            Modificators.Add(new Lazer(new CCPoint(460, 240), new CCPoint(0, 0), new CCPoint(800, 240), new CCRect(820, 220, 50, 50)));

            // The two extra balls start on either side of y = 240, at y = 370 and y = 140, with
            // opposite diagonal values (1, 1) and (-1, -1).
            Balls.Add(new Ball(new CCPoint(610, 370), new CCPoint(1, 1), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(620, 140), new CCPoint(-1, -1), dotsController, 25, new CCSprite(GetBallForZone), _world));
            
            AddAll();
            
            AddLevelLabel();
            Color = CCColor3B.White;
        }
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            Level33 layer = new Level33();
            scene.AddChild(layer);
            return scene;
        }
    }

}
