/*
 * Builds a story level whose walls form a partition at x 600 to 620 with an opening between y 140
 * and 340, plus a free-standing block at x 210 to 230 from y 120 to 360. Heavy mines sit just
 * inside both ends of the opening and just beyond both ends of the block. The ball starts at (665,
 * 40) on the right and the SaveZone sits at (90, 240) on the left. After AddAll the constructor
 * adds decorative sprites, and Draw overlays one diagonal line each frame.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	class Level20 : StoryLevel
	{
		public Level20()
		{
			Statistics = new SMLevelStatistics(new int[] {2, 4, 9}, new int[] {});
			LevelTag = 19;
			Balls.Add(new Ball(new CCPoint(665, 40), new CCPoint(5, 0), dotsController, 20, new CCSprite(GetBallForZone), _world));
			Polygon polygon = new Polygon();
			
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(600, 480),
				new CCPoint(600, 340),
				new CCPoint(620, 340),
				new CCPoint(620, 480),
			};
			BorderList.Add(polygon);
			polygon = new Polygon();
			
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(600, 140),
				new CCPoint(600, 0),
				new CCPoint(620, 0),
				new CCPoint(620, 140),
			};
			BorderList.Add(polygon);

			// These mines sit at y 320 and 150, just inside the ends of the opening at 340 and
			// 140, and both have vertical alignment and a float value of 0.
			LevelObjects.Add(new HeavyMine(new CCPoint(610, 320),0f, Aligment.Vertival, new CCSize(50, 50)));
			LevelObjects.Add(new HeavyMine(new CCPoint(610, 150), 0, Aligment.Vertival, new CCSize(50, 50)));
			
			SaveZone = new SaveZone(true, 25, 20, this){Position = new CCPoint(90, 240)};
			//add blocks
			polygon = new Polygon();
			
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(210, 360),
				new CCPoint(210, 120),
				new CCPoint(230, 120),
				new CCPoint(230, 360),
			};
			BorderList.Add(polygon);
			// The block follows the same pattern, with mines 20 units past its top at 360 and its
			// bottom at 120.
			LevelObjects.Add(new HeavyMine(new CCPoint(220, 380),0f, Aligment.Vertival, new CCSize(50, 50)));
			LevelObjects.Add(new HeavyMine(new CCPoint(220, 100), 0, Aligment.Vertival, new CCSize(50, 50)));
			AddAll();
			AddLevelLabel();
			
			// The panels come in pairs on both faces of the block at heights 330 and 167; they are
			// sprites only, not walls.
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(237, 330), Rotation = -90});
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(203, 330), Rotation = 90});
			
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(237, 167), Rotation = -90});
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(203, 167), Rotation = 90});
			this.AddChild(new CCSprite("DecPanel.png"){Position = new CCPoint(591, 90), Rotation = 90});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(596, 68), Rotation = 90});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(3, 330), Rotation = -90});
			this.AddChild(new CCSprite("DecLaser.png"){Position = new CCPoint(3, 167), Rotation = -90});
			this.AddChild(new CCSprite("DecCables2.png"){Position = new CCPoint(566, 30), Rotation = 90});
			this.Color = CCColor3B.White;
		}

		/// <summary>
		/// Draws one 5-unit dark grey line from (610, 40) down to (650, 0), after base.Draw so that
		/// it sits on top.
		/// </summary>
		protected override void Draw()
		{
			base.Draw();
			CCDrawingPrimitives.Begin();
			CCDrawingPrimitives.LineWidth = 5;
			CCDrawingPrimitives.DrawLine(new CCPoint(610, 40), new CCPoint(650, 0),new CCColor4B(58,58,60));
			CCDrawingPrimitives.End();
		}

		/// <summary>
		/// Returns a scene that holds a newly built Level20 layer.
		/// </summary>
		public static CCScene Scene(CCWindow mainWindow)
		{
			CCScene scene = new CCScene(mainWindow);
			Level20 layer = new Level20();
			scene.AddChild(layer);

			return scene;
		}
	}
}
