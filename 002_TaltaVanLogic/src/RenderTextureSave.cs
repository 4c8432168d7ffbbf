using CocosSharp;

namespace TaltaVan.Logic
{
    /// <summary>
    /// Shows the line the finger draws: every frame it redraws the dots of its level's
    /// DotsController as a CoolLine. Opacity dims it and clearImage wipes it.
    /// </summary>
    class RenderTextureSave : CoolLine
    {
        public RenderTextureSave()
        {
            Schedule(Step);
        }

        private void Step(float dt)
        {
            Clear();
            // Only a level has dots to show; under any other parent the node stays empty.
            if (Parent is Level)
            {
                DrawDots((Parent as Level).dotsController.dots);
            }
        }

        /// <summary>
        /// The argument is not used; the signature allows this method to be used as a callback.
        /// </summary>
        public void clearImage(object obj)
        {
            Clear();
        }
    }
}
