/*
 * Builds one fixed story-mode level from hard-coded data and wraps it in a scene. The constructor
 * fills the inherited BorderList with axis-aligned rectangular walls, sets a save zone and adds a
 * single ball. It then calls AddAll, AddLevelLabel and sets Color, in that order, once all of that
 * data is in place. The wall coordinates lie between x 0 and 800 and between y 0 and 480, and the
 * save zone and ball start positions fall inside those bounds. The static Scene method is the
 * entry point: it builds a fresh Level22 and returns it as the only child of a new CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
    /// <summary>
    /// Holds no state of its own; everything it sets up lives in members inherited from StoryLevel.
    /// </summary>
    class Level22 : StoryLevel
    {
        /// <summary>
        /// Each call rebuilds the whole layout from scratch, so two instances never share wall,
        /// ball or save-zone objects created here.
        /// </summary>
        public Level22()
        {
            // Passes two int arrays: three ascending values and an empty one, so this level
            // supplies nothing for the second.
            Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }, new int[] { });
            LevelTag = 21;
            // Every Polygon is given four corners in the same order: top-left, bottom-left,
            // bottom-right, top-right. Here that is x 300 to 350 by y 430 to 450, a bar 50 wide
            // and 20 tall. Most walls in this level are 20 units thick in one direction.
            Wall wall = new Polygon { points = new List<CCPoint> { new CCPoint(300f, 450f), new CCPoint(300f, 430f), new CCPoint(350f, 430f), new CCPoint(350f, 450f) } };
            // The single local wall is reassigned before each Add, so the list keeps each new
            // Polygon and the variable only ever refers to the latest one.
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(430f, 480f), new CCPoint(430f, 460f), new CCPoint(450f, 460f), new CCPoint(450f, 480f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(110f, 370f), new CCPoint(110f, 350f), new CCPoint(150f, 350f), new CCPoint(150f, 370f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(50f, 160f), new CCPoint(50f, 140f), new CCPoint(130f, 140f), new CCPoint(130f, 160f) } };
            BorderList.Add(wall);
            // A 40 by 40 square (x 80 to 120, y 200 to 240), one of the few walls that is not a
            // thin bar.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(80f, 240f), new CCPoint(80f, 200f), new CCPoint(120f, 200f), new CCPoint(120f, 240f) } };
            BorderList.Add(wall);
            // Tall post 150 units high (y 160 to 310). Its top lines up with the post at x 210 to
            // 230 added next.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(160f, 310f), new CCPoint(160f, 160f), new CCPoint(180f, 160f), new CCPoint(180f, 310f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(210f, 310f), new CCPoint(210f, 210f), new CCPoint(230f, 210f), new CCPoint(230f, 310f) } };
            BorderList.Add(wall);
            // Starts at x 230, where the previous post ends, and shares its bottom edge at y 210,
            // so the two join into an L.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(230f, 230f), new CCPoint(230f, 210f), new CCPoint(310f, 210f), new CCPoint(310f, 230f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(250f, 480f), new CCPoint(250f, 430f), new CCPoint(270f, 430f), new CCPoint(270f, 480f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(280f, 350f), new CCPoint(280f, 330f), new CCPoint(300f, 330f), new CCPoint(300f, 350f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(380f, 480f), new CCPoint(380f, 380f), new CCPoint(400f, 380f), new CCPoint(400f, 480f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(330f, 350f), new CCPoint(330f, 330f), new CCPoint(370f, 330f), new CCPoint(370f, 350f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(310f, 300f), new CCPoint(310f, 210f), new CCPoint(330f, 210f), new CCPoint(330f, 300f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(400f, 400f), new CCPoint(400f, 280f), new CCPoint(420f, 280f), new CCPoint(420f, 400f) } };
            BorderList.Add(wall);
            // Spans x 330 to 400, bridging the post ending at x 330 and the post starting at x
            // 400. Together the three pieces form a U open toward y 400.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(330f, 300f), new CCPoint(330f, 280f), new CCPoint(400f, 280f), new CCPoint(400f, 300f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(230f, 180f), new CCPoint(230f, 160f), new CCPoint(330f, 160f), new CCPoint(330f, 180f) } };
            BorderList.Add(wall);
            // The bar after this one starts at x 380, where this post ends, and its top edge
            // matches this post's top at y 250.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(360f, 250f), new CCPoint(360f, 160f), new CCPoint(380f, 160f), new CCPoint(380f, 250f) } };
            BorderList.Add(wall);
            // This block runs down to y 0, where it meets the bottom edge of the play area and
            // closes off passages there.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(260f, 70f), new CCPoint(260f, 0f), new CCPoint(280f, 0f), new CCPoint(280f, 70f) } };
            BorderList.Add(wall);
            // Stacked directly on the bar added next (y 410 to 430), making a step that is 40 wide
            // on top and 70 wide below.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(480f, 450f), new CCPoint(480f, 430f), new CCPoint(520f, 430f), new CCPoint(520f, 450f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(450f, 430f), new CCPoint(450f, 410f), new CCPoint(520f, 410f), new CCPoint(520f, 430f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(550f, 480f), new CCPoint(550f, 410f), new CCPoint(570f, 410f), new CCPoint(570f, 480f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(750f, 480f), new CCPoint(750f, 430f), new CCPoint(770f, 430f), new CCPoint(770f, 480f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(700f, 400f), new CCPoint(700f, 380f), new CCPoint(770f, 380f), new CCPoint(770f, 400f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(450f, 360f), new CCPoint(450f, 280f), new CCPoint(470f, 280f), new CCPoint(470f, 360f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(500f, 360f), new CCPoint(500f, 300f), new CCPoint(520f, 300f), new CCPoint(520f, 360f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(380f, 250f), new CCPoint(380f, 230f), new CCPoint(470f, 230f), new CCPoint(470f, 250f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(450f, 230f), new CCPoint(450f, 210f), new CCPoint(550f, 210f), new CCPoint(550f, 230f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(330f, 70f), new CCPoint(330f, 50f), new CCPoint(410f, 50f), new CCPoint(410f, 70f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(310f, 80f), new CCPoint(310f, 30f), new CCPoint(330f, 30f), new CCPoint(330f, 80f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(150f, 450f), new CCPoint(150f, 350f), new CCPoint(170f, 350f), new CCPoint(170f, 450f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(200f, 450f), new CCPoint(200f, 350f), new CCPoint(220f, 350f), new CCPoint(220f, 450f) } };
            BorderList.Add(wall);
            // Reaches x 800, the right limit of the layout. With the post at x 780 to 800 and the
            // bar at y 180 to 200, it encloses a bracket open to the left between y 200 and 280.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(700f, 300f), new CCPoint(700f, 280f), new CCPoint(800f, 280f), new CCPoint(800f, 300f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(780f, 280f), new CCPoint(780f, 180f), new CCPoint(800f, 180f), new CCPoint(800f, 280f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(700f, 200f), new CCPoint(700f, 180f), new CCPoint(780f, 180f), new CCPoint(780f, 200f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(650f, 280f), new CCPoint(650f, 180f), new CCPoint(670f, 180f), new CCPoint(670f, 280f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(600f, 280f), new CCPoint(600f, 240f), new CCPoint(620f, 240f), new CCPoint(620f, 280f) } };
            BorderList.Add(wall);
            // Only 10 units tall (y 260 to 270). It is the first link of a chain: the next bar
            // meets it at x 570, the post after that stands on its top at y 270, and the bar at y
            // 310 to 320 continues from that post.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(500f, 270f), new CCPoint(500f, 260f), new CCPoint(570f, 260f), new CCPoint(570f, 270f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(570f, 260f), new CCPoint(570f, 240f), new CCPoint(600f, 240f), new CCPoint(600f, 260f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(550f, 310f), new CCPoint(550f, 270f), new CCPoint(570f, 270f), new CCPoint(570f, 310f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(570f, 320f), new CCPoint(570f, 310f), new CCPoint(650f, 310f), new CCPoint(650f, 320f) } };
            BorderList.Add(wall);
            // Hangs under the bracket's lower bar, which ends at y 180. The bar added next runs
            // left from this post's base, from x 700 back to x 620.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(700f, 180f), new CCPoint(700f, 130f), new CCPoint(720f, 130f), new CCPoint(720f, 180f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(620f, 150f), new CCPoint(620f, 130f), new CCPoint(700f, 130f), new CCPoint(700f, 150f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(510f, 210f), new CCPoint(510f, 190f), new CCPoint(620f, 190f), new CCPoint(620f, 210f) } };
            BorderList.Add(wall);
            // Drops from the bar above it at y 190 and shares that bar's right edge at x 620,
            // forming an inverted L.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(600f, 190f), new CCPoint(600f, 130f), new CCPoint(620f, 130f), new CCPoint(620f, 190f) } };
            BorderList.Add(wall);
            // The bar at y 30 to 50 added further down ends at x 630, right against this post, so
            // the two join at the bottom.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(630f, 130f), new CCPoint(630f, 30f), new CCPoint(650f, 30f), new CCPoint(650f, 130f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(750f, 160f), new CCPoint(750f, 50f), new CCPoint(770f, 50f), new CCPoint(770f, 160f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(680f, 100f), new CCPoint(680f, 80f), new CCPoint(720f, 80f), new CCPoint(720f, 100f) } };
            BorderList.Add(wall);
            // Runs down to y 0 at x 700 to 720, and the short bar above it rests on its top at y
            // 80. This post is the left side of the pocket that holds the save zone.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(700f, 80f), new CCPoint(700f, 0f), new CCPoint(720f, 0f), new CCPoint(720f, 80f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(460f, 50f), new CCPoint(460f, 30f), new CCPoint(630f, 30f), new CCPoint(630f, 50f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(510f, 160f), new CCPoint(510f, 130f), new CCPoint(570f, 130f), new CCPoint(570f, 160f) } };
            BorderList.Add(wall);
            // This block touches the top limit at y 480. The ball starts just to its right at x
            // 70, boxed in above by the edge and below by the bar at y 400 to 420.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(30f, 480f), new CCPoint(30f, 380f), new CCPoint(50f, 380f), new CCPoint(50f, 480f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(100f, 440f), new CCPoint(100f, 400f), new CCPoint(120f, 400f), new CCPoint(120f, 440f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(50f, 420f), new CCPoint(50f, 400f), new CCPoint(100f, 400f), new CCPoint(100f, 420f) } };
            BorderList.Add(wall);
            // Starts at x 0, touching the left limit, so nothing can pass between this bar and
            // that edge at y 330 to 350.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(0f, 350f), new CCPoint(0f, 330f), new CCPoint(70f, 330f), new CCPoint(70f, 350f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(110f, 320f), new CCPoint(110f, 280f), new CCPoint(130f, 280f), new CCPoint(130f, 320f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(50f, 300f), new CCPoint(50f, 280f), new CCPoint(110f, 280f), new CCPoint(110f, 300f) } };
            BorderList.Add(wall);
            // The bar at y 280 to 300 meets this post at x 50, and the post at x 110 to 130 meets
            // that bar's far end, forming a stepped chain across the left side.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(30f, 300f), new CCPoint(30f, 140f), new CCPoint(50f, 140f), new CCPoint(50f, 300f) } };
            BorderList.Add(wall);
            // A 200-wide base at y 30 to 50. The post at x 30 to 50 stands on its left end, and
            // the later post at x 210 to 230 stands on its right end.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(30f, 50f), new CCPoint(30f, 30f), new CCPoint(230f, 30f), new CCPoint(230f, 50f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(30f, 90f), new CCPoint(30f, 50f), new CCPoint(50f, 50f), new CCPoint(50f, 90f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(160f, 130f), new CCPoint(160f, 80f), new CCPoint(180f, 80f), new CCPoint(180f, 130f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(220f, 400f), new CCPoint(220f, 380f), new CCPoint(300f, 380f), new CCPoint(300f, 400f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(30f, 110f), new CCPoint(30f, 90f), new CCPoint(160f, 90f), new CCPoint(160f, 110f) } };
            BorderList.Add(wall);
            // Hangs below the bar at y 90 to 110 between x 90 and 130, and stops 20 units short of
            // the base bar's top at y 50.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(90f, 90f), new CCPoint(90f, 70f), new CCPoint(130f, 70f), new CCPoint(130f, 90f) } };
            BorderList.Add(wall);
            // Its top at y 380 meets the underside of the bar at y 380 to 400 added earlier,
            // making a T.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(260f, 380f), new CCPoint(260f, 260f), new CCPoint(280f, 260f), new CCPoint(280f, 380f) } };
            BorderList.Add(wall);
            // Like the block at x 260 to 280, this one reaches y 0, so there is no gap under it at
            // the bottom edge.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(360f, 50f), new CCPoint(360f, 0f), new CCPoint(380f, 0f), new CCPoint(380f, 50f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(440f, 100f), new CCPoint(440f, 30f), new CCPoint(460f, 30f), new CCPoint(460f, 100f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(250f, 130f), new CCPoint(250f, 110f), new CCPoint(360f, 110f), new CCPoint(360f, 130f) } };
            BorderList.Add(wall);
            // The bar at y 360 to 380 added later ends at x 600 against this post. The short bar
            // at y 400 to 420 links this post to the one at x 650 to 670.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(600f, 450f), new CCPoint(600f, 350f), new CCPoint(620f, 350f), new CCPoint(620f, 450f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(650f, 480f), new CCPoint(650f, 400f), new CCPoint(670f, 400f), new CCPoint(670f, 480f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(620f, 420f), new CCPoint(620f, 400f), new CCPoint(650f, 400f), new CCPoint(650f, 420f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(650f, 370f), new CCPoint(650f, 310f), new CCPoint(670f, 310f), new CCPoint(670f, 370f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(410f, 200f), new CCPoint(410f, 150f), new CCPoint(430f, 150f), new CCPoint(430f, 200f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(460f, 180f), new CCPoint(460f, 120f), new CCPoint(480f, 120f), new CCPoint(480f, 180f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(460f, 100f), new CCPoint(460f, 80f), new CCPoint(600f, 80f), new CCPoint(600f, 100f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(360f, 120f), new CCPoint(360f, 100f), new CCPoint(480f, 100f), new CCPoint(480f, 120f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(670f, 350f), new CCPoint(670f, 330f), new CCPoint(770f, 330f), new CCPoint(770f, 350f) } };
            BorderList.Add(wall);
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(670f, 250f), new CCPoint(670f, 230f), new CCPoint(750f, 230f), new CCPoint(750f, 250f) } };
            BorderList.Add(wall);
            // Its left end sits on top of the post at x 450 to 470, whose top is at y 360.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(450f, 380f), new CCPoint(450f, 360f), new CCPoint(600f, 360f), new CCPoint(600f, 380f) } };
            BorderList.Add(wall);
            // The save zone is set in the middle of the wall list. Only its position relative to
            // AddAll matters, not its place among the walls. Its position at (760, 20) puts it in
            // the bottom-right corner, inside the pocket bounded by the walls at x 700 to 720 and
            // x 750 to 770. The constructor arguments are passed as they stand, along with this
            // level.
            SaveZone = new SaveZone(true, 25, 22,this) { Position = new CCPoint(760f, 20f) };
            // Stands on the base bar's top at y 50 and shares its right edge at x 230.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(210f, 180f), new CCPoint(210f, 50f), new CCPoint(230f, 50f), new CCPoint(230f, 180f) } };
            BorderList.Add(wall);
            // Rests on the bar at y 330 to 350 below it and leaves a 30-unit gap (y 400 to 430)
            // under the bar at y 430 to 450 above it.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(330f, 400f), new CCPoint(330f, 350f), new CCPoint(350f, 350f), new CCPoint(350f, 400f) } };
            BorderList.Add(wall);              
            // Its bottom at y 400 touches the top of the bar at y 380 to 400, and its top stops 30
            // units below the post at x 750 to 770.
            wall = new Polygon { points = new List<CCPoint> { new CCPoint(700f, 450f), new CCPoint(700f, 400f), new CCPoint(720f, 400f), new CCPoint(720f, 450f) } };
            BorderList.Add(wall);
            // The only ball in the level. The second point is passed as given, with a zero x
            // component and a y component of 3. A new CCSprite is built from GetBallForZone for
            // this ball, and the other arguments are inherited members passed unchanged.
            Balls.Add(new Ball(new CCPoint(70f, 460f), new CCPoint(0, 3), dotsController, 11,new CCSprite(GetBallForZone), _world));
            // Called only after BorderList, SaveZone and Balls are all filled, which is the
            // ordering the save-zone note above relies on.
            AddAll();
            // Runs after AddAll, once the level contents have been handed over.
            AddLevelLabel();
            // Set last, after the label and the level contents are in place.
            Color = CCColor3B.White;

        }


        // static method to create the Scene
        public static CCScene Scene(CCWindow mainWindow)
        {
            // The scene is bound to the window passed in. Nothing here checks that window for
            // null.
            var scene = new CCScene(mainWindow);
            // Constructing the layer runs the whole constructor above, so every call to Scene
            // builds a complete new level.
            var layer = new Level22();
            scene.AddChild(layer);
            // The returned scene has this one layer as its only child, so callers that need the
            // level reach it through the scene.
            return scene;
        }
    }
}
