// Stand-in for CocosSharp's sprites and textures: CCTexture2D, CCSpriteFrame, CCSpriteFrameCache,
// CCSpriteSheet, CCSprite, CCSpriteBatchNode, CCSpriteFontCache and CCRenderTexture. No art is read:
// every texture, frame or sprite name gives a blank placeholder of one fixed size (64x64).
using System;
using System.Collections.Generic;

namespace CocosSharp
{
    /// <summary>
    /// Each lookup builds a new frame with its own texture, so two sprites of one name never share
    /// a texture object. Sprite sheets and fonts are only recorded.
    /// </summary>
    public class CCTexture2D
    {
        internal static readonly CCSize PlaceholderSize = new CCSize(64, 64);

        public CCTexture2D() : this(null) { }
        internal CCTexture2D(string name) { Name = name; }

        internal string Name { get; private set; }
        internal CCSize ContentSizeInPixels { get { return PlaceholderSize; } }
        public bool IsAntialiased { get; set; }
    }

    public class CCSpriteFrame
    {
        internal CCSpriteFrame(string name)
        {
            Name = name;
            Texture = new CCTexture2D(name);
            ContentSize = Texture.ContentSizeInPixels;
        }

        internal string Name { get; private set; }
        internal CCTexture2D Texture { get; private set; }
        internal CCSize ContentSize { get; private set; }
    }

    // Keeps the sheets it was given; any frame name gives a blank frame.
    public class CCSpriteFrameCache
    {
        static readonly CCSpriteFrameCache shared = new CCSpriteFrameCache();
        readonly List<string> sheets = new List<string>();

        public static CCSpriteFrameCache SharedSpriteFrameCache { get { return shared; } }

        public void AddSpriteFrames(string plistFileName) { lock (sheets) sheets.Add(plistFileName); }
        public void AddSpriteFrames(string plistFileName, string textureFileName) { AddSpriteFrames(plistFileName); }
        public void RemoveSpriteFrames(string plistFileName) { lock (sheets) sheets.RemoveAll(s => s == plistFileName); }
        /// <summary>
        /// Does nothing here, unlike CocosSharp, which drops cached frames that no sprite uses.
        /// </summary>
        public void RemoveUnusedSpriteFrames() { }

        public CCSpriteFrame this[string name] { get { return new CCSpriteFrame(name); } }
    }

    public class CCSpriteSheet
    {
        public CCSpriteSheet(string plistFileName) { }

        public CCSpriteFrame this[string name] { get { return new CCSpriteFrame(name); } }
    }

    public class CCSprite : CCNode
    {
        CCSpriteFrame frame;

        public static float DefaultTexelToContentSizeRatio { get; set; }

        public CCSprite()
        {
            AnchorPoint = CCPoint.AnchorMiddle;
        }

        public CCSprite(string fileName, CCRect? texRectInPixels = null) : this(new CCSpriteFrame(fileName)) { }

        public CCSprite(CCSpriteFrame spriteFrame) : this()
        {
            SpriteFrame = spriteFrame;
        }

        CCSpriteFrame SpriteFrame
        {
            get { return frame; }
            set { frame = value; ContentSize = value.ContentSize; }
        }

        internal CCTexture2D Texture { get { return frame == null ? null : frame.Texture; } }
        internal string SpriteName { get { return frame == null ? null : frame.Name; } }
        public CCBlendFunc BlendFunc { get; set; }
    }

    public class CCSpriteBatchNode : CCNode
    {
    }

    public static class CCSpriteFontCache
    {
        static readonly Dictionary<string, int[]> fonts = new Dictionary<string, int[]>();

        public static void RegisterFont(string fontName, params int[] sizes) { lock (fonts) fonts[fontName] = sizes; }
    }

    // A node that an image is drawn into (Begin, Visit of the nodes, End); it shows that image.
    public class CCRenderTexture : CCNode
    {
        public CCRenderTexture(CCSize contentSize, CCSize textureSizeInPixels)
        {
            ContentSize = contentSize;
            AnchorPoint = CCPoint.AnchorMiddle;
            Texture = new CCTexture2D("render texture");
        }

        public CCTexture2D Texture { get; private set; }
        internal bool IsDrawing { get; private set; }

        public void Begin() { IsDrawing = true; }
        public void End() { IsDrawing = false; }
        /// <summary>
        /// Does nothing here, unlike CocosSharp, which fills the texture with the given colour.
        /// </summary>
        public void Clear(float r, float g, float b, float a) { }
    }
}
