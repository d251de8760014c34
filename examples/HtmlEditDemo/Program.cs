using System;
using System.IO;
using System.Windows.Forms;
using ZenriVel.HtmlEdit;

namespace HtmlEditDemo
{
   internal static class Program
   {
      /// <summary>
      /// Opens an HtmlEditControl on the HTML file named by the first argument, and writes the
      /// edited HTML to standard output as the form closes.
      /// </summary>
      [STAThread]
      private static void Main(string[] args)
      {
         Application.EnableVisualStyles();
         using var form = new Form { Text = "HtmlEditDemo", Width = 800, Height = 500 };
         var editor = new HtmlEditControl { Dock = DockStyle.Fill };
         form.Controls.Add(editor);
         editor.HTML = args.Length > 0
            ? File.ReadAllText(args[0])
            : "<p style='text-align:center'>Hello <b>world</b></p><ul><li>one</li><li>two</li></ul>";
         form.FormClosing += (sender, e) => Console.WriteLine(editor.HTML);
         Application.Run(form);
      }
   }
}
