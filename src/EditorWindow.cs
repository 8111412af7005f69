using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace LogoScriptIDE
{
    /// <summary>
    /// Only the outer class of the editor's settings, which the Options dialog edits.
    /// </summary>
    public class EditorWindow
    {
        /// <summary>
        /// The editor's settings. A new config is blank: whoever opens the dialog fills it first.
        /// </summary>
        public class Config
        {
            public string TextFont;
            public int TextSize;
            public int IndentionSize;
            public bool ShowLineNumber;
            public FontStyle TextStyle;
            public FontWeight TextWeight;

            public Color TextColor;
            public Color BackGroundColor;
            public Color BreakpointColor;
            public Color CurrentLineColor;
            public Color ErrorLineColor;
            public Color LineNumberColor;
            public Color PauseArrowColor;
            public Color PauseLineColor;
            public Color StackLineColor;

            /// <summary>
            /// Keys: "Comment", "String", "LogoScriptKeyWords", "LogoScriptGlobalFunctions" and "Digits".
            /// </summary>
            public Dictionary<string, Highlight> HighlightSettings = new Dictionary<string, Highlight>();

            /// <summary>
            /// A struct, so the dialog's working copies can be edited without touching a config
            /// before Apply.
            /// </summary>
            public struct Highlight
            {
                public Color Color;
                public bool Bold;
                public bool Italic;

                public Highlight(Color color, bool bold, bool italic)
                {
                    Color = color;
                    Bold = bold;
                    Italic = italic;
                }
            }
        }
    }
}
