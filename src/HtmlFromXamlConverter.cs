/*
 * Converts saved FlowDocument XAML to HTML in one pass over the parsed element tree. WriteElement
 * picks an HTML tag for each XAML element name and recurses into its children, and StyleOf turns
 * the element's formatting attributes into one CSS style string, with ColorOf shortening ARGB
 * colours. Elements are matched by local name only, so the XAML namespace does not matter. An
 * unknown element writes no tag but still writes its content, and attributes with no mapping, such
 * as LineHeight or xml:lang, are left out.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ZenriVel.HtmlEdit
{
   /// <summary>
   /// Turns the XAML of a FlowDocument, as WPF's TextRange saves it, into HTML: the document and
   /// its Sections as divs, Paragraphs, Lists and their text with the formatting as styles.
   /// Plain string code: it touches no WPF type.
   /// </summary>
   internal static class HtmlFromXamlConverter
   {
      private static readonly HashSet<string> NumberedMarkers = new()
      {
         "Decimal", "LowerLatin", "UpperLatin", "LowerRoman", "UpperRoman"
      };

      private static readonly HashSet<string> BlockContainers = new() { "FlowDocument", "Section", "List", "ListItem" };

      public static string ConvertXamlToHtml(string xamlString, bool asFullDocument)
      {
         // PreserveWhitespace keeps the spaces at the edges of runs, such as the ones in " world &
         // ", and WriteElement drops the whitespace between blocks later.
         var xaml = XElement.Parse(xamlString, LoadOptions.PreserveWhitespace);
         var html = new StringBuilder();
         // Fragment conformance allows output with no declaration and no single root, so a bare
         // div, or several nodes, can be returned.
         var settings = new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment };
         using (var writer = XmlWriter.Create(html, settings))
         {
            if (asFullDocument)
            {
               writer.WriteStartElement("html");
               writer.WriteStartElement("body");
            }
            WriteElement(writer, xaml);
            if (asFullDocument)
            {
               writer.WriteEndElement();
               writer.WriteEndElement();
            }
         }
         return html.ToString();
      }

      private static void WriteElement(XmlWriter writer, XElement element)
      {
         string name = element.Name.LocalName;
         // A List whose MarkerStyle is one of the numbered markers becomes ol, while Disc, any
         // other value or a missing attribute gives ul.
         string? tag = name switch
         {
            "FlowDocument" or "Section" => "div",
            "Paragraph" => "p",
            "List" => NumberedMarkers.Contains((string?)element.Attribute("MarkerStyle") ?? "") ? "ol" : "ul",
            "ListItem" => "li",
            "Run" or "Span" or "Hyperlink" or "Bold" or "Italic" or "Underline" => "span",
            "LineBreak" => "br",
            _ => null
         };
         string style = StyleOf(element);
         // A span that sets nothing is only its text.
         if (tag == "span" && style.Length == 0)
            tag = null;

         if (tag != null)
         {
            writer.WriteStartElement(tag);
            if (style.Length > 0)
               writer.WriteAttributeString("style", style);
         }
         // Text directly under FlowDocument, Section, List or ListItem is skipped, so preserved
         // whitespace between blocks never reaches the HTML. Text in Paragraphs and inline
         // elements is written, and the writer escapes & and <.
         foreach (var node in element.Nodes())
         {
            if (node is XElement child)
               WriteElement(writer, child);
            else if (node is XText text && !BlockContainers.Contains(name))
               writer.WriteString(text.Value);
         }
         // WriteEndElement on an element with no content writes <br />. The others use
         // WriteFullEndElement, so an empty Paragraph gives <p></p> and not <p />.
         if (tag == "br")
            writer.WriteEndElement();
         else if (tag != null)
            writer.WriteFullEndElement();
      }

      private static string StyleOf(XElement element)
      {
         string? Property(string name) => (string?)element.Attribute(name);
         string name = element.Name.LocalName;
         var style = new List<string>();
         void Add(string property, string? value)
         {
            if (!string.IsNullOrEmpty(value))
               style.Add(property + ":" + value);
         }

         Add("text-align", Property("TextAlignment")?.ToLowerInvariant());
         Add("font-family", Property("FontFamily"));
         // The Bold, Italic and Underline elements imply their formatting only when they carry no
         // attribute of their own, so <Bold FontWeight="Normal"> gives font-weight:normal.
         Add("font-style", (Property("FontStyle") ?? (name == "Italic" ? "Italic" : null))?.ToLowerInvariant());
         Add("font-weight", (Property("FontWeight") ?? (name == "Bold" ? "Bold" : null))?.ToLowerInvariant());
         // FontSize="20" gives font-size:20px.
         Add("font-size", Property("FontSize") is string size ? size + "px" : null);
         // The entries are comma separated. Each known one maps to its CSS keyword and the rest
         // are dropped, so "Underline, Strikethrough" gives "underline line-through". An empty
         // value yields nothing and adds no property.
         var decorations = (Property("TextDecorations") ?? (name == "Underline" ? "Underline" : ""))
            .Split(',', System.StringSplitOptions.TrimEntries)
            .Select(decoration => decoration switch
            {
               "Underline" => "underline",
               "Strikethrough" => "line-through",
               _ => null
            })
            .Where(decoration => decoration != null);
         Add("text-decoration", string.Join(" ", decorations));
         Add("color", ColorOf(Property("Foreground")));
         Add("background-color", ColorOf(Property("Background")));
         // Properties are joined in this fixed order with no trailing semicolon, for example
         // "color:#FF0000;background-color:#FFFF00".
         return string.Join(";", style);
      }

      /// <summary>
      /// A colour as HTML writes it: #AARRGGBB as #RRGGBB.
      /// </summary>
      private static string? ColorOf(string? value)
      {
         // "#FFFF0000" gives "#FF0000". Named colours and values of any other length pass through
         // unchanged.
         return value is { Length: 9 } && value.StartsWith('#') ? "#" + value[3..] : value;
      }
   }
}
