using System.Windows.Forms;

namespace ZenriVel.CommonControls.ColorPicker
{
   /// <summary>
   /// A drop-down that holds one <see cref="ColorPalette"/>, for a split button's DropDown.
   /// </summary>
   public class ColorDropDown : ToolStripDropDown
   {
      private readonly ColorPalette palette = new();

      public ColorDropDown()
      {
         Padding = Padding.Empty;
         Items.Add(new ToolStripControlHost(palette) { Margin = Padding.Empty, Padding = Padding.Empty });
      }

      public ColorPalette GetColorPaletteControl()
      {
         return palette;
      }
   }
}
