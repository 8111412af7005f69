/*
 * Runs the editor options dialog: it shows an editor configuration, lets the user edit it, and
 * writes the edits back only when Apply is pressed. The caller passes in the working and default
 * configurations through LoadConfig and LoadDefaultConfig before the window loads. Window_Loaded
 * then fills the lists and copies the working configuration into the controls and the tem_ fields.
 * Each edit goes to those fields or controls and switches the style list to Custom, while picking
 * a built-in style reloads all of them from that scheme. ApplyButton_Click copies them into
 * myconfig and raises updateflag; closing only hides the window, so its state stays for the next
 * showing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using WinForm=System.Windows.Forms;

namespace LogoScriptIDE
{
    /// <summary>
    /// OptionWindow.xaml 的交互逻辑
    /// </summary>
    public partial class OptionWindow : Window
    {
        /// <summary>
        /// Set to true by ApplyButton_Click so the owner can tell that myconfig holds new values;
        /// nothing in this class sets it back to false.
        /// </summary>
        public bool updateflag;

        /// <summary>
        /// Scheme loaded when "Default" is picked in the style list; LoadDefaultConfig replaces it.
        /// </summary>
        EditorWindow.Config defaultConfig = new EditorWindow.Config();
        /// <summary>
        /// The configuration that Apply writes into; LoadConfig replaces it, and ShowConfig reads
        /// it when the window loads.
        /// </summary>
        public EditorWindow.Config myconfig = new EditorWindow.Config();
        /// <summary>
        /// Built-in schemes, filled by InitializeStyle and loaded only through
        /// ui_style_SelectionChanged.
        /// </summary>
        EditorWindow.Config pascalStyleConfig = new EditorWindow.Config();
        EditorWindow.Config desertStyleConfig = new EditorWindow.Config();

        /// <summary>
        /// Working copies of the edited values. Edits land here first and reach myconfig only in
        /// ApplyButton_Click, so Cancel leaves myconfig as it was.
        /// </summary>
        Color tem_BackGroundColor = new Color();
        Color tem_BreakPointColor = new Color();
        Color tem_CurrentLineColor = new Color();
        Color tem_ErrorLineColor = new Color();
        Color tem_LineNumberColor = new Color();
        Color tem_PauseArrowColor = new Color();
        Color tem_PauseLineColor = new Color();
        Color tem_StackLineColor = new Color();
        Color tem_TextColor = new Color();
        EditorWindow.Config.Highlight tem_CommentHighLight = new EditorWindow.Config.Highlight();
        EditorWindow.Config.Highlight tem_StringHighLight = new EditorWindow.Config.Highlight();
        EditorWindow.Config.Highlight tem_KeyWordHighLight = new EditorWindow.Config.Highlight();
        EditorWindow.Config.Highlight tem_KeyFuncHighLight = new EditorWindow.Config.Highlight();
        EditorWindow.Config.Highlight tem_DigitHighLight = new EditorWindow.Config.Highlight();


        public OptionWindow()
        {
            InitializeComponent();            
        }
        #region Content Source
        /// <summary>
        /// Sizes 8 through 30 inclusive, 23 entries. ShowConfig also calls this to look up the
        /// stored size, so a TextSize outside this range makes Single() throw.
        /// </summary>
        private List<int> TextSizeArr()
        {
            List<int> intList = new List<int>();
            for (int i=8;i<=30;i++)
            {
                intList.Add(i);
            }
            return intList;
        }
        /// <summary>
        /// Indents 1 through 8 inclusive; ShowConfig looks up IndentionSize in this list under the
        /// same rule as TextSizeArr.
        /// </summary>
        private List<int> IndentionSizeArr()
        {
            List<int> intList = new List<int>();
            for (int i = 1; i <= 8; i++)
            {
                intList.Add(i);
            }
            return intList;
        }
        /// <summary>
        /// These names are also the case labels in SelectedItemToColorPreview and
        /// ui_ColorPreview_MouseLeftButtonUp; a renamed entry would match no case, and its colour
        /// could be neither shown nor changed. Text colour is not listed because it has its own
        /// swatch.
        /// </summary>
        private List<string> ColorSettingArr()
        {
            return new List<string>()
            {
                "BackGround","BreakPoint","CurrentLine","ErrorLine","LineNumber","PauseArrow","PauseLine","StackLine"
            };
        }
        /// <summary>
        /// Display names differ from the HighlightSettings keys: KeyWord maps to
        /// LogoScriptKeyWords, Function to LogoScriptGlobalFunctions and Digit to Digits, both in
        /// ShowConfig and in ApplyButton_Click.
        /// </summary>
        private List<string> HighLightSettingArr()
        {
            return new List<string>()
            {
                "Comment","String","KeyWord","Function","Digit"
            };
        }
        /// <summary>
        /// Index 0, Custom, matches no case in ui_style_SelectionChanged. Every edit handler
        /// therefore sets SelectedIndex to 0 to mark the settings as changed without loading a
        /// scheme.
        /// </summary>
        private List<string> StyleArr()
        {
            return new List<string>()
            {
                "Custom","Default","Pascal","Desert"
            };
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Fills every list before selecting anything. The colour and highlight lists must have a
        /// selection before ShowConfig runs, because the preview helpers call
        /// SelectedItem.ToString() and would throw on null. The style list is set to index 0
        /// ("Custom") last, so opening the dialog keeps the loaded values instead of applying a
        /// built-in scheme.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ui_TextSize.ItemsSource = TextSizeArr();
            ui_IndentionSize.ItemsSource = IndentionSizeArr();
            // Fonts are sorted by their ToString() name, the same text ShowConfig compares and
            // ApplyButton_Click stores.
            ui_TextFont.ItemsSource = from m in Fonts.SystemFontFamilies
                                      orderby m.ToString()
                                      select m;

            ui_ColorSettingSelected.ItemsSource = ColorSettingArr();
            ui_HighlightSetting.ItemsSource = HighLightSettingArr();
            ui_style.ItemsSource = StyleArr();

            ui_ColorSettingSelected.SelectedIndex = 0;
            ui_HighlightSetting.SelectedIndex = 0;
            ShowConfig(myconfig);

            InitializeStyle();
            ui_style.SelectedIndex = 0;
        }
        /// <summary>
        /// Stores the given object as the scheme for "Default"; it must be set before the user
        /// picks that style.
        /// </summary>
        public void LoadDefaultConfig(EditorWindow.Config config)
        {
            defaultConfig = config;
        }
        /// <summary>
        /// Must be called before the window loads, because Window_Loaded passes myconfig to
        /// ShowConfig.
        /// </summary>
        public void LoadConfig(EditorWindow.Config config)
        {
            myconfig = config;
        }
        /// <summary>
        /// Both schemes must set every field that ShowConfig reads and all five highlight
        /// keys. A missing key would throw when the scheme is chosen. TextSize, IndentionSize and
        /// TextFont must also fall within the lists the combo boxes offer.
        /// </summary>
        private void InitializeStyle()
        {
            pascalStyleConfig.BackGroundColor = Colors.DarkBlue;
            pascalStyleConfig.BreakpointColor=Colors.Red;
            pascalStyleConfig.ErrorLineColor=Colors.Red;
            pascalStyleConfig.LineNumberColor=Colors.LightSkyBlue;
            pascalStyleConfig.PauseArrowColor=Colors.White;
            pascalStyleConfig.PauseLineColor=Colors.DarkSeaGreen;
            // Alpha 128 of 255 makes the current-line colour a half-transparent white.
            pascalStyleConfig.CurrentLineColor=Color.FromArgb(128,255,255,255);
            pascalStyleConfig.ShowLineNumber=true;
            pascalStyleConfig.TextColor=Colors.Yellow;
            pascalStyleConfig.TextFont="Lucida Console";
            pascalStyleConfig.IndentionSize=4;
            pascalStyleConfig.StackLineColor=Colors.PaleGreen;
            pascalStyleConfig.TextSize=16;
            pascalStyleConfig.TextStyle=FontStyles.Normal;
            pascalStyleConfig.TextWeight=FontWeights.Normal;
            pascalStyleConfig.HighlightSettings["LogoScriptKeyWords"] = new EditorWindow.Config.Highlight(Colors.White, false, false);
            pascalStyleConfig.HighlightSettings["LogoScriptGlobalFunctions"] = new EditorWindow.Config.Highlight(Colors.Green, false, false);
            pascalStyleConfig.HighlightSettings["Digits"] = new EditorWindow.Config.Highlight(Colors.Cyan, false, false);
            pascalStyleConfig.HighlightSettings["Comment"] = new EditorWindow.Config.Highlight(Colors.Silver, false, false);
            pascalStyleConfig.HighlightSettings["String"] = new EditorWindow.Config.Highlight(Colors.LightBlue, false, false);

            // The error and pause line colours below use alpha 64 of 255, so those overlays are
            // faint while the background is opaque.
            desertStyleConfig.BackGroundColor=Color.FromArgb(255,67,67,67);
            desertStyleConfig.BreakpointColor=Colors.DarkRed;
            desertStyleConfig.ErrorLineColor=Color.FromArgb(64,255,0,0);
            desertStyleConfig.LineNumberColor=Colors.AntiqueWhite;
            desertStyleConfig.PauseArrowColor=Colors.White;
            desertStyleConfig.PauseLineColor=Color.FromArgb(64,255,255,0);
            desertStyleConfig.CurrentLineColor=Color.FromArgb(128,255,255,255);
            desertStyleConfig.ShowLineNumber=true;
            desertStyleConfig.TextColor=Colors.White;
            desertStyleConfig.TextFont="Courier New";
            desertStyleConfig.IndentionSize=4;
            desertStyleConfig.StackLineColor=Colors.PaleGreen;
            desertStyleConfig.TextSize=16;
            desertStyleConfig.TextStyle=FontStyles.Normal;
            desertStyleConfig.TextWeight=FontWeights.Normal;
            desertStyleConfig.HighlightSettings["LogoScriptKeyWords"] = new EditorWindow.Config.Highlight(Color.FromArgb(255,225,225,0), false, true);
            desertStyleConfig.HighlightSettings["LogoScriptGlobalFunctions"] = new EditorWindow.Config.Highlight(Color.FromArgb(255,225,128,0), false, true);
            desertStyleConfig.HighlightSettings["Digits"] = new EditorWindow.Config.Highlight(Colors.Red, false, false);
            desertStyleConfig.HighlightSettings["Comment"] = new EditorWindow.Config.Highlight(Colors.SkyBlue, false, false);
            desertStyleConfig.HighlightSettings["String"] =new EditorWindow.Config.Highlight(Colors.Red, false, false);
                

        }
        /// <summary>
        /// Copies a configuration into the controls, the preview label and the tem_ fields, then
        /// refreshes both swatches for whichever colour and highlight entries are selected. Each
        /// Single() lookup throws if the stored size, font or indent has no match in its list: for
        /// example, TextSize 16 finds item 16, but 40 finds none. Setting the combo selections
        /// fires their SelectionChanged handlers, which switch the style list to Custom;
        /// ui_style_SelectionChanged undoes that.
        /// </summary>
        private void ShowConfig(EditorWindow.Config config)
        {
            ui_TextSize.SelectedItem = (from m in TextSizeArr()
                                        where m == config.TextSize
                                        select m).Single();
            // Font names compare case-insensitively, so a stored "courier new" still selects
            // Courier New.
            ui_TextFont.SelectedItem = (from m in Fonts.SystemFontFamilies
                                        where m.ToString().ToLower() == config.TextFont.ToLower()
                                        select m).Single();
            ui_IndentionSize.SelectedItem = (from m in IndentionSizeArr()
                                             where m == config.IndentionSize
                                             select m).Single();
            
            // Setting IsChecked in code raises no Click event, so these three lines leave the
            // style selection alone.
            ui_ShowLineNumber.IsChecked = config.ShowLineNumber;
            ui_TextItalic.IsChecked = ItalicToBool(config.TextStyle);
            ui_TextBold.IsChecked = BoldToBool(config.TextWeight);

            // The preview reads size, style and weight back from the controls just set, so it
            // matches what Apply would save.
            TestLabel.FontFamily = ui_TextFont.SelectedItem as FontFamily;
            TestLabel.FontSize = (int)ui_TextSize.SelectedItem;
            TestLabel.FontStyle = BoolToItalic(ui_TextItalic.IsChecked.Value);
            TestLabel.FontWeight = BoolToBold(ui_TextBold.IsChecked.Value);
            TestLabel.Foreground = ColorToBrush(config.TextColor);
            tem_BackGroundColor = config.BackGroundColor;
            tem_BreakPointColor = config.BreakpointColor;
            tem_CurrentLineColor = config.CurrentLineColor;
            tem_ErrorLineColor = config.ErrorLineColor;
            tem_LineNumberColor = config.LineNumberColor;
            tem_PauseArrowColor = config.PauseArrowColor;
            tem_PauseLineColor = config.PauseLineColor;
            tem_StackLineColor = config.StackLineColor;            
            // Indexing throws if the configuration lacks any of the five keys.
            tem_CommentHighLight = config.HighlightSettings["Comment"];
            tem_StringHighLight = config.HighlightSettings["String"];
            tem_KeyFuncHighLight = config.HighlightSettings["LogoScriptGlobalFunctions"];
            tem_KeyWordHighLight = config.HighlightSettings["LogoScriptKeyWords"];
            tem_DigitHighLight = config.HighlightSettings["Digits"];
            ui_TextColorPreview.Fill = ColorToBrush(config.TextColor);
            tem_TextColor = config.TextColor;
            // Both refresh helpers call SelectedItem.ToString() on their lists, so those lists
            // need a selection before this point.
            SelectedItemToColorPreview();
            SelectedItemToHSPreview();
        }
        #endregion

        #region Change Settings
        /// <summary>
        /// Each settings handler updates the preview if there is one, then marks the style as
        /// Custom.
        /// </summary>
        private void ui_TextFont_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TestLabel.FontFamily = ui_TextFont.SelectedItem as FontFamily;
            ui_style.SelectedIndex = 0;
        }
        private void ui_TextSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TestLabel.FontSize = (int)ui_TextSize.SelectedItem;
            ui_style.SelectedIndex = 0;
        }
        private void ui_TextItalic_Click(object sender, RoutedEventArgs e)
        {
            TestLabel.FontStyle = BoolToItalic(ui_TextItalic.IsChecked.Value);
            ui_style.SelectedIndex = 0;
        }
        private void ui_TextBold_Click(object sender, RoutedEventArgs e)
        {
            TestLabel.FontWeight = BoolToBold(ui_TextBold.IsChecked.Value);
            ui_style.SelectedIndex = 0;
        }
        /// <summary>
        /// Only refreshes the swatch; choosing which entry to view is not an edit, so the style is
        /// left as it is.
        /// </summary>
        private void ui_ColorSettingSelected_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedItemToColorPreview();
        }
        private void ui_HighlightSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedItemToHSPreview();
        }
        private void ui_IndentionSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ui_style.SelectedIndex = 0;
        }
        private void ui_ShowLineNumber_Click(object sender, RoutedEventArgs e)
        {
            ui_style.SelectedIndex = 0;
        }
        /// <summary>
        /// Loads the chosen built-in scheme. ShowConfig changes the combo selections, and their
        /// handlers set the style list back to Custom; restoring the saved index afterwards keeps
        /// the chosen scheme name shown. Custom matches no case, so it loads nothing and keeps the
        /// current values.
        /// </summary>
        private void ui_style_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int tem_Index = ui_style.SelectedIndex;
            switch (ui_style.SelectedValue.ToString())
            {
                case "Default": ShowConfig(defaultConfig); break;
                case "Pascal":ShowConfig(pascalStyleConfig);break;
                case "Desert": ShowConfig(desertStyleConfig); break;
            }
            ui_style.SelectedIndex = tem_Index;            
        }
        #endregion

        #region Translation

        private Brush ColorToBrush(Color color)
        {
            return new SolidColorBrush(color);
        }
        /// <summary>
        /// Any style other than Normal counts as italic, Oblique included.
        /// </summary>
        private bool ItalicToBool(FontStyle style)
        {
            if (style == FontStyles.Normal)
                return false;
            else 
            return true;
        }
        private FontStyle BoolToItalic(bool italic)
        {
            if (italic)
                return FontStyles.Italic;
            return FontStyles.Normal;
        }
        /// <summary>
        /// Any weight other than Normal counts as bold: a SemiBold configuration checks the box,
        /// and Apply then stores Bold.
        /// </summary>
        private bool BoldToBool(FontWeight weight)
        {
            if (weight == FontWeights.Normal)
                return false;
            return true;
        }
        private FontWeight BoolToBold(bool bold)
        {
            if (bold)
                return FontWeights.Bold;
                return FontWeights.Normal;

        }
        /// <summary>
        /// Copies the four byte channels of the WinForms dialog colour one by one into a WPF
        /// colour.
        /// </summary>
        private Color TransColorDialogResult(WinForm.ColorDialog colorDialog)
        {
            Color color = new Color();
            color.R = colorDialog.Color.R;
            color.G = colorDialog.Color.G;
            color.B = colorDialog.Color.B;
            color.A = colorDialog.Color.A;
            return color;
        }

        #endregion

        #region Color Preview
        /// <summary>
        /// A name with no case leaves the swatch unchanged.
        /// </summary>
        private void SelectedItemToColorPreview()
        {
            switch (ui_ColorSettingSelected.SelectedItem.ToString())
            {
                case "BackGround": ui_ColorPreview.Fill = ColorToBrush(tem_BackGroundColor); break;
                case "BreakPoint":ui_ColorPreview.Fill=ColorToBrush(tem_BreakPointColor);break;
                case "CurrentLine":ui_ColorPreview.Fill=ColorToBrush(tem_CurrentLineColor);break;
                case "ErrorLine":ui_ColorPreview.Fill=ColorToBrush(tem_ErrorLineColor);break;
                case "LineNumber":ui_ColorPreview.Fill=ColorToBrush(tem_LineNumberColor);break;
                case "PauseArrow":ui_ColorPreview.Fill=ColorToBrush(tem_PauseArrowColor);break;
                case "PauseLine":ui_ColorPreview.Fill=ColorToBrush(tem_PauseLineColor);break;
                case "StackLine":ui_ColorPreview.Fill=ColorToBrush(tem_StackLineColor);break;
            }
        }
        /// <summary>
        /// Sets IsChecked in code, which raises no Click, so refreshing the preview neither writes
        /// back into the tem_ highlights nor resets the style.
        /// </summary>
        private void HSAssignment(Color color,bool bold,bool italic)
        {
            ui_HighLightColor.Fill = ColorToBrush(color);
            ui_HighLightBold.IsChecked = bold;
            ui_HighLightItalic.IsChecked = italic;
        }
        private void SelectedItemToHSPreview()
        {
            switch (ui_HighlightSetting.SelectedItem.ToString())
            {
                case "Comment":
                HSAssignment(tem_CommentHighLight.Color, tem_CommentHighLight.Bold, tem_CommentHighLight.Italic);break;
                case "String":
                HSAssignment(tem_StringHighLight.Color, tem_StringHighLight.Bold, tem_StringHighLight.Italic); break;
                case "KeyWord":
                HSAssignment(tem_KeyWordHighLight.Color, tem_KeyWordHighLight.Bold, tem_KeyWordHighLight.Italic); break;
                case "Function":
                HSAssignment(tem_KeyFuncHighLight.Color, tem_KeyFuncHighLight.Bold, tem_KeyFuncHighLight.Italic); break;
                case "Digit":
                HSAssignment(tem_DigitHighLight.Color, tem_DigitHighLight.Bold, tem_DigitHighLight.Italic); break;
            }
        }
        #endregion

        #region Color Setting Event
        /// <summary>
        /// The style resets only when the user confirms the dialog; a cancelled dialog changes
        /// nothing.
        /// </summary>
        private void ui_TextColorPreview_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WinForm.ColorDialog dialog=new WinForm.ColorDialog();
            if (dialog.ShowDialog()==WinForm.DialogResult.OK)
            {
                tem_TextColor = TransColorDialogResult(dialog);
                ui_TextColorPreview.Fill = ColorToBrush(tem_TextColor);
                TestLabel.Foreground = ColorToBrush(tem_TextColor);
                ui_style.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Copies the controls and the tem_ fields into myconfig without closing the window.
        /// Highlights are stored under the HighlightSettings keys, not under the display names.
        /// </summary>
        private void ApplyButton_Click(object sender, RoutedEventArgs e)
        {
            myconfig.TextSize = (int)ui_TextSize.SelectedValue;
            // Stores the family's ToString() text. ShowConfig must be able to find it
            // again among the system families, or reopening the dialog throws.
            myconfig.TextFont = ui_TextFont.SelectedItem.ToString();
            myconfig.IndentionSize = (int)ui_IndentionSize.SelectedItem;
            myconfig.ShowLineNumber = ui_ShowLineNumber.IsChecked.Value;
            myconfig.TextStyle = BoolToItalic(ui_TextItalic.IsChecked.Value);
            myconfig.TextWeight = BoolToBold(ui_TextBold.IsChecked.Value);
            myconfig.BackGroundColor = tem_BackGroundColor ;
            myconfig.BreakpointColor = tem_BreakPointColor;
            myconfig.CurrentLineColor = tem_CurrentLineColor ;
            myconfig.ErrorLineColor = tem_ErrorLineColor;
            myconfig.LineNumberColor = tem_LineNumberColor;
            myconfig.PauseArrowColor = tem_PauseArrowColor ;
            myconfig.PauseLineColor = tem_PauseLineColor;
            myconfig.StackLineColor = tem_StackLineColor;
            myconfig.TextColor = tem_TextColor;
            myconfig.HighlightSettings["Comment"] = tem_CommentHighLight;
            myconfig.HighlightSettings["String"] = tem_StringHighLight;
            myconfig.HighlightSettings["LogoScriptKeyWords"] = tem_KeyWordHighLight;
            myconfig.HighlightSettings["LogoScriptGlobalFunctions"] = tem_KeyFuncHighLight;
            myconfig.HighlightSettings["Digits"] = tem_DigitHighLight;
            updateflag = true;
            
        }
        /// <summary>
        /// Hides without copying the tem_ values into myconfig, so myconfig keeps its last applied
        /// state; the tem_ fields and controls keep the abandoned edits.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Background, breakpoint, line-number and pause-arrow colours keep the dialog's alpha; the
        /// four line overlays get a fixed alpha.
        /// </summary>
        private void ui_ColorPreview_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WinForm.ColorDialog dialog = new WinForm.ColorDialog();
            if (dialog.ShowDialog() == WinForm.DialogResult.OK)
            {
                switch (ui_ColorSettingSelected.SelectedItem.ToString())
                {
                    case "BackGround":
                        tem_BackGroundColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_BackGroundColor);                        
                        break;
                    case "BreakPoint":
                        tem_BreakPointColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_BreakPointColor);
                        
                        break;
                    case "CurrentLine":
                        tem_CurrentLineColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_CurrentLineColor);
                        // The swatch is filled before alpha is lowered, so it shows the opaque
                        // pick while the stored colour gets alpha 96 of 255, about 38 percent.
                        // Color is a struct, so changing A here does not touch the brush already
                        // made.
                        tem_CurrentLineColor.A = 96;
                        break;
                    case "ErrorLine":
                        tem_ErrorLineColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_ErrorLineColor);
                        tem_ErrorLineColor.A = 96;
                        break;
                    case "LineNumber":
                        tem_LineNumberColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_LineNumberColor);                        
                        break;
                    case "PauseArrow":
                        tem_PauseArrowColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_PauseArrowColor);                        
                        break;
                    case "PauseLine":
                        tem_PauseLineColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_PauseLineColor);
                        tem_PauseLineColor.A = 96;
                        break;
                    case "StackLine":
                        tem_StackLineColor = TransColorDialogResult(dialog);
                        ui_ColorPreview.Fill = ColorToBrush(tem_StackLineColor);
                        tem_StackLineColor.A = 96;
                        break;
                }
                // Reached only after OK, so a cancelled dialog keeps the current style.
                ui_style.SelectedIndex = 0;
            }            
        }

        #endregion

        #region High Light Event
        /// <summary>
        /// Stores the picked colour in the selected highlight's tem_ copy. The preview is refreshed
        /// afterwards even when the dialog is cancelled, which just redraws the current values.
        /// </summary>
        private void ui_HighLightColor_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WinForm.ColorDialog dialog = new WinForm.ColorDialog();
            if (dialog.ShowDialog() == WinForm.DialogResult.OK)
            {
                switch (ui_HighlightSetting.SelectedItem.ToString())
                {
                    case "Comment":
                        tem_CommentHighLight.Color = TransColorDialogResult(dialog);break;
                    case "String":
                        tem_StringHighLight.Color = TransColorDialogResult(dialog); break;
                    case "KeyWord":
                        tem_KeyWordHighLight.Color = TransColorDialogResult(dialog); break;
                    case "Function":
                        tem_KeyFuncHighLight.Color = TransColorDialogResult(dialog); break;
                    case "Digit":
                        tem_DigitHighLight.Color = TransColorDialogResult(dialog); break;
                }
                ui_style.SelectedIndex = 0;
            }
            SelectedItemToHSPreview();
        }
        /// <summary>
        /// Stores the checkbox state in the selected highlight's tem_ copy; the bold handler below
        /// does the same for Bold.
        /// </summary>
        private void ui_HighLightItalic_Click(object sender, RoutedEventArgs e)
        {
            switch (ui_HighlightSetting.SelectedItem.ToString())
            {
                case "Comment":
                    tem_CommentHighLight.Italic = ui_HighLightItalic.IsChecked.Value; break;
                case "String":
                    tem_StringHighLight.Italic = ui_HighLightItalic.IsChecked.Value; break;
                case "KeyWord":
                    tem_KeyWordHighLight.Italic = ui_HighLightItalic.IsChecked.Value; break;
                case "Function":
                    tem_KeyFuncHighLight.Italic = ui_HighLightItalic.IsChecked.Value; break;
                case "Digit":
                    tem_DigitHighLight.Italic = ui_HighLightItalic.IsChecked.Value; break;
            }
            ui_style.SelectedIndex = 0;
        }
        private void ui_HighLightBold_Click(object sender, RoutedEventArgs e)
        {
            switch (ui_HighlightSetting.SelectedItem.ToString())
            {
                case "Comment":
                    tem_CommentHighLight.Bold = ui_HighLightBold.IsChecked.Value; break;
                case "String":
                    tem_StringHighLight.Bold = ui_HighLightBold.IsChecked.Value; break;
                case "KeyWord":
                    tem_KeyWordHighLight.Bold = ui_HighLightBold.IsChecked.Value; break;
                case "Function":
                    tem_KeyFuncHighLight.Bold = ui_HighLightBold.IsChecked.Value; break;
                case "Digit":
                    tem_DigitHighLight.Bold = ui_HighLightBold.IsChecked.Value; break;
            }
            ui_style.SelectedIndex = 0;
        }
  
        #endregion

        /// <summary>
        /// Cancelling the close and hiding instead keeps this instance and its fields alive, so the
        /// owner can show it again; CancelButton_Click does the same by calling Hide.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {            
            e.Cancel = true;
            Hide();
        }

    }
}
