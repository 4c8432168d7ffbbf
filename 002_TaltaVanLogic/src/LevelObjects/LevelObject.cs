/*
 * Base node for level objects, with a Skin and a Radius; its virtual collision check returns
 * false, and its collision reaction and reset do nothing.
 */
using CocosSharp;

namespace TaltaVan.Logic.LevelObjects
{
    public class LevelObject : CCNode
    {
        public CCNode Skin;
       public int Radius;

        public virtual bool CheckCollision(LevelObject ball, Level level)
        {
            return false;
        }

        public virtual void CollisionReaction(LevelObject ball, Level level) {
        }
        public virtual void Reset() { }

    }
}
