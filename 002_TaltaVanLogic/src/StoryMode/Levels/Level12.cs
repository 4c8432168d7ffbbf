/*
 * Builds story level 12: the constructor fills the inherited border, ball, mine and modificator
 * collections and sets the save zone, then calls AddAll, then layers decoration sprites. Draw adds
 * one extra line after the base drawing, and Scene wraps a new instance in a CCScene for a window.
 */
using CocosSharp;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using Microsoft.Xna.Framework;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;
using CocosSharp;
namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level12 : StoryLevel
	{
		public Level12() : base()
		{
			// LevelTag is one below the number in the class name, as in every level shown here.
			this.LevelTag = 11;
			Polygon decLines = new Polygon();
			// All three border polygons and the save zone are placed relative to this point, so
			// moving it shifts the whole structure together.
			CCPoint rotTabCenter = new CCPoint(400, 240);
			this.Statistics = new SMLevelStatistics (new int[3]{ 2, 4, 9 }, new int[0]);

			// With the centre at (400, 240), this bar runs from x 300 to 800 between y 230 and
			// 240.
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(rotTabCenter.X-100, rotTabCenter.Y),
				new CCPoint(rotTabCenter.X-100, rotTabCenter.Y-10),
				new CCPoint(rotTabCenter.X*2, rotTabCenter.Y-10),
				new CCPoint(rotTabCenter.X*2, rotTabCenter.Y),
			};

			// A vertical strip from x 500 to 510 that rises from y 240 to 340 and stands on the
			// bar above.
			Polygon decLines1 = new Polygon();
			decLines1.points = new List<CCPoint>()
			{
				new CCPoint(rotTabCenter.X+100, rotTabCenter.Y),
				new CCPoint(rotTabCenter.X+110, rotTabCenter.Y),
				new CCPoint(rotTabCenter.X+110, rotTabCenter.Y+100),
				new CCPoint(rotTabCenter.X+100, rotTabCenter.Y+100)
			};

			// A ledge from x 510 to 610 between y 330 and 340 that caps the strip's right side.
			Polygon decLines2 = new Polygon();
			decLines2.points = new List<CCPoint>()
			{
				new CCPoint(rotTabCenter.X+110, rotTabCenter.Y+90),
				new CCPoint(rotTabCenter.X+210, rotTabCenter.Y+90),
				new CCPoint(rotTabCenter.X+210, rotTabCenter.Y+100),
				new CCPoint(rotTabCenter.X+110, rotTabCenter.Y+100)
			};

			this.BorderList.Add(decLines);
			this.BorderList.Add(decLines1);
			this.BorderList.Add(decLines2);

			this.Balls.Add(new Ball(new CCPoint(650, 100), new CCPoint(0, 10), this.dotsController, 20, new CCSprite(this.GetBallForZone), this._world));
			this.LevelObjects.Add(new HeavyMine(new CCPoint(200, 200), 0.3f, Aligment.Vertival, new CCSize(50, 50)));
			this.Modificators.Add(new Lazer(new CCPoint(505, 350), new CCPoint(505, 300), new CCPoint(505, 480), new CCRect(100, 100, 50, 50)));
			this.AddLevelLabel();
			// The zone lands at (560, 285), inside the pocket bounded by the bar below at y 240,
			// the strip on the left at x 510 and the ledge above at y 330.
			this.SaveZone = new SaveZone(true, 40, 12, this) {Position = new CCPoint(rotTabCenter.X + 110 + 50,rotTabCenter.Y + 45)};

			this.AddAll();

			this.AddChild (new CCSprite ("DecPanel.png") {Position = new CCPoint(553,222)});
			this.AddChild (new CCSprite ("DecPanel.png") {Position = new CCPoint(491,290), Rotation = 90});
			this.AddChild (new CCSprite ("DecPanel.png") {Position = new CCPoint(553,355), Rotation = 180});
			this.AddChild (new CCSprite ("DecLaser.png") {Position = new CCPoint(492, 336), Rotation = 90});
			this.AddChild (new CCSprite ("DecLaser.png") {Position = new CCPoint(300, 230), Rotation = 45});
			this.AddChild (new CCSprite ("DecCables1.png") {Position = new CCPoint(506, 224)});
			this.AddChild (new CCSprite ("DecCables2.png") {Position = new CCPoint(538, 277), Rotation = 180});
			this.AddChild (new CCSprite ("DecGrass1.png") {Position = new CCPoint(318, 215), Rotation = 7});
			this.AddChild (new CCSprite ("DecGrass1.png") {Position = new CCPoint(574, 256), Rotation = 180});
			this.AddChild (new CCSprite ("DecGrass2.png") {Position = new CCPoint(510, 348), Rotation = 0});
			this.Color = CCColor3B.White;
		}

		protected override void Draw ()
		{
			base.Draw ();

			// This runs after base.Draw, so the line sits above the layer's own content, and Begin
			// and End bracket the primitive calls. The line goes from (460, 240) on top of the bar
			// to (500, 280) on the strip's left face, forming a 45-degree brace.
			CCDrawingPrimitives.Begin ();
			CCDrawingPrimitives.LineWidth = 3;
			CCDrawingPrimitives.DrawLine (new CCPoint (500, 280),
				new CCPoint (460, 240), new CCColor4B (58, 58, 60));
			CCDrawingPrimitives.End ();
		}

		/// <summary>
		/// Each call builds a new Level12, so no state carries over between scenes.
		/// </summary>
		public static CCScene Scene(CCWindow window)
		{
			CCScene scene = new CCScene(window);
			scene.AddChild(new Level12());
			return scene;
		}
	}
}
