/*
 * Scoring coin for time mode. In a TimeModeLevel, Reaction adds 10 times the current combo to the
 * score, raises the combo by one and adds 3 to timeleft. It also updates the labels, flashes the
 * timer green and pulses the score and combo labels. In any level the coin then moves to the
 * origin while fading over 2 s, and removes itself from its parent when the fade ends.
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
	internal class GoodCoin : Modificator
	{
		public float Price;
		int CurrentCoins = 400;

		public GoodCoin(CCPoint position, float price, float rad)
		{
			this.radius = rad;
			this.Position = position;
			this.Skin = new CCSprite("CoinSmall");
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
				// The score uses the combo value before it is raised: score 50 with combo 3
				// becomes 80, and the combo becomes 4. A BadCoin resets the combo to 1.
				timelvl.Score += 10 * timelvl.ComboCounter;
				timelvl.ComboCounter += 1;
				timelvl.timeleft += 3;
				timelvl.Modificators.Remove(this);
				timelvl.ComboLabel.Text = "x" + timelvl.ComboCounter;
				timelvl.ScoreCounterLabel.Text = timelvl.Score.ToString();
				timelvl.TimerEffect.Color = CCColor3B.Green;
				timelvl.TimerEffect.RunAction(timelvl.TimerEffectAction);
				timelvl.ScoreCounterLabel.RunAction(new CCSequence(new CCScaleTo(0.3f, 1.1f), new CCScaleTo(0.3f, 1f)));
				timelvl.ComboLabel.RunAction(new CCSequence(new CCScaleTo(0.3f, 1.1f), new CCScaleTo(0.3f, 1f)));
				Audio.PlayGoodCoin();
			}
			CCMoveTo mt = new CCMoveTo(2f, CCPoint.Zero);
			CCFiniteTimeAction fo = new CCFadeOut(2f);
			this.RunAction(mt);
			// The CCCallFunc runs only after the 2 s fade, so the coin stays on screen while it
			// fades and is detached at the end.
			this.Skin.RunActions(new CCFiniteTimeAction[]{
                new CCSequence(fo, new CCCallFunc(DeleteFromMemory))});
			base.Reaction(ball, level);
		}
		private void DeleteFromMemory()
		{
			this.RemoveFromParent();
		}
	}
}
