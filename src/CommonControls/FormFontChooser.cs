using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenriVel.CommonControls
{
   /// <summary>
   /// Lets the user pick one of the installed font families, with a sample text drawn in it.
   /// </summary>
   public partial class FormFontChooser : Form
   {
      private static readonly FontStyle[] Styles =
         { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic };

      public FormFontChooser()
      {
         InitializeComponent();
         listFonts.Items.AddRange(FontFamily.Families);
      }

      /// <summary>
      /// The name of the chosen family, or an empty string when none is chosen.
      /// </summary>
      public string SelectedFontFamily => (listFonts.SelectedItem as FontFamily)?.Name ?? string.Empty;

      public void SetSampleText(string text)
      {
         labelSample.Text = text;
      }

      private void ListFonts_SelectedIndexChanged(object? sender, EventArgs e)
      {
         if (listFonts.SelectedItem is not FontFamily family)
            return;
         // Some families have no regular style, so the sample takes the first style it has.
         var old = labelSample.Font;
         labelSample.Font = new Font(family, old.Size, Styles.First(family.IsStyleAvailable));
         old.Dispose();
      }
   }
}
