/*
 * Builds a story level from wall strips, lasers, heavy mines, one ball and a save zone, all placed
 * in the constructor, and Scene wraps the level layer in a scene. Every wall is a 10-unit-thick
 * rectangle added to BorderList. Together they form two rows of bays: a lower row standing on the
 * y 80–90 shelf and an upper row standing on the y 300–310 shelf, with posts at x 90, 240, 390,
 * 540 and 690. Everything is gathered into BorderList, Modificators, LevelObjects and Balls, and
 * AddAll is called once after it is all in place.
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
    class Level27 : StoryLevel
    {
        public Level27()
        {
            Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[] { });
            
            // LevelTag is one below the class's number (26 for Level27), while the SaveZone
            // further down is given 27.
            LevelTag = 26;

            // Corners run top-left, bottom-left, bottom-right, top-right, so this strip spans x
            // 90–400 and y 80–90, the left part of the lower shelf.
            Polygon p = new Polygon() { points = new List<CCPoint>() { new CCPoint(90, 90), new CCPoint(90, 80), new CCPoint(400, 80), new CCPoint(400, 90) } };
            this.BorderList.Add(p);

             // Right part of the lower shelf, x 540–700. The 140-unit gap between x 400 and 540 is
             // left open and is crossed by the laser at y 90 further down.
             p = new Polygon() { points = new List<CCPoint>() { new CCPoint(540, 90), new CCPoint(540, 80), new CCPoint(700, 80), new CCPoint(700, 90) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(690, 190), new CCPoint(690, 90), new CCPoint(700, 90), new CCPoint(700, 190) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(240, 190), new CCPoint(240, 90), new CCPoint(250, 90), new CCPoint(250, 190) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(90, 190), new CCPoint(90, 90), new CCPoint(100, 90), new CCPoint(100, 190) }, };
            this.BorderList.Add(p);

            // The upper shelf is one unbroken strip from x 90 to 700, and the posts that follow
            // rise from its top edge at y 310 to y 410.
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(90, 310), new CCPoint(90, 300), new CCPoint(700, 300), new CCPoint(700, 310) }};
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(690, 410), new CCPoint(690, 310), new CCPoint(700, 310), new CCPoint(700, 410) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(540, 410), new CCPoint(540, 310), new CCPoint(550, 310), new CCPoint(550, 410) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(390, 410), new CCPoint(390, 310), new CCPoint(400, 310), new CCPoint(400, 410) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(240, 410), new CCPoint(240, 310), new CCPoint(250, 310), new CCPoint(250, 410) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(90, 410), new CCPoint(90, 310), new CCPoint(100, 310), new CCPoint(100, 410) }, };
            this.BorderList.Add(p);


            // The ball starts at (30, 370), left of the post at x 90 and level with the upper
            // bays.
            Balls.Add(new Ball(new CCPoint(30f, 370f), new CCPoint(4, 0), dotsController, 25, new CCSprite(GetBallForZone), _world));

            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(390, 190), new CCPoint(390, 90), new CCPoint(400, 90), new CCPoint(400, 190) }, };
            this.BorderList.Add(p);
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(540, 190), new CCPoint(540, 90), new CCPoint(550, 90), new CCPoint(550, 190) }, };
            this.BorderList.Add(p);
            // This lid at y 180–190 closes the bay between the posts at x 400 and 540 from above.
            p = new Polygon() { points = new List<CCPoint>() { new CCPoint(400, 190), new CCPoint(400, 180), new CCPoint(540, 180), new CCPoint(540, 190) }, };
            this.BorderList.Add(p);


            //горизонтальные, сверху
            this.Modificators.Add(new Lazer(new CCPoint(100, 400), new CCPoint(0, 0), new CCPoint(240f, 400f), new CCRect(610, 330, 50, 50)));
            // Spans the upper bay between the posts at x 400 and 540 at height 400, like the laser
            // above it across the bay at x 100–240.
            this.Modificators.Add(new Lazer(new CCPoint(400, 400), new CCPoint(0, 0), new CCPoint(540, 400f), new CCRect(150, 330, 50, 50)));

            // Runs from the left end of the upper shelf at x 90 out to x 0, along the shelf's top
            // edge at y 310.
            this.Modificators.Add(new Lazer(new CCPoint(90, 310f), new CCPoint(0, 0), new CCPoint(0, 310), new CCRect(450, 330, 50, 50)));

            // The two vertical mines at x 750 sit right of the walls, which end at x 700. They get
            // opposite signs, -0.5 and 0.5, one at the lower shelf's height y 80 and one at the
            // upper posts' top y 410.
            this.LevelObjects.Add(new HeavyMine(new CCPoint(750, 80), -0.5f, Aligment.Vertival, new CCSize(50, 50)));
            this.LevelObjects.Add(new HeavyMine(new CCPoint(750, 410), 0.5f, Aligment.Vertival, new CCSize(50, 50)));

            // Crosses the gap in the lower shelf, from x 540 back to 400 at y 90.
            this.Modificators.Add(new Lazer(new CCPoint(540, 90), new CCPoint(0, 0), new CCPoint(400, 90f), new CCRect(150, 100, 50, 50)));
            // Spans the lower bay between the posts at x 550 and 690 at y 180, level with the
            // lid's lower edge.
            this.Modificators.Add(new Lazer(new CCPoint(550, 180), new CCPoint(0, 0), new CCPoint(690, 180), new CCRect(450, 100, 50, 50)));
            

            // The save zone at (320, 140) lies inside the lower bay between the posts at x 250 and
            // 390, under the laser at y 180 added next.
            SaveZone = new SaveZone(true, 25, 27, this) { Position = new CCPoint(320f, 140f) };
            this.Modificators.Add(new Lazer(new CCPoint(250, 180), new CCPoint(0, 0), new CCPoint(390, 180f), new CCRect(610, 100, 50, 50)));


            // Both horizontal mines share x 560, one at y 240 between the two shelves and one at y
            // 450 above the upper posts.
            this.LevelObjects.Add(new HeavyMine(new CCPoint(560, 240), -0.5f, Aligment.Horizonal, new CCSize(50, 50)));
            this.LevelObjects.Add(new HeavyMine(new CCPoint(560, 450), -0.5f, Aligment.Horizonal, new CCSize(50, 50)));


            // Add the object to this layer
            AddAll();
            AddLevelLabel();

            Color = CCColor3B.White;
        }


        public static CCScene Scene(CCWindow mainWindow)
        {
            // 'scene' is an autorelease object
            CCScene scene = new CCScene(mainWindow);

            // 'layer' is an autorelease object
            Level27 layer = new Level27();

            // add layer as a child to scene
            scene.AddChild(layer);
            return scene;
        }
    }
}
