/*
 * Main menu scene: constructing it clears the laser flag, stops the laser buzz sound and shows
 * MainMenuLayer.
 */
using CocosSharp;
using CocosDenshion;
using Microsoft.Xna.Framework;

namespace TaltaVan.Logic.Menu
{
    class MainPage:CCScene
    {
        CCKeyboardEventType list;
        public MainPage(CCWindow window)
            :base(window){
            Audio.lazerplay = false;
            Audio.LazerBzz.Stop();
            AddChild(new MainMenuLayer());
        }
    }
}
