/*
 * Builds story level 15: two pairs of 30-unit-wide pillars at x 490–520 and x 600–630 leave a gap
 * between y 180 and 300, with three heavy mines in the channel between them. The ball starts on
 * the left at (120, 370) and the save zone is on the right at (700, 240). Borders, ball, mines and
 * save zone are set before AddAll, then decoration sprites and the level label are added. Scene
 * wraps a new instance in a CCScene.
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

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level15 : StoryLevel
	{

		public Level15() : base()
		{
			this.Statistics = new SMLevelStatistics (new int[3]{ 2, 4, 9 }, new int[0]);

			this.LevelTag = 14;
			this.SaveZone = new SaveZone(true, 45, 15, this) { Position = new CCPoint(700, 240) };

			this.Balls.Add(new Ball(new CCPoint(120, 370), new CCPoint(0, -8), this.dotsController, 25, new CCSprite(this.GetBallForZone), this._world));
			// This is the upper-left pillar; the lower-left one added later runs down to y -10,
			// while its right partner stops at 0.
			Polygon decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(490, 480), 
				new CCPoint(490, 300), 
				new CCPoint(520,300), 
				new CCPoint(520,480), 
			};

			BorderList.Add (decLines);
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(600, 480), 
				new CCPoint(600, 300), 
				new CCPoint(630,300), 
				new CCPoint(630,480), 
			};

			BorderList.Add (decLines);
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(600, 180), 
				new CCPoint(600, 0), 
				new CCPoint(630,0), 
				new CCPoint(630,180), 
			};

			BorderList.Add (decLines);
			decLines = new Polygon();
			decLines.points = new List<CCPoint> ()
			{
				new CCPoint(490, 180), 
				new CCPoint(490, -10), 
				new CCPoint(520,-10), 
				new CCPoint(520,180), 
			};

			BorderList.Add (decLines);
			// All three mines sit on x 560, the middle of the 520–600 channel. The two at y 250
			// take 0.6 and -0.5, and the one at y 130 takes -0.6.
			this.LevelObjects.Add (new HeavyMine (new CCPoint (560, 250), 0.6f, Aligment.Vertival, new CCSize (50, 50)));

			this.LevelObjects.Add (new HeavyMine (new CCPoint (560, 130), -0.6f, Aligment.Vertival, new CCSize (50, 50)));

			this.LevelObjects.Add (new HeavyMine (new CCPoint (560, 250), -0.5f, Aligment.Vertival, new CCSize (50, 50)));

			this.AddAll ();
			this.AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (640, 318), Rotation = -90 });
			this.AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (479, 318), Rotation = 90 });
			this.AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (640, 162), Rotation = -90 });
			this.AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (479, 162), Rotation = 90 });
			this.AddChild (new CCSprite ("DecPanel.png") { Position = new CCPoint (788, 240), Rotation = 90 });
			// DecLaser sprites at y 295 and 185 mark both ends of the 180–300 gap on each pillar
			// pair. The pair at x 697 sits at the bottom and top edges.
			this.AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (502, 295), Rotation = 0 });
			this.AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (502, 185), Rotation = 180 });
			this.AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (611, 295), Rotation = 0 });
			this.AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (611, 185), Rotation = 180 });
			this.AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (697, 6), Rotation = 180 });
			this.AddChild (new CCSprite ("DecLaser.png") { Position = new CCPoint (697, 474), Rotation = 0 });
			this.AddChild (new CCSprite ("DecCables2.png") { Position = new CCPoint (555, 450), Rotation = -90 });


			this.AddLevelLabel ();

			this.Color = CCColor3B.White;
		}

		public static CCScene Scene(CCWindow mainWindow)
		{
			var gameplay = new CCScene(mainWindow);
			var layer = new Level15();
			gameplay.AddChild(layer);

			return gameplay;
		}
	}
}
