/*
 * Sets up another story level whose walls get a transparent fill and a set border color. The
 * constructor places the save zone, one ball and a HeavyMine, adds text sprites straight onto the
 * layer and puts four rectangles into BorderList. It then calls AddAll and the label setup, and
 * Scene wraps a fresh instance as Level49 does.
 */
#region

using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;

#endregion

namespace TaltaVan.Logic.StoryMode.Levels
{
    internal class Level5 : StoryLevel
    {
        public Level5() : base()
        {
            WallFillColor = CCColor4B.Transparent;
            WallBorderColor= new CCColor4B(59, 82, 164);
            Statistics = new SMLevelStatistics(new[] {2, 4, 9}) {};
            LevelTag = 4;
            SaveZone = new SaveZone(true,50,5,this) {Position = new CCPoint(700, 240)};
            Balls.Add(new Ball(new CCPoint(170, 240), new CCPoint(-6, 0), dotsController, 25, new CCSprite(GetBallForZone),_world));
            LevelObjects.Add(new HeavyMine(new CCPoint(560, 440),1.5f,Aligment.Vertival, new CCSize(50,50))); 
            // The two 20-wide posts at x 490..510 cover y 0..120 and 360..480. That leaves a
            // 240-high opening from 120 to 360, whose middle, y 240, is the height of both the
            // ball's start and the save zone.
            var walls = new Wall[] {
                new Polygon {points = new List<CCPoint>() {new CCPoint(490f, 480f), new CCPoint(490f, 360f), new CCPoint(510f, 360f), new CCPoint(510f, 480f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(490f, 120f), new CCPoint(490f, 0f), new CCPoint(510f, 00f), new CCPoint(510f, 120f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(-10f, 480f), new CCPoint(-10f, 360f), new CCPoint(490f, 360f), new CCPoint(490f, 480f)}},
                new Polygon {points = new List<CCPoint>() {new CCPoint(0f, 120f), new CCPoint(0f,00f), new CCPoint(490f, 0f), new CCPoint(490f, 120f)}},
               
            };
            AddChild(new CCSprite("TEXTwall.png") {Position = new CCPoint(416, 391), Rotation = 0});
            // The TEXTwall sprites sit inside the two slabs, one at y 391 in the 360..480 slab and
            // one at y 87 in the 0..120 slab, and the lower copy is turned 180 degrees.
            AddChild(new CCSprite("TEXTwall.png") {Position = new CCPoint(424, 87), Rotation = 180});
            AddChild(new CCSprite("TEXTboutmine.png") {Position = new CCPoint(189, 300), Rotation = 0});
            // Shares the HeavyMine's x of 560 but sits at y 240, level with the opening between
            // the posts.
            AddChild(new CCSprite("TEXTmine.png") {Position = new CCPoint(560, 240), Rotation = 0});
            AddChild(new CCSprite("TEXTgethere.png") {Position = new CCPoint(701, 313), Rotation = 0});
            foreach (var border in walls) BorderList.Add(border);

            AddAll();
            
            AddLevelLabel();
            this.Color = CCColor3B.White;
        }
        public static new CCScene Scene(CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new Level5();
            scene.AddChild(layer);
            return scene;
        }

    }
}
