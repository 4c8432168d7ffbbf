/*
 * Builds one fixed story-mode stage. The constructor places a single ball, fills BorderList with
 * axis-aligned rectangular walls given as literal corner points, and sets the save zone. Once that
 * layout is complete it calls AddAll and AddLevelLabel. All coordinates fall within x 0 to 800 and
 * y 0 to 480, and no geometry is computed at run time, so changing the layout means editing the
 * point lists. The static Scene method wraps a freshly constructed instance in a CCScene, so every
 * scene gets its own ball, walls and save zone.
 */
using TaltaVan.Logic.LevelObjects;
using System;
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
   /// <summary>
   /// Declares no fields of its own. Everything it touches (Statistics, LevelTag, Balls,
   /// BorderList, SaveZone, Color, dotsController, _world, GetBallForZone) comes from StoryLevel or
   /// above.
   /// </summary>
   class Level35 : StoryLevel
    {
       /// <summary>
       /// Order matters mainly at the end: the ball, every wall and the save zone are set before
       /// AddAll runs. The wall blocks in between are independent of one another, though moving a
       /// block changes its position in BorderList.
       /// </summary>
       public Level35()
        {
            // The first argument is the three-element array 2, 4, 9 and the second is an empty
            // Int32 array; both are passed to SMLevelStatistics as they are.
            this.Statistics = new SMLevelStatistics(new[] { 2, 4, 9}, new Int32[]{});
this.LevelTag = 34;
 // The only ball starts at (40, 450), with a second point of (4, 0) and the value 20, alongside
 // the shared dotsController and _world. Checked against every rectangle below, only the blocks
 // spanning x 0–80 (y 150–210) and x 0–50 (y 40–90) cover x = 40, and neither reaches y = 450, so
 // the ball does not start inside a wall.
 Balls.Add(new Ball(new CocosSharp.CCPoint(40f, 450f), new CocosSharp.CCPoint(4f, 0f), dotsController, 20, new CocosSharp.CCSprite(GetBallForZone), _world));
// One local variable is reused for every wall. Each block creates a fresh Polygon with its own new
// point list before adding it, and the same pattern repeats for every wall below.
TaltaVan.Logic.Walls.Polygon polygon = new TaltaVan.Logic.Walls.Polygon();
// Every wall is an axis-aligned rectangle listed as top-left, bottom-left, bottom-right,
// top-right, which is counterclockwise in CocosSharp's y-up coordinates. Here x runs 0–80 and y
// 150–210, giving a block 80 wide and 60 high on the left edge.
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(0f, 210f),  new CocosSharp.CCPoint(0f, 150f),  new CocosSharp.CCPoint(80f, 150f),  new CocosSharp.CCPoint(80f, 210f) };
BorderList.Add(polygon);

 // This block and the next two climb a staircase from the first one. Each starts at the previous
 // block's top-right corner: for example, x 80–120 begins at y 210, exactly at (80, 210), where
 // the first block ends.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(80f, 250f),  new CocosSharp.CCPoint(80f, 210f),  new CocosSharp.CCPoint(120f, 210f),  new CocosSharp.CCPoint(120f, 250f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(120f, 320f),  new CocosSharp.CCPoint(120f, 250f),  new CocosSharp.CCPoint(190f, 250f),  new CocosSharp.CCPoint(190f, 320f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(190f, 340f),  new CocosSharp.CCPoint(190f, 320f),  new CocosSharp.CCPoint(210f, 320f),  new CocosSharp.CCPoint(210f, 340f) };
BorderList.Add(polygon);

 // Starts a second staircase stepping down and to the left from x 370–420, y 350–430. Each
 // following block's top-right corner sits on the previous block's bottom-left corner, ending at x
 // 300–320, y 270–290.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(370f, 430f),  new CocosSharp.CCPoint(370f, 350f),  new CocosSharp.CCPoint(420f, 350f),  new CocosSharp.CCPoint(420f, 430f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(340f, 350f),  new CocosSharp.CCPoint(340f, 310f),  new CocosSharp.CCPoint(370f, 310f),  new CocosSharp.CCPoint(370f, 350f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(320f, 310f),  new CocosSharp.CCPoint(320f, 290f),  new CocosSharp.CCPoint(340f, 290f),  new CocosSharp.CCPoint(340f, 310f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(300f, 290f),  new CocosSharp.CCPoint(300f, 270f),  new CocosSharp.CCPoint(320f, 270f),  new CocosSharp.CCPoint(320f, 290f) };
BorderList.Add(polygon);

 // Here the chain turns: x 320–390, y 200–270 shares its top-left corner (320, 270) with the
 // bottom-right of the x 300–320 block. The blocks after it step down and to the left again,
 // ending at x 150–210, y 60–110.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(320f, 270f),  new CocosSharp.CCPoint(320f, 200f),  new CocosSharp.CCPoint(390f, 200f),  new CocosSharp.CCPoint(390f, 270f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(240f, 200f),  new CocosSharp.CCPoint(240f, 140f),  new CocosSharp.CCPoint(310f, 140f),  new CocosSharp.CCPoint(310f, 200f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(230f, 140f),  new CocosSharp.CCPoint(230f, 130f),  new CocosSharp.CCPoint(240f, 130f),  new CocosSharp.CCPoint(240f, 140f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(220f, 130f),  new CocosSharp.CCPoint(220f, 120f),  new CocosSharp.CCPoint(230f, 120f),  new CocosSharp.CCPoint(230f, 130f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(210f, 120f),  new CocosSharp.CCPoint(210f, 110f),  new CocosSharp.CCPoint(220f, 110f),  new CocosSharp.CCPoint(220f, 120f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(150f, 110f),  new CocosSharp.CCPoint(150f, 60f),  new CocosSharp.CCPoint(210f, 60f),  new CocosSharp.CCPoint(210f, 110f) };
BorderList.Add(polygon);

 // A third run hangs below the first block, sharing its bottom-right corner (80, 150). It zigzags
 // down to the bottom edge, where ten-unit steps from x 50 to x 90 finish at y 0.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(80f, 150f),  new CocosSharp.CCPoint(80f, 130f),  new CocosSharp.CCPoint(100f, 130f),  new CocosSharp.CCPoint(100f, 150f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(50f, 130f),  new CocosSharp.CCPoint(50f, 90f),  new CocosSharp.CCPoint(80f, 90f),  new CocosSharp.CCPoint(80f, 130f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(0f, 90f),  new CocosSharp.CCPoint(0f, 40f),  new CocosSharp.CCPoint(50f, 40f),  new CocosSharp.CCPoint(50f, 90f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(50f, 40f),  new CocosSharp.CCPoint(50f, 30f),  new CocosSharp.CCPoint(60f, 30f),  new CocosSharp.CCPoint(60f, 40f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(60f, 30f),  new CocosSharp.CCPoint(60f, 20f),  new CocosSharp.CCPoint(70f, 20f),  new CocosSharp.CCPoint(70f, 30f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(70f, 20f),  new CocosSharp.CCPoint(70f, 10f),  new CocosSharp.CCPoint(80f, 10f),  new CocosSharp.CCPoint(80f, 20f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(80f, 10f),  new CocosSharp.CCPoint(80f, 0f),  new CocosSharp.CCPoint(90f, 0f),  new CocosSharp.CCPoint(90f, 10f) };
BorderList.Add(polygon);

 // A right-hand group climbs from x 350–440, y 10–90. Each next block's bottom-left corner is the
 // previous block's top-right, up to x 600–630, y 250–280.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(350f, 90f),  new CocosSharp.CCPoint(350f, 10f),  new CocosSharp.CCPoint(440f, 10f),  new CocosSharp.CCPoint(440f, 90f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(440f, 150f),  new CocosSharp.CCPoint(440f, 90f),  new CocosSharp.CCPoint(500f, 90f),  new CocosSharp.CCPoint(500f, 150f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(500f, 170f),  new CocosSharp.CCPoint(500f, 150f),  new CocosSharp.CCPoint(520f, 150f),  new CocosSharp.CCPoint(520f, 170f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(520f, 210f),  new CocosSharp.CCPoint(520f, 170f),  new CocosSharp.CCPoint(560f, 170f),  new CocosSharp.CCPoint(560f, 210f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(560f, 250f),  new CocosSharp.CCPoint(560f, 210f),  new CocosSharp.CCPoint(600f, 210f),  new CocosSharp.CCPoint(600f, 250f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(600f, 280f),  new CocosSharp.CCPoint(600f, 250f),  new CocosSharp.CCPoint(630f, 250f),  new CocosSharp.CCPoint(630f, 280f) };
BorderList.Add(polygon);

 // The climb then folds back: x 520–600, y 280–360 has its bottom-right at (600, 280), the
 // top-left of the x 600–630 block. The next two blocks repeat that corner rule, stepping up and
 // left to x 480–500, y 380–400.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(520f, 360f),  new CocosSharp.CCPoint(520f, 280f),  new CocosSharp.CCPoint(600f, 280f),  new CocosSharp.CCPoint(600f, 360f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(500f, 380f),  new CocosSharp.CCPoint(500f, 360f),  new CocosSharp.CCPoint(520f, 360f),  new CocosSharp.CCPoint(520f, 380f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(480f, 400f),  new CocosSharp.CCPoint(480f, 380f),  new CocosSharp.CCPoint(500f, 380f),  new CocosSharp.CCPoint(500f, 400f) };
BorderList.Add(polygon);

 // An upper-right group descends from a 10-unit block at x 660–670, y 470–480 to x 780–800, y
 // 340–360. Each block's top-left is the previous block's bottom-right.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(660f, 480f),  new CocosSharp.CCPoint(660f, 470f),  new CocosSharp.CCPoint(670f, 470f),  new CocosSharp.CCPoint(670f, 480f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(670f, 470f),  new CocosSharp.CCPoint(670f, 400f),  new CocosSharp.CCPoint(740f, 400f),  new CocosSharp.CCPoint(740f, 470f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(740f, 400f),  new CocosSharp.CCPoint(740f, 380f),  new CocosSharp.CCPoint(760f, 380f),  new CocosSharp.CCPoint(760f, 400f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(760f, 380f),  new CocosSharp.CCPoint(760f, 360f),  new CocosSharp.CCPoint(780f, 360f),  new CocosSharp.CCPoint(780f, 380f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(780f, 360f),  new CocosSharp.CCPoint(780f, 340f),  new CocosSharp.CCPoint(800f, 340f),  new CocosSharp.CCPoint(800f, 360f) };
BorderList.Add(polygon);

 // A lower-right group starts at x 720–800, y 180–240. Each following block's top-right is the
 // previous block's bottom-left, down to x 590–640, y 50–100.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(720f, 240f),  new CocosSharp.CCPoint(720f, 180f),  new CocosSharp.CCPoint(800f, 180f),  new CocosSharp.CCPoint(800f, 240f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(670f, 180f),  new CocosSharp.CCPoint(670f, 130f),  new CocosSharp.CCPoint(720f, 130f),  new CocosSharp.CCPoint(720f, 180f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(640f, 130f),  new CocosSharp.CCPoint(640f, 100f),  new CocosSharp.CCPoint(670f, 100f),  new CocosSharp.CCPoint(670f, 130f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(590f, 100f),  new CocosSharp.CCPoint(590f, 50f),  new CocosSharp.CCPoint(640f, 50f),  new CocosSharp.CCPoint(640f, 100f) };
BorderList.Add(polygon);

 // Stands alone on the bottom edge and touches none of the other rectangles. Its top at y 50 lies
 // 100 below the save zone's y of 150.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(710f, 50f),  new CocosSharp.CCPoint(710f, 0f),  new CocosSharp.CCPoint(770f, 0f),  new CocosSharp.CCPoint(770f, 50f) };
BorderList.Add(polygon);

// The save zone sits at (770, 150), in the open space between the x 720–800 block above (bottom at
// y 180) and the x 710–770 block below (top at y 50), right of the x 670–720 block. It is stored
// in its own property, so assigning it among the wall blocks leaves BorderList's order unchanged.
this.SaveZone = new SaveZone(true, 25, 35, this) { Position = new CocosSharp.CCPoint(770f, 150f) };
 // The walls after the save zone form a staircase stepping down and left, from x 120–170, y
 // 430–480 at the top edge to x 60–70, y 370–380. Each block's top-right sits on the previous
 // block's bottom-left.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(120f, 480f),  new CocosSharp.CCPoint(120f, 430f),  new CocosSharp.CCPoint(170f, 430f),  new CocosSharp.CCPoint(170f, 480f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(100f, 430f),  new CocosSharp.CCPoint(100f, 410f),  new CocosSharp.CCPoint(120f, 410f),  new CocosSharp.CCPoint(120f, 430f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(80f, 410f),  new CocosSharp.CCPoint(80f, 390f),  new CocosSharp.CCPoint(100f, 390f),  new CocosSharp.CCPoint(100f, 410f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(70f, 390f),  new CocosSharp.CCPoint(70f, 380f),  new CocosSharp.CCPoint(80f, 380f),  new CocosSharp.CCPoint(80f, 390f) };
BorderList.Add(polygon);

 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(60f, 380f),  new CocosSharp.CCPoint(60f, 370f),  new CocosSharp.CCPoint(70f, 370f),  new CocosSharp.CCPoint(70f, 380f) };
