// Stand-in for CocosSharp's CCLabelTtf: a node that keeps its text; its size follows the text's
// length and the font size (no font is read).
using System;
using System.Linq;

namespace CocosSharp
{
    public class CCLabelTtf : CCNode
    {
        string text;

        public CCLabelTtf(string text, string fontName, float fontSize)
        {
            FontName = fontName;
            FontSize = fontSize;
            AnchorPoint = CCPoint.AnchorMiddle;
            Text = text;
        }

        internal string FontName { get; private set; }
        internal float FontSize { get; private set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                var lines = text.Split('\n');
                ContentSize = new CCSize(lines.Max(l => l.Length) * FontSize / 2, lines.Length * FontSize);
            }
        }
    }
}
