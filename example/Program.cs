/*
 * Builds one sample editor config and gives the Options dialog a default copy and a working copy.
 * It shows the dialog modally, then prints the working copy's fields only if the dialog's
 * updateflag is set. Main reads the same object it passed to LoadConfig, so printed values differ
 * from the sample only where the dialog wrote into that object.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LogoScriptIDE;

namespace Example
{
    /// <summary>
    /// Opens the Options dialog as the editor would, then prints what Apply wrote.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Each call returns a new, fully filled Config, so two calls give independent objects that
        /// share no fields and no HighlightSettings dictionary.
        /// </summary>
        private static EditorWindow.Config EditorConfig()
        {
            EditorWindow.Config config = new EditorWindow.Config();
            config.TextFont = "Consolas";
            config.TextSize = 12;
            config.IndentionSize = 4;
            config.ShowLineNumber = true;
            config.TextStyle = FontStyles.Normal;
            config.TextWeight = FontWeights.Normal;
            config.TextColor = Colors.Black;
            config.BackGroundColor = Colors.White;
            config.BreakpointColor = Colors.Red;
            // Alpha 96 of 255 makes this line tint about 38% opaque, so the text underneath stays
            // visible.
            config.CurrentLineColor = Color.FromArgb(96, 255, 255, 0);
            config.ErrorLineColor = Color.FromArgb(96, 255, 0, 0);
            config.LineNumberColor = Colors.Gray;
            config.PauseArrowColor = Colors.Yellow;
            config.PauseLineColor = Color.FromArgb(96, 0, 255, 0);
            config.StackLineColor = Color.FromArgb(96, 0, 128, 255);
            // The arguments are color, bold and italic: comments are green italic, and keywords
            // below are blue bold.
            config.HighlightSettings["Comment"] = new EditorWindow.Config.Highlight(Colors.Green, false, true);
            config.HighlightSettings["String"] = new EditorWindow.Config.Highlight(Colors.Brown, false, false);
            config.HighlightSettings["LogoScriptKeyWords"] = new EditorWindow.Config.Highlight(Colors.Blue, true, false);
            config.HighlightSettings["LogoScriptGlobalFunctions"] = new EditorWindow.Config.Highlight(Colors.Purple, false, false);
            config.HighlightSettings["Digits"] = new EditorWindow.Config.Highlight(Colors.DarkCyan, false, false);
            return config;
        }

        /// <summary>
        /// WPF windows must be created on a single-threaded apartment thread, so Main needs this
        /// attribute.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            EditorWindow.Config config = EditorConfig();
            OptionWindow optionWindow = new OptionWindow();
            // The defaults come from a second call, so changes made to config cannot reach them.
            optionWindow.LoadDefaultConfig(EditorConfig());
            optionWindow.LoadConfig(config);
            // ShowDialog blocks until the dialog closes, so the check below sees the final flag.
            optionWindow.ShowDialog();

            if (!optionWindow.updateflag)
            {
                Console.WriteLine("Nothing was applied.");
                return;
            }
            Console.WriteLine("Font: {0}, size {1}, indent {2}, line numbers {3}, style {4}, weight {5}",
                config.TextFont, config.TextSize, config.IndentionSize, config.ShowLineNumber, config.TextStyle, config.TextWeight);
            Console.WriteLine("Text {0}, background {1}, breakpoint {2}, current line {3}, error line {4}",
                config.TextColor, config.BackGroundColor, config.BreakpointColor, config.CurrentLineColor, config.ErrorLineColor);
            Console.WriteLine("Line number {0}, pause arrow {1}, pause line {2}, stack line {3}",
                config.LineNumberColor, config.PauseArrowColor, config.PauseLineColor, config.StackLineColor);
            // Each Value is a copy of the Highlight struct, so reading it here leaves the
            // dictionary unchanged.
            foreach (KeyValuePair<string, EditorWindow.Config.Highlight> highlight in config.HighlightSettings)
            {
                Console.WriteLine("{0}: {1}, bold {2}, italic {3}",
                    highlight.Key, highlight.Value.Color, highlight.Value.Bold, highlight.Value.Italic);
            }
        }
    }
}
