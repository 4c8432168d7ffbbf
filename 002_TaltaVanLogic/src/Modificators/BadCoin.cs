/*
 * Penalty coin for time mode. On contact in a TimeModeLevel, Reaction takes 10 from the score and
 * 2 from timeleft, resets the combo to 1, updates the score and combo labels and flashes the timer
 * effect red. It is removed from the modificator list so it cannot be hit again. In any level the
 * coin then moves to the origin while its skin fades, both over 2 seconds.
 */
using System.Collections.Generic;
using CocosSharp;
using CocosDenshion;
using Microsoft.Xna.Framework;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;
using TaltaVan.Logic.TimeMode;

namespace TaltaVan.Logic.Modificators
{
	internal class BadCoin : Modificator
	{
		public float Price;
		int CurrentCoins = 400;

		public BadCoin(CCPoint position, float price, float rad)
		{
			this.radius = rad;
			this.Position = position;
			this.Skin = new CCSprite("coinanti");
			(this.Skin as CCSprite).BlendFunc = CCBlendFunc.NonPremultiplied;
			this.AddChild(this.Skin);
			float width = Skin.ContentSize.Width;
			float height = Skin.ContentSize.Height;
			this.Skin.ScaleX = (2f * this.radius / width);
			this.Skin.ScaleY = (2f * this.radius / height);
			this.AddAction(new CCRepeatForever(new CCRotateBy(5f, 360f)), false);
		}

		public override bool Contact(Ball ball, Level level)
		{
			bool result;
			if (Lazer.Rast(ball.Position, this.Position) <= ball.Radius + this.radius)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public override void Reaction(Ball ball, Level level)
		{
			if (level is TimeModeLevel)
			{
				TimeModeLevel timelvl = level as TimeModeLevel;
				// Score 35, timeleft 12 and combo 4 become score 25, timeleft 10 and combo 1,
				// shown as "x1".
				timelvl.Score -= 10;
				timelvl.timeleft -= 2;
				timelvl.ComboCounter = 1;
				timelvl.ComboLabel.Text = "x" + timelvl.ComboCounter;
				Audio.PlayBadCoin();
				timelvl.ScoreCounterLabel.Text = timelvl.Score.ToString();
				timelvl.Modificators.Remove(this);
				timelvl.TimerEffect.Color = CCColor3B.Red;
				timelvl.TimerEffect.RunAction(timelvl.TimerEffectAction);
				// A brief shrink to 0.9 and back, 0.6 s in total, marks the loss on the score
				// label.
				timelvl.ScoreCounterLabel.RunAction(new CCSequence(new CCScaleTo(0.3f, 0.9f), new CCScaleTo(0.3f, 1f)));
			}
			// This step runs even outside TimeModeLevel: the node moves to (0,0) while its skin
			// fades.
			CCMoveTo mt = new CCMoveTo(2f, CCPoint.Zero);
			CCFadeOut fo = new CCFadeOut(2f);
			this.RunAction(mt);
			this.Skin.RunAction(fo);
			base.Reaction(ball, level);
		}
	}
}
