using System.Linq;
using CocosSharp;
using CocosDenshion;
using Microsoft.Xna.Framework;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;

namespace TaltaVan.Logic.Modificators
{
	/// <summary>
	/// Base class for modificators.
	/// All modificator classes must be derived from it.
	/// </summary>
	public class Modificator : CCNode
	{
		/// <summary>
		/// Sprite with our modificator skin.
		/// </summary>
		public CCNode Skin;
		/// <summary>
		/// Collision radius between ball and modificator.
		/// </summary>
		public float radius;

		/// <summary>
		/// Determines collision between the ball and this modificator.
		/// </summary>
		/// <returns>True if has collision, otherwise false.</returns>
		public virtual bool Contact(Ball ball, Level level)
		{
			// The base default reports a contact every time, so subclasses override it with a
			// distance test.
			return true;
		}

		/// <summary>
		/// Applies the effect of this modificator to the ball and level.
		/// </summary>
		public virtual void Reaction(Ball ball, Level level)
		{
		}

		/// <summary>
		/// Has no effect unless a subclass overrides it.
		/// </summary>
		public virtual void Reset()
		{
		}
	}
}
