/*
 * A WinForms user control that hosts a WPF RichTextBox inside an ElementHost, with the
 * designer-built toolbar above it, and exposes the document as HTML. Toolbar clicks run WPF
 * editing and application commands against the text box, and font and colour choices are applied
 * to the current selection. Reading HTML saves the document as XAML and converts it to HTML.
 * Writing HTML rewrites some markup, converts it to XAML and parses it into a new FlowDocument.
 * The two colour properties remember the last chosen colours and paint them as a strip on the
 * split-button images.
 */
using ZenriVel.CommonControls;
using ZenriVel.CommonControls.ColorPicker;
using ZenriVel.DotNetShared;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms.Integration;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Input;
using System.Text.RegularExpressions;
using MediaColor = System.Windows.Media.Color;
using DrawingColor = System.Drawing.Color;

namespace ZenriVel.HtmlEdit
{
   public partial class HtmlEditControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Created in the constructor and parented to an ElementHost, so every WPF command and
      /// selection change in this class goes through this one instance.
      /// </summary>
      private readonly RichTextBox textBox;
      private readonly ColorPalette textPalette;
      private readonly ColorPalette backPalette;
      private FormFontChooser? fontChooser;
      /// <summary>
      /// Backing fields for the colour properties. Assign through the properties so the colour
      /// strip on the button image is repainted.
      /// </summary>
      private MediaColor backColorButton;
      private MediaColor foreColorButton;
      private readonly ILogger logger = Global.LogFactory.CreateLogger<HtmlEditControl>();

      /// <summary>
      /// InitializeComponent must run first because it creates ts, the split buttons and
      /// tableLayoutPanel1, which the lines below use.
      /// </summary>
      public HtmlEditControl()
      {
         InitializeComponent();

         var host = new ElementHost { Dock = System.Windows.Forms.DockStyle.Fill };
         textBox = new RichTextBox
         {
            Background = System.Windows.Media.Brushes.Black,
            Foreground = System.Windows.Media.Brushes.White,
            FontSize = 20,
            FontFamily = new FontFamily("Arial"),
            Document = CreateDefaultFlowDoc()
         };
         textBox.SpellCheck.IsEnabled = false;
         host.Child = textBox;
         // No cell is given, so the table puts the host in the next free cell. With one column and
         // the toolbar at (0,0), that is row 1, the row sized at 50 percent.
         tableLayoutPanel1.Controls.Add(host);

         // Goes through the property setters, so the starting colours red and yellow are drawn
         // onto the button images right away.
         ForeColorButton = Colors.Red;
         BackColorButton = Colors.Yellow;

         var textColorDropDown = new ColorDropDown();
         var backColorDropDown = new ColorDropDown();
         tsTextColor.DropDown = textColorDropDown;
         tsBackColor.DropDown = backColorDropDown;

         // The palettes come from the drop-downs just attached; their Click handlers are wired at
         // the end of the constructor.
         textPalette = textColorDropDown.GetColorPaletteControl();
         backPalette = backColorDropDown.GetColorPaletteControl();

         // Every paste into the box, from the keyboard or from the toolbar Paste button, passes
         // through TextBoxPasting.
         DataObject.AddPastingHandler(textBox,
             new DataObjectPastingEventHandler(TextBoxPasting));
         textBox.TextChanged += TextBox_TextChanged;

         textPalette.Click += TextPalette_Click;
         backPalette.Click += BackPalette_Click;
      }

      /// <summary>
      /// Getting converts the whole document. Setting replaces it with a new one, so earlier
      /// content and formatting are lost. Conversion errors are logged: the getter then returns an
      /// empty string and the setter gives an empty default document.
      /// </summary>
      public string HTML
      {
         get
         {
            return ConvertFlowToHtml(textBox.Document);
         }
         set
         {
            textBox.Document = ConvertHtmlToFlow(value);
         }
      }

      public MediaColor BackColorButton
      {
         get => backColorButton;
         set
         {
            backColorButton = value;
            // Graphics.FromImage draws into the button's image object itself. The bottom 3 pixel
            // rows are overwritten, so on a 16-pixel-high image rows 13 to 15 take the colour.
            var img = tsBackColor.Image;
            using (var g = System.Drawing.Graphics.FromImage(img))
            using (System.Drawing.SolidBrush brush = new(MediaToDrawingColor(backColorButton)))
            {
               g.FillRectangle(brush, 0, img.Height - 3, img.Width, 3);
            }
            // Invalidate makes the toolbar redraw the button with the new strip.
            tsBackColor.Invalidate();
         }
      }

