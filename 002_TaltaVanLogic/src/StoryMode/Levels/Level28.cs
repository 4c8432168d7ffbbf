/*
 * Builds a story level with no walls: two vertical lasers, one ball starting in the upper left and
 * a save zone in the lower right, followed by decorative sprites and the level label. Scene wraps
 * the level in a scene.
 */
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
    class Level28 : StoryLevel
    {
        public Level28()
        {
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[] { });
            LevelTag = 27;
            

            // The beams overlap in height: the x 260 beam runs from y 490 down to 120, leaving a
            // gap below y 120, and the x 520 beam runs from y -10 up to 360, leaving a gap above y
            // 360.
            this.Modificators.Add(new Lazer(new CCPoint(260f, 490), new CCPoint(0, 0), new CCPoint(260f, 120f), new CCRect(830, -60, 50, 50)));
            // Both lasers pass the same rectangle, (830, -60, 50, 50).
            this.Modificators.Add(new Lazer(new CCPoint(520f, -10f), new CCPoint(0, 0), new CCPoint(520f, 360f), new CCRect(830, -60, 50, 50)));
                        
            // The ball starts at (130, 430), left of both beams, with a second vector of (0, -6).
            Balls.Add(new Ball(new CCPoint(130f, 430f), new CCPoint(0, -6), dotsController, 25, new CCSprite(GetBallForZone), _world));

            // The save zone at (680, 80) lies right of the x 520 beam.
            SaveZone = new SaveZone(true, 25, 28, this) { Position = new CCPoint(680f, 80f) };

            // Add the object to this layer
            AddAll();

            // These sprites are added straight to the layer after AddAll and are not put in any of
            // the level lists.
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(676, 15), Rotation = 180f, });
            AddChild(new CCSprite("DecPanel.png") { Position = new CCPoint(324, 465), Rotation = 0f, });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(8f, 120f), Rotation = -90f, });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(260f, 5), Rotation = 180f, });
            // Sits at the bottom edge, next to the x 520 beam's start at y -10.
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(517, 8f), Rotation = 0f, });
            AddChild(new CCSprite("DecLaser.png") { Position = new CCPoint(795, 355), Rotation = 90f, });
            AddChild(new CCSprite("DecCables1.png") { Position = new CCPoint(379, 474), Rotation = 0f, });

            AddLevelLabel();
            Color = CCColor3B.White;
        }


        public static CCScene Scene(CCWindow mainWindow)
        {
            // 'scene' is an autorelease object
            CCScene scene = new CCScene(mainWindow);

            // 'layer' is an autorelease object
            Level28 layer = new Level28();

            // add layer as a child to scene
            scene.AddChild(layer);
            return scene;
        }
    }
}
