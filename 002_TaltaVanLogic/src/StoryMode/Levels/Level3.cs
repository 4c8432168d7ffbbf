/*
 * Builds a tutorial level with two toggle walls and a hint node, and drives the hint from touch
 * events and a 0.1-second timer. The ball starts left of a column at x 330, and the save zone sits
 * right of a column at x 600. Each column has a fixed part and a ToggleWall part that together
 * cover y 0–480, and a Toggle object is linked to each ToggleWall. The hint is shown again 3
 * seconds after a touch ends while the first toggle wall is inactive, hidden when a touch moves,
 * and kept hidden by onstep once that wall is active.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.Walls;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Effects;

namespace TaltaVan.Logic.StoryMode.Levels
{
    class Level3 : StoryLevel
    {
        CCSprite line;
        /// <summary>
        /// Kept as a field so onstep and TouchesEnded can check whether it is Active. It forms the
        /// upper part of the x 330 column.
        /// </summary>
        ToggleWall wall;
        CCSprite hand;
        public Level3()
        {
            WallFillColor = CCColor4B.Transparent;
            WallBorderColor = new CCColor4B(59, 82, 164);
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[] { });
            
            LevelTag = 2;

            // The save zone at (710, 430) lies right of the x 600 column, above the TEXTgethere
            // sprite at (710, 390).
            SaveZone = new SaveZone(true, 40, 3, this) { Position = new CCPoint(710, 430) };
            this.eduNode = new EduNode(new CCPoint(0, 200), new CCPoint(200, 0), CCColor4B.Blue, 6.0f);
                        
            AddChild(new CCSprite("TESTboutswitch.png", null) { Position = new CCPoint(62, 187), Rotation = 0f, });
            AddChild(new CCSprite("TEXTwall.png", null) { Position = new CCPoint(281, 406), Rotation = -90f, });
            AddChild(new CCSprite("TEXTwall.png", null) { Position = new CCPoint(561, 66), Rotation = -90f, });
            AddChild(new CCSprite("TEXTswich.png", null) { Position = new CCPoint(465, 363), Rotation = 0f, });
            AddChild(new CCSprite("TEXTgethere.png", null) { Position = new CCPoint(710, 390), Rotation = -180f, });
            AddChild(new CCSprite("TEXTswich.png", null) { Position = new CCPoint(695, 100), Rotation = 0f, });

            // The line opacity is set before the node is added to the layer.
            eduNode.SetLineOpacity(100);
            this.AddChild(eduNode);

            // The ball starts at (80, 130), left of the first column, with a second vector of (10,
            // 0).
            Balls.Add(new Ball(new CCPoint(80f, 130f), new CCPoint(10f, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));

            // Fixed upper part of the right column, x 600–610 and y 160–480. The ToggleWall added
            // later fills y 0–160 below it.
            Polygon p = new Polygon() { points = new List<CCPoint>() { new CCPoint(600, 480), new CCPoint(600, 160), new CCPoint(610, 160), new CCPoint(610, 480) } };
            this.BorderList.Add(p);

            // Fixed lower part of the left column, x 330–340 and y 0–320. The ToggleWall next
            // fills y 320–480 above it.
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(330, 320), new CCPoint(330, 0), new CCPoint(340, 0), new CCPoint(340, 320) } };
            this.BorderList.Add(p);

            List<CCPoint> points = new List<CCPoint>() { new CCPoint(330, 320), new CCPoint(340, 320), new CCPoint(340, 480), new CCPoint(330, 480) };
            wall = new ToggleWall(points, _world, false);
            this.BorderList.Add(wall);
            // The Toggle at (465, 370) is tied to the upper wall and lines up with the TEXTswich
            // sprite at (465, 363).
            LevelObjects.Add(new Toggle(new CCPoint(465, 370), 40, wall));

            // onstep runs every 0.1 seconds and looks only at the first toggle wall, not at
            // toggle2.
            this.Schedule(onstep, 0.1f);

            points = new List<CCPoint>() { new CCPoint(600, 0), new CCPoint(610, 0), new CCPoint(610, 160), new CCPoint(600, 160) };
            var toggle2 = new ToggleWall(points, _world, false);
            this.BorderList.Add(toggle2);
            // The second Toggle at (700, 100) sits right of the column part it controls, beside
            // the other TEXTswich sprite at (695, 100).
            LevelObjects.Add(new Toggle(new CCPoint(700, 100), 40, toggle2));

            // Add the object to this layer
            AddAll();

            AddLevelLabel();
            Color = CCColor3B.White;
            


        }

        public void onstep(float dt)
        {
            // onstep only ever hides the hint. If ResetAnimation shows it after the wall has
            // become active, the next tick hides it again.
            if (wall.Active)
            {
                eduNode.Visible = false;
            }
        }

        public override void TouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
            base.TouchesEnded(touches, touchEvent);
            // Each touch that ends while the first wall is inactive schedules a replay of the hint
            // 3 seconds later.
            if (!wall.Active)
            {
                this.ScheduleOnce(ResetAnimation, 3f);
            }
        }

        public void ResetAnimation(float dt)
        {
            // The hand animation is restarted before the node is made visible.
            eduNode.RunHandAnimation();
            eduNode.Visible = true;
        }

        public override void TouchesMoved(List<CCTouch> touches, CCEvent touchEvent)
        {
            base.TouchesMoved(touches, touchEvent);
            // A drag hides and resets the hint, but a replay already scheduled by TouchesEnded is
            // not cancelled here.
            eduNode.Visible = false;
            eduNode.Reset();
        }


        public static CCScene Scene(CCWindow mainWindow)
        {
            // 'scene' is an autorelease object
            CCScene scene = new CCScene(mainWindow);

            // 'layer' is an autorelease object
            Level3 layer = new Level3();

            // add layer as a child to scene
            scene.AddChild(layer);
            return scene;
        }
    }
}
