/*
 * Builds one story level as a layer. The constructor fills BorderList with six thin rectangles and
 * adds one ball, two heavy mines, two Lazer modificators and a SaveZone, then calls AddAll and
 * decorates the layer with rotated sprites. The walls form a shelf on the left, a channel between
 * x 360 and 550 near the floor, and a cup open at the top that spans x 350 to 560 with its floor
 * at y 300. Draw puts two fixed diagonal lines over what the base class renders each frame, and
 * Scene wraps a fresh instance in a CCScene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level19 : StoryLevel
	{
		public Level19()
		{
			// LevelTag is set explicitly here as 18, one below the class number, the same offset
			// Level20 uses with 19.
			LevelTag = 18;
			Polygon polygon = new Polygon();
			Statistics = new SMLevelStatistics(new int[] {2, 4, 9}, new int[] {});
			
				// Each wall is a 10-unit-thick axis-aligned rectangle given by its four corners;
				// this one is a shelf from x 0 to 150 at height 150 to 160.
				polygon.points = new List<CCPoint>()
				{
					new CCPoint(0, 150),
					new CCPoint(150, 150),
					new CCPoint(150, 160),
					new CCPoint(0, 160),
				};
				// A new Polygon is made after each Add so the next point list goes into a separate
				// object rather than into the wall just stored.
				BorderList.Add(polygon);polygon = new Polygon();
				
				// This post and the next one rise from y 0 to 150 at x 350 and x 550, leaving a
				// channel 190 units wide between them.
				polygon.points = new List<CCPoint>()
				{
					new CCPoint(350, 0),
					new CCPoint(360, 0),
					new CCPoint(360, 150),
					new CCPoint(350, 150),
				};
				BorderList.Add(polygon);polygon = new Polygon();
				
				polygon.points = new List<CCPoint>()
				{
					new CCPoint(550, 0),
					new CCPoint(560, 0),
					new CCPoint(560, 150),
					new CCPoint(550, 150),
				};
				BorderList.Add(polygon);polygon = new Polygon();
				
				// This bar and the two posts after it form a cup: the floor runs from x 350 to 560
				// at y 300, and the side walls rise to y 390.
				polygon.points = new List<CCPoint>()
				{
					new CCPoint(350, 300),
					new CCPoint(560, 300),
					new CCPoint(560, 310),
					new CCPoint(350, 310),
				};
				BorderList.Add(polygon);polygon = new Polygon();
				
				polygon.points = new List<CCPoint>()
				{
					new CCPoint(350, 300),
					new CCPoint(360, 300),
					new CCPoint(360, 390),
					new CCPoint(350, 390),
				};
				BorderList.Add(polygon);polygon = new Polygon();
				
				polygon.points = new List<CCPoint>()
				{
					new CCPoint(550, 300),
					new CCPoint(560, 300),
					new CCPoint(560, 390),
					new CCPoint(550, 390),
				};
				BorderList.Add(polygon);polygon = new Polygon();
				// The ball starts at (400, 350), inside the cup.
				Balls.Add(new Ball(new CCPoint(400, 350), new CCPoint(8, 0), dotsController, 20, new CCSprite(GetBallForZone), _world));
				// Both mines sit at x 100 and take mirrored float values, 0.3 and -0.3.
				LevelObjects.Add(new HeavyMine(new CCPoint(100, 420),0.3f,Aligment.Horizonal,new CCSize(50,50)));
				LevelObjects.Add(new HeavyMine(new CCPoint(100, 200), -0.3f, Aligment.Horizonal, new CCSize(50, 50)));
				Modificators.Add(new Lazer(new CCPoint(360,150), new CCPoint(500,300),new CCPoint(550,150),new CCRect(50,400,50,100)));
				Modificators.Add(new Lazer(new CCPoint(150,0), new CCPoint(500,300),new CCPoint(150,150),new CCRect(450,75,50,100)));
				// The SaveZone sits at (35, 45), below the left shelf.
				SaveZone = new SaveZone(true, 30, 19, this){Position = new CCPoint(35, 45)};
				AddLevelLabel();
			AddAll();
			// The sprites from here on are decoration only: they are children of the layer but are
			// not entries in BorderList, LevelObjects or Modificators.
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(542, 359), Rotation = 90});
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(369, 359), Rotation = -90});
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(541, 120), Rotation = 90});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(350, 300), Rotation = 45});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(557, 300), Rotation = -45});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(346, 144), Rotation = 90});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(563, 144), Rotation = -90});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(146, 160), Rotation = 180});
			this.AddChild(new CCSprite("DecCables1.png"){Position = new CCPoint(448, 293), Rotation = 0});
			this.AddChild(new CCSprite("DecCables2.png"){Position = new CCPoint(33, 120), Rotation = -90});
			this.AddChild(new CCSprite("DecGrass1.png"){Position = new CCPoint(367, 16), Rotation = 180});
			this.AddChild(new CCSprite("DecGrass1.png"){Position = new CCPoint(51, 16), Rotation = 180});
			this.AddChild(new CCSprite("DecGrass1.png"){Position = new CCPoint(9, 16), Rotation = 180});
			this.AddChild(new CCSprite("DecGrass2.png"){Position = new CCPoint(68, 7), Rotation = 0});
			this.AddChild(new CCSprite("DecGrass2.png"){Position = new CCPoint(41, 7), Rotation = 0});
			this.AddChild(new CCSprite("DecGrass2.png"){Position = new CCPoint(29, 7), Rotation = 0});
			this.AddChild(new CCSprite("DecGrass2.png"){Position = new CCPoint(384, 7), Rotation = 0});
			this.AddChild(new CCSprite("DecGrass2.png"){Position = new CCPoint(545, 7), Rotation = 0});
			this.AddChild(new CCSprite("DecGrass2.png"){Position = new CCPoint(560, 7), Rotation = 0});
			
			this.AddChild(new CCSprite("DecGrass2.png"){Position = new CCPoint(542, 319), Rotation = 0});
			this.Color = CCColor3B.White;
		}

		/// <summary>
		/// Calls base.Draw first so the two lines land on top. Each line is 5 units wide and dark
		/// grey, and rises 40 units at 45 degrees from y 304 in one of the cup's lower corners.
		/// Begin and End bracket the primitive calls.
		/// </summary>
		protected override void Draw()
		{
			base.Draw();
			CCDrawingPrimitives.Begin();
			CCDrawingPrimitives.LineWidth = 5;
			CCDrawingPrimitives.DrawLine(new CCPoint(514, 304), new CCPoint(554, 344),new CCColor4B(58,58,60));
			CCDrawingPrimitives.DrawLine(new CCPoint(394, 304), new CCPoint(354, 344),new CCColor4B(58,58,60));
			CCDrawingPrimitives.End();
		}

		/// <summary>
		/// Creates a new Level19 on each call, so every scene gets its own walls and objects.
		/// </summary>
		public static CCScene Scene(CCWindow window)
		{
			CCScene scene = new CCScene(window);
			scene.AddChild(new Level19());
			return scene;
		}
	}
}
