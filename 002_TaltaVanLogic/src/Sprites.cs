/*
 * Gives the whole program one static place to store and read its sprite sheets, each under its own
 * property. Every property has a public getter and setter and holds null until some code assigns a
 * sheet, so a read before that returns null.
 */
using CocosSharp;

namespace TaltaVan.Logic
{
    static class Sprites
    {
        public static CCSpriteSheet Interface { get; set; }
        public static CCSpriteSheet LevelObjects { get; set; }
        public static CCSpriteSheet TimeModeSheet { get; set; }
        public static CCSpriteSheet TestSheet { get; set; }
        public static CCSpriteSheet TestInterfaceSheet { get; set; }
        public static CCSpriteSheet newMenuSheet { get; set; }
        public static CCSpriteSheet ModsSheet { get; set; }
        public static CCSpriteSheet pausemenusheet { get; set; }
        public static CCSpriteSheet MenuItemssheet { get; set; }
        public static CCSpriteSheet imagessheet { get; set; }
        public static CCSpriteSheet Fullscreen { get; set; }
        public static CCSpriteSheet Tutorial { get; set; }
        public static CCSpriteSheet TutorialSheet { get; set; }
        public static CCSpriteSheet Zone2 { get; set; }
        public static CCSpriteSheet LazerZone { get; set; }
        public static CCSpriteSheet Fullscreen1 { get; set; }
        public static CCSpriteSheet Decorations { get; set; }
    }
}
