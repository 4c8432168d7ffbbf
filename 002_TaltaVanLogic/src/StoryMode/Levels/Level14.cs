/*
 * Builds story level 14: a walled pocket in the upper left, from x 10 to 270 and y 240 to 480, has
 * triangular braces in its corners and holds the save zone. The ball starts far right at (740,
 * 240). Borders, ball, save zone, two lazers and two heavy mines are set up, then the level label,
 * AddAll and decoration sprites follow. Scene wraps a new instance in a CCScene.
 */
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
	class Level14 : StoryLevel
	{
		public Level14 () : base ()
		{
			this.Statistics = new SMLevelStatistics (new int[3]{ 2, 4, 9 }, new int[0]);
			this.LevelTag = 13;
			// This triangle fills the pocket's top-left corner, from (10, 410) to (80, 480).
			Polygon decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(10, 410),
				new CCPoint(80, 480),
				new CCPoint(10, 480)
			};
			BorderList.Add (decLines);
			this.Balls.Add(new Ball(new CCPoint(740, 240), new CCPoint(0, 6), this.dotsController, 25, new CCSprite(this.GetBallForZone), this._world));
			// This mirrors the first triangle at the top-right corner, against the wall at x 270.
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(200, 480),
				new CCPoint(270, 410),
				new CCPoint(270, 480)
			};
			BorderList.Add (decLines);
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(10,310),
				new CCPoint(10, 240),
				new CCPoint(80, 240)
			};
			BorderList.Add (decLines);
			// This is the left wall of the pocket, x 0 to 10; the right wall at x 270–280 is added
			// last.
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(0, 480),
				new CCPoint(0, 240),
				new CCPoint(10, 240),
				new CCPoint(10, 480)
			};
			BorderList.Add (decLines);
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(200, 240),
				new CCPoint(270, 240),
				new CCPoint(270, 310)
			};
			BorderList.Add (decLines);
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(270, 480),
				new CCPoint(270, 240),
				new CCPoint(280, 240),
				new CCPoint(280, 480)
			};
			BorderList.Add (decLines);
			// x 140 is midway between the walls at 10 and 270, which places the zone in the gap
			// between the two upper triangles.
			this.SaveZone = new SaveZone(true, 25, 14, this) { Position = new CCPoint(140, 440) };

			// One vertical line at x 780, just right of the ball's start at x 740, and one
			// horizontal line at y 20 spanning the full width.
			this.Modificators.Add(new Lazer(new CCPoint(780, 0), new CCPoint(0, 0), new CCPoint(780, 495), new CCRect(820, 490, 0, 0)));
			this.Modificators.Add(new Lazer(new CCPoint(-15, 20), new CCPoint(0, 0), new CCPoint(815, 20), new CCRect(820, 490, 0, 0)));

			// Unlike those in Level12 and Level15, these mines pass two extra values, 20 and 250.
			// This one sits at (140, 360), straight below the save zone, with Horizonal alignment.
			this.LevelObjects.Add (new HeavyMine (new CCPoint (140, 360), 1, Aligment.Horizonal, new CCSize (50, 50),
				20, 250));

			this.LevelObjects.Add (new HeavyMine (new CCPoint (400, 240), 1, Aligment.Vertival, new CCSize (50, 50),
				20, 250));

			this.AddLevelLabel ();

			this.AddAll ();
			this.AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (291, 445), Rotation = -90 });
			this.AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (38, 230), Rotation = 0 });
			this.AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (277, 243), Rotation = -45 });
			this.AddChild (new CCSprite ("DecCables1.png") { Position = new CCPoint (153, 474), Rotation = 0 });
			this.AddChild (new CCSprite ("DecGrass1.png") { Position = new CCPoint (75, 229), Rotation = 0 });
			this.AddChild (new CCSprite ("DecGrass1.png") { Position = new CCPoint (106, 465), Rotation = 0 });
			this.AddChild (new CCSprite ("DecGrass2.png") { Position = new CCPoint (185, 475), Rotation = 180 });
			this.AddChild (new CCSprite ("DecGrass2.png") { Position = new CCPoint (198, 475), Rotation = 180 });
			this.AddChild (new CCSprite ("DecGrass2.png") { Position = new CCPoint (78, 252), Rotation = 45 });
			this.AddChild (new CCSprite ("DecGrass2.png") { Position = new CCPoint (20, 311), Rotation = 45 });
			this.AddChild (new CCSprite ("DecGrass2.png") { Position = new CCPoint (18, 316), Rotation = 90 });

			this.Color = CCColor3B.White;
		}

		public static CCScene Scene(CCWindow mainWindow)
		{
			var gameplay = new CCScene(mainWindow);
			var layer = new Level14();
			gameplay.AddChild(layer);

			return gameplay;
		}

	}
}