BorderList.Add(polygon);

 // Extends the first staircase: x 210–250, y 340–380 starts at (210, 340), the top-right corner of
 // the x 190–210 block.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(210f, 380f),  new CocosSharp.CCPoint(210f, 340f),  new CocosSharp.CCPoint(250f, 340f),  new CocosSharp.CCPoint(250f, 380f) };
BorderList.Add(polygon);

 // Reaches the top edge: x 320–370, y 430–480 has its bottom-right at (370, 430), the top-left of
 // the x 370–420 block.
 polygon = new TaltaVan.Logic.Walls.Polygon();
polygon.points = new System.Collections.Generic.List<CocosSharp.CCPoint>() {  new CocosSharp.CCPoint(320f, 480f),  new CocosSharp.CCPoint(320f, 430f),  new CocosSharp.CCPoint(370f, 430f),  new CocosSharp.CCPoint(370f, 480f) };
BorderList.Add(polygon);


// Runs only after Balls, BorderList and SaveZone hold the full layout, so whatever it reads from
// them sees every wall; anything added later in the constructor would come after this call.
AddAll();
            AddLevelLabel();
            Color = CCColor3B.White;
        }
        /// <summary>
        /// Builds a new scene for the given window with a freshly constructed Level35 added as its
        /// child. Each call repeats the whole constructor and returns independent level state.
        /// </summary>
        public static CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level35();
            scene.AddChild(layer);
            return scene;
        }
    }
}
