using System;
using System.Drawing;

namespace ZenriVel.CommonControls.ColorPicker
{
   /// <summary>
   /// Handles a colour picked in a <see cref="ColorPalette"/>.
   /// </summary>
   public delegate void ColorPickerEventHandler(object sender, ColorPickerEventArgs e);

   public class ColorPickerEventArgs : EventArgs
   {
      public ColorPickerEventArgs(Color value)
      {
         Value = value;
      }

      /// <summary>
      /// The colour that was picked.
      /// </summary>
      public Color Value { get; }
   }
}
