using HtmlAgilityPack;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ZenriVel.HtmlEdit
{
   /// <summary>
   /// Turns an HTML fragment into XAML that WPF's XamlReader reads as a Section (or a
   /// FlowDocument) of Paragraphs and Lists. Plain string code: it touches no WPF type.
   /// </summary>
   internal static class HtmlToXamlConverter
   {
      private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

      private static readonly HashSet<string> BlockTags = new()
      {
         "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "li", "blockquote", "pre",
         "address", "center", "table", "thead", "tbody", "tfoot", "tr", "td", "th", "dl", "dt", "dd",
         "section", "article", "header", "footer", "nav", "aside", "main", "form", "html", "body"
      };

      private static readonly HashSet<string> DroppedTags = new() { "head", "script", "style" };

      public static string ConvertHtmlToXaml(string htmlString, bool asFlowDocument)
      {
         var html = new HtmlDocument();
         html.LoadHtml(htmlString);
         var root = new XElement(Xaml + (asFlowDocument ? "FlowDocument" : "Section"),
            new XAttribute(XNamespace.Xml + "space", "preserve"));
         AddBlocks(root, html.DocumentNode.ChildNodes, new());
         return root.ToString(SaveOptions.DisableFormatting);
      }

      /// <summary>
      /// Adds the nodes to a container of blocks: each block element in its place, and each run
      /// of inline content between them in a Paragraph of its own.
      /// </summary>
      private static void AddBlocks(XElement container, IEnumerable<HtmlNode> nodes, Dictionary<string, string> style)
      {
         XElement? paragraph = null;
         foreach (var node in nodes)
         {
            if (node.NodeType == HtmlNodeType.Comment || DroppedTags.Contains(node.Name))
               continue;
            if (node.NodeType == HtmlNodeType.Element && BlockTags.Contains(node.Name))
            {
               AddParagraph(container, paragraph);
               paragraph = null;
               AddBlock(container, node, style);
            }
            else
            {
               paragraph ??= NewElement("Paragraph", style, out _);
               AddInline(paragraph, node);
            }
         }
         AddParagraph(container, paragraph);
      }

      private static void AddParagraph(XElement container, XElement? paragraph)
      {
         // Whitespace between blocks is not content.
         if (paragraph != null && (paragraph.Value.Trim().Length > 0 || paragraph.Descendants().Any()))
            container.Add(paragraph);
      }

      private static void AddBlock(XElement container, HtmlNode node, Dictionary<string, string> inherited)
      {
         var style = StyleOf(node, inherited);
         if (node.Name is "ul" or "ol")
         {
            var list = NewElement("List", style, out var rest);
            list.SetAttributeValue("MarkerStyle", node.Name == "ul" ? "Disc" : "Decimal");
            // What the list holds outside its items goes into an item of its own.
            var loose = new List<HtmlNode>();
            void AddLoose()
            {
               var item = NewListItem(loose, rest);
               if (item.HasElements)
                  list.Add(item);
               loose.Clear();
            }
            foreach (var child in node.ChildNodes)
            {
               if (child.Name != "li")
               {
                  loose.Add(child);
                  continue;
               }
               AddLoose();
               list.Add(NewListItem(child.ChildNodes, StyleOf(child, rest)));
            }
            AddLoose();
            container.Add(list);
         }
         else if (node.ChildNodes.Any(child => child.NodeType == HtmlNodeType.Element && BlockTags.Contains(child.Name)))
         {
            // A block that holds blocks gives them in its place, so that no Section is nested.
            AddBlocks(container, node.ChildNodes, style);
         }
         else
         {
            var paragraph = NewElement("Paragraph", style, out _);
            foreach (var child in node.ChildNodes)
               AddInline(paragraph, child);
            container.Add(paragraph);
         }
      }

      private static XElement NewListItem(IEnumerable<HtmlNode> nodes, Dictionary<string, string> style)
      {
         var item = NewElement("ListItem", style, out var rest);
         AddBlocks(item, nodes, rest);
         return item;
      }

      private static void AddInline(XElement parent, HtmlNode node)
      {
         if (node.NodeType == HtmlNodeType.Text)
         {
            parent.Add(Regex.Replace(HtmlEntity.DeEntitize(((HtmlTextNode)node).Text), @"[ \t\r\n\f]+", " "));
         }
         else if (node.Name == "br")
         {
            parent.Add(new XElement(Xaml + "LineBreak"));
         }
         else if (node.NodeType == HtmlNodeType.Element && !DroppedTags.Contains(node.Name))
         {
            // Any other element, a block one included, gives its content inline.
            var span = NewElement("Span", StyleOf(node, new()), out _);
            foreach (var child in node.ChildNodes)
               AddInline(span, child);
            parent.Add(span);
         }
      }

      /// <summary>
      /// Makes an element with the properties of the style that it can hold; the others are left
      /// in <paramref name="rest"/>, for the elements that it holds.
      /// </summary>
      private static XElement NewElement(string name, Dictionary<string, string> style, out Dictionary<string, string> rest)
      {
         var element = new XElement(Xaml + name);
         rest = new();
         foreach (var (property, value) in style)
         {
            bool fits = property switch
            {
               "TextDecorations" => name is "Paragraph" or "Span",
               "TextAlignment" => name is not "Span",
               _ => true
            };
            if (fits)
               element.SetAttributeValue(property, value);
            else
               rest[property] = value;
         }
         return element;
      }

      /// <summary>
      /// The inherited style with the node's own: that of its tag, then its style attribute.
      /// </summary>
      private static Dictionary<string, string> StyleOf(HtmlNode node, Dictionary<string, string> inherited)
      {
         var style = new Dictionary<string, string>(inherited);
         switch (node.Name)
         {
            case "b" or "strong":
               style["FontWeight"] = "Bold";
               break;
            case "i" or "em":
               style["FontStyle"] = "Italic";
               break;
            case "u":
               style["TextDecorations"] = "Underline";
               break;
         }
         foreach (var declaration in HtmlEntity.DeEntitize(node.GetAttributeValue("style", "")).Split(';'))
         {
            var parts = declaration.Split(':', 2);
            if (parts.Length < 2)
               continue;
            string value = parts[1].Trim();
            var (property, xamlValue) = parts[0].Trim().ToLowerInvariant() switch
            {
               "color" => ("Foreground", ColorValue(value)),
               "background-color" => ("Background", ColorValue(value)),
               "font-family" => ("FontFamily", value.Replace("\"", "").Replace("'", "")),
               "font-size" => ("FontSize", SizeValue(value)),
               "font-weight" => ("FontWeight", value.ToLowerInvariant() is "bold" or "bolder" ||
                  int.TryParse(value, out int weight) && weight >= 600 && weight <= 900 ? "Bold" : "Normal"),
               "font-style" => ("FontStyle", Keyword(value, "normal", "italic", "oblique")),
               "text-decoration" => ("TextDecorations", value.ToLowerInvariant() switch
                  {
                     "underline" => "Underline",
                     "line-through" => "Strikethrough",
                     _ => null
                  }),
               "text-align" => ("TextAlignment", Keyword(value, "left", "right", "center", "justify")),
               _ => ("", null)
            };
            if (xamlValue != null && xamlValue.Length > 0)
               style[property] = xamlValue;
         }
         return style;
      }

      private static string? ColorValue(string value)
      {
         bool valid = value.StartsWith('#')
            ? Regex.IsMatch(value, "^#([0-9a-fA-F]{3}|[0-9a-fA-F]{6}|[0-9a-fA-F]{8})$")
            : Color.FromName(value) is { IsKnownColor: true, IsSystemColor: false };
         return valid ? value : null;
      }

      private static string? SizeValue(string value)
      {
         var match = Regex.Match(value.ToLowerInvariant(), @"^(\d+(?:\.\d+)?|\.\d+)(px|pt)?$");
         if (!match.Success)
            return null;
         double size = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
         // WPF rejects a font size of 0.
         if (size == 0)
            return null;
         return (match.Groups[2].Value == "pt" ? size * 96 / 72 : size).ToString(CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// The value as XAML writes it (first letter upper case) if it is one of the keywords.
      /// </summary>
      private static string? Keyword(string value, params string[] keywords)
      {
         value = value.ToLowerInvariant();
         return keywords.Contains(value) ? char.ToUpperInvariant(value[0]) + value[1..] : null;
      }
   }
}