      public MediaColor ForeColorButton
      {
         get => foreColorButton;
         set
         {
            foreColorButton = value;
            var img = tsTextColor.Image;
            using (var g = System.Drawing.Graphics.FromImage(img))
            using (System.Drawing.SolidBrush brush = new(MediaToDrawingColor(foreColorButton)))
            {
               g.FillRectangle(brush, 0, img.Height - 3, img.Width, 3);
            }
            tsTextColor.Invalidate();
         }
      }

      /// <summary>
      /// If the clipboard data has no text format, for example an image, the replacement holds an
      /// empty string and nothing visible is pasted.
      /// </summary>
      private static void TextBoxPasting(object sender, DataObjectPastingEventArgs e)
      {
         // forces to strip everything from the pasted data
         e.DataObject = new DataObject(DataFormats.Text,
            e.DataObject.GetData(DataFormats.Text) as string ?? string.Empty);
      }

      /// <summary>
      /// Saves the full content range as XAML into memory, decodes it as UTF-8, wraps it in a
      /// FlowDocument root for HtmlFromXamlConverter, then removes outer div layers.
      /// </summary>
      private string ConvertFlowToHtml(FlowDocument flowDoc)
      {
         string html = string.Empty;
         try
         {
            TextRange range = new(flowDoc.ContentStart, flowDoc.ContentEnd);
            using var memoryStream = new MemoryStream();
            range.Save(memoryStream, DataFormats.Xaml);
            var xaml = Encoding.UTF8.GetString(memoryStream.ToArray());

            // wrap the xml with <FlowDocument>
            xaml = "<FlowDocument>" + xaml + "</FlowDocument>";
            html = HtmlFromXamlConverter.ConvertXamlToHtml(xaml, false);

            // Strip wrapping div tags
            while (html.StartsWith("<div", StringComparison.OrdinalIgnoreCase) &&
                   html.EndsWith("</div>", StringComparison.OrdinalIgnoreCase))
            {
               // Example: "<div a><div>Hi</div></div>" loses its outer layer on the first pass and
               // its inner layer on the second, which leaves "Hi".
               int start = html.IndexOf(">", StringComparison.Ordinal);
               if (start > 0)
               {
                  html = html[(start + 1)..];
                  // Stops the range slice from going below zero when the remaining text is shorter
                  // than the closing tag.
                  if (html.Length >= "</div>".Length)
                     html = html[..^"</div>".Length];
               }
            }
         }
         catch (Exception E)
         {
            // The exception is logged, not rethrown, so callers get the html reached so far.
            logger.LogError(E.ToString());
         }
         return html;
      }

