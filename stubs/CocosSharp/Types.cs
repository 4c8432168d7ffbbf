// Stand-in for CocosSharp's value types and small helpers: CCPoint, CCSize, CCRect, the colours,
// CCBlendFunc/CCOGLES, CCRandom, CCMathHelper and CCLog (which prints "log: <text>").
using System;
using System.Globalization;

namespace CocosSharp
{
    /// <summary>
    /// Points and sizes print rounded to one decimal place in the invariant culture through
    /// CCLog.Num, and CCRandom draws every value from one shared System.Random under a lock.
    /// </summary>
    public struct CCPoint
    {
        public float X, Y;
        public CCPoint(float x, float y) { X = x; Y = y; }
        public CCPoint(CCPoint p) { X = p.X; Y = p.Y; }

        public static readonly CCPoint Zero = new CCPoint(0, 0);
        public static readonly CCPoint AnchorMiddle = new CCPoint(0.5f, 0.5f);
        public static readonly CCPoint AnchorLowerLeft = new CCPoint(0, 0);
        public static readonly CCPoint AnchorMiddleBottom = new CCPoint(0.5f, 0);
        public static readonly CCPoint AnchorUpperRight = new CCPoint(1, 1);

        public float Length { get { return (float)Math.Sqrt(X * X + Y * Y); } }

        public CCPoint Sub(ref CCPoint p) { return this - p; }

        public static float Distance(CCPoint a, CCPoint b) { return (a - b).Length; }
        public static CCPoint Midpoint(CCPoint a, CCPoint b) { return new CCPoint((a.X + b.X) / 2, (a.Y + b.Y) / 2); }
        public static CCPoint PerpendicularCW(CCPoint p) { return new CCPoint(p.Y, -p.X); }
        public static CCPoint Normalize(CCPoint p)
        {
            float l = p.Length;
            return l == 0 ? Zero : new CCPoint(p.X / l, p.Y / l);
        }

        public static CCPoint operator +(CCPoint a, CCPoint b) { return new CCPoint(a.X + b.X, a.Y + b.Y); }
        public static CCPoint operator -(CCPoint a, CCPoint b) { return new CCPoint(a.X - b.X, a.Y - b.Y); }
        public static CCPoint operator *(CCPoint a, float f) { return new CCPoint(a.X * f, a.Y * f); }
        public static bool operator ==(CCPoint a, CCPoint b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(CCPoint a, CCPoint b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is CCPoint && (CCPoint)obj == this; }
        public override int GetHashCode() { return X.GetHashCode() * 31 + Y.GetHashCode(); }
        public override string ToString() { return "(" + CCLog.Num(X) + "," + CCLog.Num(Y) + ")"; }
    }

    public struct CCSize
    {
        public float Width, Height;
        public CCSize(float width, float height) { Width = width; Height = height; }
        public CCPoint Center { get { return new CCPoint(Width / 2, Height / 2); } }
        public override string ToString() { return CCLog.Num(Width) + "x" + CCLog.Num(Height); }
    }

    public struct CCRect
    {
        public CCPoint Origin;
        public CCSize Size;
        public CCRect(float x, float y, float width, float height)
        {
            Origin = new CCPoint(x, y);
            Size = new CCSize(width, height);
        }
        public float MinX { get { return Origin.X; } }
        public float MaxX { get { return Origin.X + Size.Width; } }
        public float MinY { get { return Origin.Y; } }
        public float MaxY { get { return Origin.Y + Size.Height; } }
        public CCPoint Center { get { return new CCPoint(Origin.X + Size.Width / 2, Origin.Y + Size.Height / 2); } }

        public bool ContainsPoint(CCPoint p) { return p.X >= MinX && p.X <= MaxX && p.Y >= MinY && p.Y <= MaxY; }
        public bool IntersectsRect(CCRect r) { return !(r.MinX > MaxX || r.MaxX < MinX || r.MinY > MaxY || r.MaxY < MinY); }
    }

    public struct CCColor3B
    {
        public byte R, G, B;
        public CCColor3B(byte r, byte g, byte b) { R = r; G = g; B = b; }
        public static readonly CCColor3B White = new CCColor3B(255, 255, 255);
        public static readonly CCColor3B Black = new CCColor3B(0, 0, 0);
        public static readonly CCColor3B Red = new CCColor3B(255, 0, 0);
        public static readonly CCColor3B Green = new CCColor3B(0, 255, 0);
    }

    public struct CCColor4B
    {
        public byte R, G, B, A;
        public CCColor4B(int r, int g, int b, int a = 255) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
        public static readonly CCColor4B White = new CCColor4B(255, 255, 255);
        public static readonly CCColor4B Black = new CCColor4B(0, 0, 0);
        public static readonly CCColor4B Red = new CCColor4B(255, 0, 0);
        public static readonly CCColor4B Blue = new CCColor4B(0, 0, 255);
        public static readonly CCColor4B Gray = new CCColor4B(166, 166, 166);
        public static readonly CCColor4B LightGray = new CCColor4B(211, 211, 211);
        public static readonly CCColor4B Transparent = new CCColor4B(0, 0, 0, 0);
    }

    public struct CCBlendFunc
    {
        public int Source, Destination;
        public CCBlendFunc(int source, int destination) { Source = source; Destination = destination; }
        public static readonly CCBlendFunc Opaque = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ZERO);
        public static readonly CCBlendFunc AlphaBlend = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);
        public static readonly CCBlendFunc NonPremultiplied = new CCBlendFunc(CCOGLES.GL_SRC_ALPHA, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);
    }

    public static class CCOGLES
    {
        public const int GL_ZERO = 0;
        public const int GL_ONE = 1;
        public const int GL_SRC_ALPHA = 770;
        public const int GL_ONE_MINUS_SRC_ALPHA = 771;
    }

    public static class CCRandom
    {
        static readonly Random random = new Random();
        // Both bounds are included.
        public static int GetRandomInt(int min, int max) { lock (random) return random.Next(min, max + 1); }
        public static float GetRandomFloat(float min, float max) { return min + Float_0_1() * (max - min); }
        public static float Float_0_1() { lock (random) return (float)random.NextDouble(); }
    }

    public static class CCMathHelper
    {
        public static float ToDegrees(float radians) { return radians * 180f / (float)Math.PI; }
        public static float ToRadians(float degrees) { return degrees * (float)Math.PI / 180f; }
    }

    public static class CCLog
    {
        public static void Log(string text) { Console.WriteLine("log: " + text); }

        internal static string Num(float f) { return (Math.Round(f, 1) + 0.0).ToString(CultureInfo.InvariantCulture); }
    }
}
