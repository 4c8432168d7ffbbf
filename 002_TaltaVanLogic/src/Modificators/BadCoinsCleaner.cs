/*
 * Pickup that clears every BadCoin from a time-mode level; its constructor creates no skin.
 * Reaction plays its sound. In a TimeModeLevel it then removes each BadCoin from the modificator
 * list, pulls it toward this pickup over 1 s while its skin fades over 3 s, and finally removes
 * itself from the list and its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
	internal class BadCoinsCleaner : Modificator
	{
		public BadCoinsCleaner(CCPoint position, int radius)
		{
			this.Position = position;
			this.radius = radius;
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
			Audio.BadCoinsCleaner.Play(false);
			if (level is TimeModeLevel)
			{
				TimeModeLevel timelvl = level as TimeModeLevel;
				for (int i = 0; i < timelvl.Modificators.Count; i++)
				{
					Modificator modificator = timelvl.Modificators[i];
					if (modificator is BadCoin)
					{
						timelvl.Modificators.Remove(modificator);
						// Removing an item shifts the later items down one index, so i steps back
						// to check the same slot again; without this, the coin right after a
						// removed one would be skipped.
						i--;
						CCMoveTo moveTo = new CCMoveTo(1f, base.Position);
						CCFadeOut fadeOut = new CCFadeOut(3f);
						modificator.Skin.RunAction(fadeOut);
						modificator.RunAction(moveTo);
					}
				}
				Audio.PlayModificator();
				timelvl.Modificators.Remove(this);
				this.RemoveFromParent();
			}
			base.Reaction(ball, level);
		}
	}
}
