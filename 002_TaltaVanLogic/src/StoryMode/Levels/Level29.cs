/*
 * Builds a story level ringed by four lasers near the screen edges, with five balls in the middle
 * and a save zone tucked into a wall pocket on the right. Scene wraps it in a scene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.Walls;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Effects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic;
using TaltaVan.Logic.StoryMode;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level29 : StoryLevel
    {
        public Level29()
        {
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[] { });
            LevelTag = 28;
            

            // The lasers at x 780, y 20 and x 20 each run past the screen bounds, from 510 to -30,
            // 820 to -30 and -30 to 510. All four lasers in this level pass the same rectangle,
            // (830, -60, 50, 50).
            this.Modificators.Add(new Lazer(new CCPoint(780f, 510), new CCPoint(0, 0), new CCPoint(780f, -30f), new CCRect(830, -60, 50, 50)));
            this.Modificators.Add(new Lazer(new CCPoint(820f, 20), new CCPoint(0, 0), new CCPoint(-30f, 20f), new CCRect(830, -60, 50, 50)));
            this.Modificators.Add(new Lazer(new CCPoint(20f, -30f), new CCPoint(0, 0), new CCPoint(20f, 510f), new CCRect(830, -60, 50, 50)));

            // Three strips form a pocket open to the right: a post at x 590–600 from y 190 to 330,
            // and two arms from x 600 to 690, one along y 320–330 and one along y 190–200.
            Polygon p = new Polygon() { points = new List<CCPoint>() { new CCPoint(590f, 330), new CCPoint(590, 190f), new CCPoint(600, 190), new CCPoint(600, 330) } };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(600f, 330), new CCPoint(600, 320f), new CCPoint(690, 320), new CCPoint(690, 330) } };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(600f, 200), new CCPoint(600, 190f), new CCPoint(690, 190), new CCPoint(690, 200) } };
            this.BorderList.Add(p);

            // The save zone at (650, 260) sits inside the pocket, between the arms' inner edges at
            // y 200 and 320.
            SaveZone = new SaveZone(true, 25, 29, this) { Position = new CCPoint(650f, 260f) };

            // The fourth laser runs along the top at y 450, from x -30 to 830.
            this.Modificators.Add(new Lazer(new CCPoint(-30f, 450f), new CCPoint(0, 0), new CCPoint(830, 450f), new CCRect(830, -60, 50, 50)));
                        
            // The five balls start within x 240–350 and y 210–320, each with a different second
            // vector, such as (2, 2) and (-3, 1).
            Balls.Add(new Ball(new CCPoint(350f, 290f), new CCPoint(2f, 2f), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(300f, 320f), new CCPoint(0f, 2f), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(240f, 270f), new CCPoint(-3f, 1f), dotsController, 25, new CCSprite(GetBallForZone), _world));

            Balls.Add(new Ball(new CCPoint(270f, 210f), new CCPoint(-1f, -2f), dotsController, 25, new CCSprite(GetBallForZone), _world));
            Balls.Add(new Ball(new CCPoint(330f, 210f), new CCPoint(1f, -1f), dotsController, 25, new CCSprite(GetBallForZone), _world));

            // Add the object to this layer
            AddAll();

            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(672, 307), Rotation = 0f, });
            // These two laser sprites mark the pocket's left corners at y 193 and 327, turned 45
            // and 135 degrees.
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(590f, 193), Rotation = 45f, });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(590f, 327), Rotation = 135f, });
            AddChild(new CCSprite("DecCables1.png") { Position = new CCPoint(643, 315), Rotation = 0f, });
            // The cable sprites sit inside the pocket, near the panel sprite at (672, 307).
            AddChild(new CCSprite("DecCables2.png") { Position = new CCPoint(625, 280), Rotation = -90f, });

            AddLevelLabel();
            Color = CCColor3B.White;
        }


        public static CCScene Scene(CCWindow mainWindow)
        {
            // 'scene' is an autorelease object
            CCScene scene = new CCScene(mainWindow);

            // 'layer' is an autorelease object
            Level29 layer = new Level29();

            // add layer as a child to scene
            scene.AddChild(layer);
            return scene;
        }
    }
}