      /// <summary>
      /// Starts from the default document and adds the converted content, so failed or unrecognised
      /// input still gives an empty, usable document.
      /// </summary>
      private FlowDocument ConvertHtmlToFlow(string htmlFragment)
      {
         FlowDocument flowDoc = CreateDefaultFlowDoc();
         try
         {
            // Log the incoming HTML for debugging
            logger.LogDebug("Incoming HTML: " + htmlFragment);
            
            // Pre-process alignment attributes to use style instead
            // Match <p align=X or <p attr="value" align=X etc
            htmlFragment = Regex.Replace(htmlFragment, 
               @"(<p[^>]*\s)align=(\w+)(\W)", 
               @"$1style='text-align:$2'$3", 
               RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            
            // Replace <span /> with empty string to prevent conversion errors
            htmlFragment = htmlFragment.Replace("<span />", "", StringComparison.OrdinalIgnoreCase);
            
            // The regex turns <p class="a" align=center> into <p class="a"
            // style='text-align:center'>. Group 1 ends at the whitespace before align, and group 3
            // keeps the character after the value. Only unquoted values match.
            logger.LogDebug("Modified HTML: " + htmlFragment);
            
            string xaml = HtmlToXamlConverter.ConvertHtmlToXaml(htmlFragment, false);
            
            // Log the result for debugging
            logger.LogDebug("XAML Result: " + xaml);

            if (!string.IsNullOrEmpty(xaml))
            {
               // Only a Section root is added. Any other root type is dropped and the document
               // stays empty.
               if (XamlReader.Parse(xaml) is Section importedContent)
               {
                  flowDoc.Blocks.Add(importedContent);
               }
            }
         }
         catch (Exception E)
         {
            logger.LogError(E, "ConvertHtmlToFlow");
         }
         return flowDoc;
      }

      /// <summary>
      /// Shared by the constructor and ConvertHtmlToFlow so that new and imported documents start
      /// with the same LineHeight.
      /// </summary>
      private static FlowDocument CreateDefaultFlowDoc()
      {
         return new FlowDocument { LineHeight = 2 };
      }

      /// <summary>
      /// Each handler passes textBox as the command target, so the command acts on the editor and
      /// not on whatever holds keyboard focus, such as the toolbar.
      /// </summary>
      private void TsBold_Click(object sender, EventArgs e)
      {
         EditingCommands.ToggleBold.Execute(null, textBox);
      }

      private void TsUnderline_Click(object sender, EventArgs e)
      {
         EditingCommands.ToggleUnderline.Execute(null, textBox);
      }

      private void TsItalics_Click(object sender, EventArgs e)
      {
         EditingCommands.ToggleItalic.Execute(null, textBox);
      }

      private void TsLeft_Click(object sender, EventArgs e)
      {
         EditingCommands.AlignLeft.Execute(null, textBox);
      }

      private void TsCenter_Click(object sender, EventArgs e)
      {
         EditingCommands.AlignCenter.Execute(null, textBox);
      }

      private void TsRight_Click(object sender, EventArgs e)
      {
         EditingCommands.AlignRight.Execute(null, textBox);
      }

      private void TsCut_Click(object sender, EventArgs e)
      {
         // The CanExecute check makes the button do nothing when the command is unavailable, for
         // example Cut with nothing selected.
         if (ApplicationCommands.Cut.CanExecute(null, textBox))
         {
            ApplicationCommands.Cut.Execute(null, textBox);
         }
      }

      private void TsCopy_Click(object sender, EventArgs e)
      {
         if (ApplicationCommands.Copy.CanExecute(null, textBox))
         {
            ApplicationCommands.Copy.Execute(null, textBox);
         }
      }

      private void TsPaste_Click(object sender, EventArgs e)
      {
         if (ApplicationCommands.Paste.CanExecute(null, textBox))
         {
            // Paste still raises the pasting handler, so toolbar pastes are reduced to plain text
            // as well.
            ApplicationCommands.Paste.Execute(null, textBox);
         }
      }

      private void TsBullets_Click(object sender, EventArgs e)
      {
         EditingCommands.ToggleBullets.Execute(null, textBox);
      }

      private void TsNumeric_Click(object sender, EventArgs e)
      {
         EditingCommands.ToggleNumbering.Execute(null, textBox);
      }

      /// <summary>
      /// The dialog is created on first use, kept for later clicks and disposed in Dispose.
      /// </summary>
      private void ToolStripButtonFont_Click(object sender, EventArgs e)
      {
         fontChooser ??= new FormFontChooser();

         // track the selected text
         fontChooser.SetSampleText(textBox.Selection.Text);

         // Calculate the position above the toolstrip
         var location = ts.PointToScreen(new System.Drawing.Point(0, -fontChooser.Size.Height));

         // Ensure the dialog stays on screen
         var screen = System.Windows.Forms.Screen.FromPoint(ts.PointToScreen(System.Drawing.Point.Empty));
         // Example: the toolbar top is at 100 on a screen whose top is 0, and the dialog is 300
         // high. Then location.Y is -200, deltaY is -200, and the offset moves the dialog down to
         // Y 0.
         var deltaY = location.Y - screen.Bounds.Top;
         if (deltaY < 0)
         {
            location.Offset(0, -deltaY);
         }
         fontChooser.Location = location;

         // Cancelling leaves the selection unchanged.
         if (fontChooser.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            return;

         string selectedFont = fontChooser.SelectedFontFamily;

         // If a font was selected, apply it to the selected text
         if (!string.IsNullOrEmpty(selectedFont))
         {
            // Log for debugging
            logger.LogDebug($"Setting font to: {selectedFont}");

            // Apply the font using WPF's TextRange
            FontFamily fontFamily = new(selectedFont);
            textBox.Selection.ApplyPropertyValue(TextElement.FontFamilyProperty, fontFamily);
         }
      }

      /// <summary>
      /// Clicking the main part of the split button reapplies the remembered colour without opening
      /// the palette.
      /// </summary>
      private void TsTextColor_ButtonClick(object sender, EventArgs e)
      {
         textBox.Selection.ApplyPropertyValue(TextElement.ForegroundProperty, 
            new SolidColorBrush(ForeColorButton));
      }

      private void TsBackColor_ButtonClick(object sender, EventArgs e)
      {
         textBox.Selection.ApplyPropertyValue(TextElement.BackgroundProperty, 
            new SolidColorBrush(BackColorButton));
      }

      /// <summary>
      /// Converts the palette's System.Drawing colour to a WPF colour, applies it, stores it as the
      /// button colour, then closes the drop-down.
      /// </summary>
      private void TextPalette_Click(object sender, ColorPickerEventArgs e)
      {
         var color = DrawingToMediaColor(e.Value);
         textBox.Selection.ApplyPropertyValue(TextElement.ForegroundProperty, 
            new SolidColorBrush(color));
         ForeColorButton = color;
         tsTextColor.DropDown.Close(System.Windows.Forms.ToolStripDropDownCloseReason.AppClicked);
      }

      private void BackPalette_Click(object sender, ColorPickerEventArgs e)
      {
         var color = DrawingToMediaColor(e.Value);
         textBox.Selection.ApplyPropertyValue(TextElement.BackgroundProperty, 
            new SolidColorBrush(color));
         BackColorButton = color;
         tsBackColor.DropDown.Close(System.Windows.Forms.ToolStripDropDownCloseReason.AppClicked);
      }

      /// <summary>
      /// Passes the WPF event args on as the UserControl's TextChanged event. This works because
      /// they derive from EventArgs.
      /// </summary>
      private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
      {
         OnTextChanged(e);
      }

      /// <summary>
      /// Six levels per channel give 6×6×6 = 216 buttons. With 36 columns that makes 6 rows. Green
      /// is the outer loop, so each row holds all red and blue combinations for one green level.
      /// </summary>
      private static System.Windows.Forms.ToolStripDropDown CreateToolStripDropDownColors()
      {
         var result = new System.Windows.Forms.ToolStripDropDown();
         var colors = new byte[] { 0, 51, 102, 153, 204, 255 };
         foreach (var green in colors)
         {
            foreach (var red in colors)
            {
               foreach (var blue in colors)
               {
                  var button = new System.Windows.Forms.ToolStripButton
                  {
                     BackColor = DrawingColor.FromArgb(red, green, blue),
                     Anchor = System.Windows.Forms.AnchorStyles.None,
                     AutoSize = false,
                     Margin = new System.Windows.Forms.Padding(2),
                     Width = 12,
                     Height = 12,
                     ToolTipText = $"{red},{green},{blue}"
                  };
                  result.Items.Add(button);
               }
            }
         }
         result.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
         // Note: LayoutStyle should be set before accessing LayoutSettings
         if (result.LayoutSettings is System.Windows.Forms.TableLayoutSettings tableSettings)
         {
            tableSettings.ColumnCount = 36;
         }
         return result;
      }

      /// <summary>
      /// Copies the four 8-bit channels one for one, so alpha is kept and the two helpers give back
      /// the exact colour.
      /// </summary>
      private static DrawingColor MediaToDrawingColor(MediaColor color)
      {
         return DrawingColor.FromArgb(color.A, color.R, color.G, color.B);
      }

      private static MediaColor DrawingToMediaColor(System.Drawing.Color color)
      {
         return MediaColor.FromArgb(color.A, color.R, color.G, color.B);
      }

      /// <summary>
      /// The TextChanged handler is removed on both disposing and finalizer paths. The dialog and
      /// components are disposed only when disposing is true.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         textBox.TextChanged -= TextBox_TextChanged;
         if (disposing)
         {
            components?.Dispose();
            fontChooser?.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
