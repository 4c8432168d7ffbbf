/*
 * Builds story level 13: a ball held between two short horizontal bars on the left, a three-sided
 * enclosure around the save zone on the right, and four lazers along the edges. Borders, ball,
 * save zone and lazers are set up before AddAll, and decoration sprites and the level label follow
 * it. Scene wraps a new instance in a CCScene.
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
	class Level13 : StoryLevel
	{
		public Level13() : base()
		{
			this.Statistics = new SMLevelStatistics (new int[3]{ 2, 4, 9 }, new int[0]);

			this.LevelTag = 12;
			// The ball starts at (130, 250), between the bars at y 300–310 and y 170–180 defined
			// below.
			this.Balls.Add(new Ball(new CCPoint(130, 250), new CCPoint(0, 7), this.dotsController, 25, new CCSprite(this.GetBallForZone), this._world));

			Polygon decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(100,310), 
				new CCPoint(100,300), 
				new CCPoint(160,300),
				new CCPoint(160, 310)
			};

			BorderList.Add (decLines);

			// A fresh Polygon is made before each new point list, so the border already added
			// keeps its own points.
			decLines = new Polygon ();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(100,180), 
				new CCPoint(100,170), 
				new CCPoint(160,170),
				new CCPoint(160, 180)
			};

			BorderList.Add (decLines);

			// The zone is centred at (540, 240), midway between the enclosure's top bar (y
			// 280–290) and bottom bar (y 190–200). The back wall is at x 490–500, and the side
			// beyond x 590 is left open.
			this.SaveZone = new SaveZone(true, 25, 13, this) { Position = new CCPoint(540, 240) };

			decLines = new Polygon ();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(500,290), 
				new CCPoint(500,280), 
				new CCPoint(590,280),
				new CCPoint(590, 290)
			};

			BorderList.Add (decLines);

			decLines = new Polygon ();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(500,200), 
				new CCPoint(500,190), 
				new CCPoint(590,190),
				new CCPoint(590, 200)
			};

			BorderList.Add (decLines);

			decLines = new Polygon ();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(490,290), 
				new CCPoint(490,190), 
				new CCPoint(500,190),
				new CCPoint(500, 290)
			};
				

			BorderList.Add (decLines);

			// There are two vertical lines at x 10 and 790 and two horizontal ones at y 10 and
			// 470. Each runs from 15 units below 0 to 15 units past 480 or 800, so together they
			// line all four edges.
			this.Modificators.Add(new Lazer(new CCPoint(10, -15), new CCPoint(0, 0), new CCPoint(10, 495), new CCRect(820, 490, 0, 0)));
			this.Modificators.Add(new Lazer(new CCPoint(790, -15), new CCPoint(0, 0), new CCPoint(790, 495), new CCRect(820, 490, 0, 0)));
			this.Modificators.Add(new Lazer(new CCPoint(-15, 10), new CCPoint(0, 0), new CCPoint(815, 10), new CCRect(820, 490, 0, 0)));
			this.Modificators.Add(new Lazer(new CCPoint(-15, 470), new CCPoint(0, 0), new CCPoint(815, 470), new CCRect(820, 490, 0, 0)));

			this.AddAll ();

			this.AddChild (new CCSprite ("DecPanel.png") {Position = new CCPoint(538,304), Rotation = 180});
			this.AddChild (new CCSprite ("DecPanel.png") {Position = new CCPoint(480,237), Rotation = 90});
			this.AddChild (new CCSprite ("DecPanel.png") {Position = new CCPoint(534, 179)});
			this.AddChild (new CCSprite ("DecLaser.png") {Position = new CCPoint(581, 206), Rotation = 180});
			this.AddChild (new CCSprite ("DecCables2.png") {Position = new CCPoint(530, 255), Rotation = -90});
			this.AddChild (new CCSprite ("DecCables1.png") {Position = new CCPoint(129, 295), Scale = .5F});

			this.AddLevelLabel ();

			this.Color = CCColor3B.White;
		}

		public static CCScene Scene(CCWindow mainWindow)
		{
			var gameplay = new CCScene(mainWindow);
			var layer = new Level13();
			gameplay.AddChild(layer);

			return gameplay;
		}
	}
}
