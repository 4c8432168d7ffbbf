/*
 * Builds the second story level, a rectangular arena framed by four thick walls. Two blocks at x
 * 380 to 440, one from the top and one from the bottom, leave a passage between y 160 and 320.
 * Besides the ball and the SaveZone, the constructor places a faint circle image, text labels and
 * a hand sprite, and precomputes a looping sequence of CCMoveTo actions for the hand. The hand,
 * its moves and the circle are static fields, so the static Run method works only after a Level2
 * has been built and acts on the hand of the most recent instance. Touch handlers hide the hand
 * while the player touches and show it again one second after a touch ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Walls;

namespace TaltaVan.Logic.StoryMode.Levels
{
	internal class Level2 : StoryLevel
	{
		Thread tr;
		public Level2()
		{
			// Walls in this level have a transparent fill and are drawn with a blue border only.
			WallFillColor = CCColor4B.Transparent;
			WallBorderColor = new CCColor4B(59, 82, 164);
			Statistics = new SMLevelStatistics(new int[] {2, 4, 9}, new int[] {});
			LevelTag = 1;
			CCNode node = new CCNode();

			circle = new CCSprite("Level2.png");
			circle.Position = new CCPoint(280, 240);
			circle.BlendFunc = CCBlendFunc.NonPremultiplied;
			// Opacity 80 of 255 with non-premultiplied blending keeps the circle image faint.
			circle.Opacity = 80;
			AddChild(circle);
			hand = new CCSprite("TutorialHand.png");
			// The hand is anchored at its upper-right corner, so each path point below is where
			// that corner lands.
			hand.AnchorPoint = CCPoint.AnchorUpperRight;
			hand.Position = new CCPoint(400, 343);
			hand.BlendFunc =CCBlendFunc.NonPremultiplied;
			hand.Opacity = 50;
			// Four TEXTwall labels sit on the bottom, left, top and right walls, each rotated to
			// follow its side.
			this.AddChild(new CCSprite("TEXTwall.png"){Position = new CCPoint(410, 26), Rotation = 0});
			this.AddChild(new CCSprite("TEXTwall.png"){Position = new CCPoint(29, 251), Rotation = -90});
			this.AddChild(new CCSprite("TEXTwall.png"){Position = new CCPoint(408, 448), Rotation = 180});
			this.AddChild(new CCSprite("TEXTwall.png"){Position = new CCPoint(768, 228), Rotation = 90});
			this.AddChild(new CCSprite("TEXTgethere.png"){Position = new CCPoint(562, 216), AnchorPoint = CCPoint.AnchorMiddleBottom});
			
			AddChild(hand);
			Balls.Add(new Ball(new CCPoint(280, 100), new CCPoint(0,8),dotsController,25, new CCSprite(GetBallForZone),_world));
			SaveZone = new SaveZone(true, 55, 2, this){Position = new CCPoint(560, 240)};
			Polygon polygon = new Polygon();
			// This is the top wall. Together with the bottom, right and left walls below, it
			// bounds a playfield from x 60 to 740 and y 60 to 420.
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(0, 480),
				new CCPoint(0, 420),
				new CCPoint(800, 420),
				new CCPoint(800, 480),
			};
			BorderList.Add(polygon);
			polygon = new Polygon();
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(0, 60),
				new CCPoint(0, -20),
				new CCPoint(800, -20),
				new CCPoint(800, 60),
			};
			BorderList.Add(polygon);
			polygon = new Polygon();
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(740, 420),
				new CCPoint(740, 60),
				new CCPoint(870, 60),
				new CCPoint(870, 420),
			};
			BorderList.Add(polygon);
			polygon = new Polygon();
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(0, 420),
				new CCPoint(0, 60),
				new CCPoint(60, 60),
				new CCPoint(60, 420),
			};
			BorderList.Add(polygon);
			polygon = new Polygon();
			
			// The two blocks share x 380 to 440. One hangs from the top wall down to y 320 and the
			// other rises from the bottom wall to y 160.
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(380, 420),
				new CCPoint(380, 320),
				new CCPoint(440, 320),
				new CCPoint(440, 420),
			};
			BorderList.Add(polygon);
			polygon = new Polygon();
			
			polygon.points = new List<CCPoint>()
			{
				new CCPoint(380, 160),
				new CCPoint(380, 60),
				new CCPoint(440, 60),
				new CCPoint(440, 160),
			};
			BorderList.Add(polygon);
			AddAll();
			AddLevelLabel();
			this.Color=CCColor3B.White;
			
			// First arc: x falls from 400 to 210 in steps of 10 while y = 110 + 100 * (220 -
			// 10i)^0.16. For i = 0 that gives about 347, and for i = 19 about 282.
			var max = 20;
			// CCPoint acts as a value type here. The array starts with default points that are
			// written in place, and each CCMoveTo keeps its own copy, which is why path can be
			// overwritten for the second arc.
			var path = new CCPoint[max];
			for (int i = 0; i < max; i++)
			{
				path[i].X = 400 - i*10;
				path[i].Y = 110 + 100 * (float) Math.Pow(220 - i * 10, 0.16);

			}
			// The hand starts at the first point of the upper arc; this is set before path is
			// reused.
			hand.Position = path[0];
			// The array has 41 slots: 20 moves along the upper arc, one jump, 19 moves back along
			// the lower arc and one final long move.
			moves = new CCMoveTo[max*2+1];
			for (int i = 0; i < max; i++)
			{
				moves[i] = new CCMoveTo(0.03f, path[i]);
			}
			// The second arc mirrors the first across y = 265, because y becomes 530 minus the
			// first-arc value. So i = 0 gives about 183 and i = 19 about 248.
			for (int i = 0; i < max; i++)
			{
				path[i].X = 400 - i*10;
				path[i].Y = 260- (110 + 100 * (float) Math.Pow(220 - i * 10, 0.16)-270);
				
				
			}
			// Index 20 jumps to the end of the mirrored arc. Indices 21 through 39 then walk it
			// back from path[19] to path[1], so the 41-slot array has no empty entries.
			moves[20] = new CCMoveTo(0.13f, path[max-1]);
			for (int i = max-1; i >0; i--)
			{
				moves[max+max-i] = new CCMoveTo(0.03f, path[i]);

			}
			// The last move targets path[1], where the hand already is after slot 39, so it acts
			// as a two-second pause before the sequence repeats and slot 0 returns it to the upper
			// arc.
			moves[2*max] = new CCMoveTo(2, path[1]);
			
			// The hand starts invisible through opacity; Run fades it to 50 over 0.1 seconds.
			hand.Opacity = 0;
		}

		
		private void MoveHand(object obj)
		{
			while ((obj as CCSprite).PositionX>180)
			{
				(obj as CCSprite).PositionX -= 10;
				(obj as CCSprite).PositionY = 240 + (float) Math.Sqrt((obj as CCSprite).PositionX);
				Thread.Sleep(10);
			}
		}
		/// <summary>
		/// Run is static, so it uses the hand and moves of the last constructed Level2; before any
		/// instance exists both are null. It fades the hand in and repeats the whole move sequence
		/// forever.
		/// </summary>
		public static void Run()
		{
			hand.AddAction(new CCFadeTo(0.1f, 50), false);
			hand.RepeatForever(new CCSequence(moves));
		}
		static CCSprite hand;
		private static CCMoveTo[] moves;
		/// <summary>
		/// Releasing a touch schedules a one-shot callback that makes the hand visible again after
		/// one second.
		/// </summary>
		public override void TouchesEnded (System.Collections.Generic.List<CCTouch> touches, CCEvent touchEvent)
		{
			base.TouchesEnded (touches, touchEvent);
			ScheduleOnce ((float item) => {
				hand.Visible = true;
			}, 1);
		}

		/// <summary>
		/// Dragging hides the hand immediately.
		/// </summary>
		public override void TouchesMoved (System.Collections.Generic.List<CCTouch> touches, CCEvent touchEvent)
		{
			base.TouchesMoved (touches, touchEvent);
			hand.Visible = false;
		}

		/// <summary>
		/// Any new touch also hides the hand, until the delayed show in TouchesEnded fires.
		/// </summary>
		public override void TouchesBegan (System.Collections.Generic.List<CCTouch> touches, CCEvent touchEvent)
		{
			base.TouchesBegan (touches, touchEvent);
			hand.Visible = false;
		}
		private static CCSprite circle;
		public static CCScene Scene(CCWindow mainWindow)
		{
			CCScene scene = new CCScene(mainWindow);
			Level2 layer = new Level2();
			scene.AddChild(layer);

			return scene;
		}
	}
}
