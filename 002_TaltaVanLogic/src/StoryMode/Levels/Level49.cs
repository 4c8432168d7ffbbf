/*
 * Sets up one story level as a layer. The constructor fills in the level's statistics and tag,
 * builds a fixed set of rectangular walls and copies them into BorderList, and places a single
 * ball and a save zone. Only then does it call AddAll, add the level label and set the color. The
 * static Scene method wraps a new instance of this level in a CCScene for the given window, so
 * each call builds the whole level again.
 */
using System.Collections.Generic;
using TaltaVan.Logic.LevelObjects;

#region

using CocosSharp;
using TaltaVan.Logic.Walls;

#endregion

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level49 : StoryLevel
    {
        public Level49() : base()
        {
            Statistics = new SMLevelStatistics(new[] {2, 4, 9}) {};
            // The tag is 48 while the class is Level49; Level5 likewise uses 4, so in both levels
            // the tag runs one below the number in the class name.
            LevelTag = 48;
            // Each wall is a four-point rectangle listed counter-clockwise from its top-left
            // corner, e.g. 120..340 wide by 360..380 high gives a 220 by 20 bar.
            var walls = new Wall[] {
                new Polygon {points = new List<CCPoint>() {new CCPoint(120f, 380f), new CCPoint(120f, 360f), new CCPoint(340f, 360f), new CCPoint(340f, 380f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(190f, 300f), new CCPoint(190f, 170f), new CCPoint(210f, 170f), new CCPoint(210f, 300f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(260f, 210f), new CCPoint(260f, 190f), new CCPoint(380f, 190f), new CCPoint(380f, 210f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(80f, 90f), new CCPoint(80f, 70f), new CCPoint(260f, 70f), new CCPoint(260f, 90f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(260f, 140f), new CCPoint(260f, 10f), new CCPoint(280f, 10f), new CCPoint(280f, 140f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(240f, 480f), new CCPoint(240f, 450f), new CCPoint(260f, 450f), new CCPoint(260f, 480f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(570f, 140f), new CCPoint(570f, 30f), new CCPoint(590f, 30f), new CCPoint(590f, 140f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(390f, 120f), new CCPoint(390f, 100f), new CCPoint(520f, 100f), new CCPoint(520f, 120f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(660f, 140f), new CCPoint(660f, 120f), new CCPoint(680f, 120f), new CCPoint(680f, 140f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(660f, 90f), new CCPoint(660f, 70f), new CCPoint(680f, 70f), new CCPoint(680f, 90f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(680f, 50f), new CCPoint(680f, 30f), new CCPoint(720f, 30f), new CCPoint(720f, 50f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(540f, 390f), new CCPoint(540f, 370f), new CCPoint(740f, 370f), new CCPoint(740f, 390f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(690f, 480f), new CCPoint(690f, 390f), new CCPoint(710f, 390f), new CCPoint(710f, 480f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(620f, 370f), new CCPoint(620f, 300f), new CCPoint(640f, 300f), new CCPoint(640f, 370f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(20f, 280f), new CCPoint(20f, 260f), new CCPoint(120f, 260f), new CCPoint(120f, 280f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(0f, 380f), new CCPoint(0f, 260f), new CCPoint(20f, 260f), new CCPoint(20f, 380f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(320f, 360f), new CCPoint(320f, 250f), new CCPoint(340f, 250f), new CCPoint(340f, 360f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(450f, 480f), new CCPoint(450f, 340f), new CCPoint(470f, 340f), new CCPoint(470f, 480f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(440f, 270f), new CCPoint(440f, 250f), new CCPoint(740f, 250f), new CCPoint(740f, 270f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(440f, 250f), new CCPoint(440f, 190f), new CCPoint(460f, 190f), new CCPoint(460f, 250f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(380f, 60f), new CCPoint(380f, 0f), new CCPoint(400f, 0f), new CCPoint(400f, 60f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(680f, 180f), new CCPoint(680f, 160f), new CCPoint(720f, 160f), new CCPoint(720f, 180f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(700f, 160f), new CCPoint(700f, 50f), new CCPoint(720f, 50f), new CCPoint(720f, 160f)}},
                
                
            };
            // Several rectangles share edges to form joined shapes. The 0..20 post rising from 260
            // to 380 meets the 20..120 bar at 260..280. The 700..720 post from 50 to 160 is capped
            // by the 680..720 bars at 160..180 and 30..50. BorderList receives the walls in array
            // order.
            foreach (var border in walls) BorderList.Add(border);
            // This is the only ball the constructor adds. It is built with this level's
            // dotsController, its _world and a sprite made from GetBallForZone.
            Balls.Add(new Ball(new CCPoint(40, 30), new CCPoint(0, 9), dotsController, 25, new CCSprite(GetBallForZone),_world));
            // The save zone is given this level as its last argument and placed at (760, 440),
            // right of the 690..710 post and past the x 740 end of the bar under that post.
            SaveZone = new SaveZone(true,25,49,this) {Position = new CCPoint(760, 440)};






            // AddAll runs only after BorderList, Balls and SaveZone have all been set, so it works
            // on the finished layout.
            AddAll();
            
            AddLevelLabel();
            this.Color = CCColor3B.White;
        }
        /// <summary>
        /// Declared with new, this hides the base class's static Scene, so only a call made through
        /// Level49 builds this level.
        /// </summary>
        public static new CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level49();
            scene.AddChild(layer);
            return scene;
        }

    }
}
