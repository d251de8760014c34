using System.Drawing;
using System.Windows.Forms;

namespace ZenriVel.CommonControls.ColorPicker
{
   /// <summary>
   /// A grid of the 216 colours of six levels per channel, green by row and then red and blue
   /// across each row of 36. A click on a swatch raises <see cref="Click"/> with its colour.
   /// </summary>
   public class ColorPalette : Control
   {
      private const int Swatch = 12;
      private const int Border = 2;
      private const int Pitch = Swatch + 2 * Border;
      private const int Columns = 36;
      private static readonly byte[] Levels = { 0, 51, 102, 153, 204, 255 };

      public ColorPalette()
      {
         DoubleBuffered = true;
         Size = new Size(Columns * Pitch, Levels.Length * Pitch);
      }

      /// <summary>
      /// Raised when a swatch is clicked; a click between or outside the swatches raises nothing.
      /// </summary>
      public new event ColorPickerEventHandler? Click;

      private static Color ColorAt(int row, int column)
      {
         return Color.FromArgb(Levels[column / Levels.Length], Levels[row], Levels[column % Levels.Length]);
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         for (int row = 0; row < Levels.Length; row++)
         {
            for (int column = 0; column < Columns; column++)
            {
               using SolidBrush brush = new(ColorAt(row, column));
               e.Graphics.FillRectangle(brush, column * Pitch + Border, row * Pitch + Border, Swatch, Swatch);
            }
         }
      }

      protected override void OnMouseClick(MouseEventArgs e)
      {
         base.OnMouseClick(e);
         int x = e.X - Border;
         int y = e.Y - Border;
         // Integer division rounds towards zero, so negative offsets are ruled out first.
         if (x < 0 || y < 0 || x % Pitch >= Swatch || y % Pitch >= Swatch ||
             x / Pitch >= Columns || y / Pitch >= Levels.Length)
            return;
         Click?.Invoke(this, new ColorPickerEventArgs(ColorAt(y / Pitch, x / Pitch)));
      }
   }
}
