/*
 * Tests both converters against each other and against XAML shaped like WPF's saved output. The
 * HTML-to-XAML direction must yield a Section of Paragraphs and Lists nested as WPF allows, with
 * styles mapped and bad values left out. The XAML-to-HTML direction must yield div-wrapped HTML,
 * and a round trip must keep the formatting. SavedXaml and SavedHtml are counterparts, and two
 * tests depend on them staying in step.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZenriVel.HtmlEdit.Tests
{
   public class ConverterTests
   {
      private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

      // What WPF's TextRange.Save writes, wrapped in <FlowDocument> as the HTML getter does.
      private const string SavedXaml =
         "<FlowDocument><Section xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xml:space=\"preserve\" " +
         "TextAlignment=\"Left\" LineHeight=\"2\" xml:lang=\"en-us\" FontFamily=\"Arial\" FontSize=\"20\" Foreground=\"#FFFFFFFF\" " +
         "Typography.StandardLigatures=\"True\" Background=\"#FF000000\"><Paragraph TextAlignment=\"Center\">" +
         "<Run FontWeight=\"Bold\">Hello</Run><Run> world &amp; </Run><Run Foreground=\"#FFFF0000\" Background=\"#FFFFFF00\">red</Run>" +
         "</Paragraph><List MarkerStyle=\"Disc\"><ListItem><Paragraph>one</Paragraph></ListItem>" +
         "<ListItem><Paragraph>two<LineBreak />three</Paragraph></ListItem></List></Section></FlowDocument>";

      private const string SavedHtml =
         "<p style=\"text-align:center\"><span style=\"font-weight:bold\">Hello</span> world &amp; " +
         "<span style=\"color:#FF0000;background-color:#FFFF00\">red</span></p>" +
         "<ul><li><p>one</p></li><li><p>two<br />three</p></li></ul>";

      /// <summary>
      /// Passing false gives a Section root instead of a FlowDocument.
      /// </summary>
      private static XElement ToXaml(string html)
      {
         return XElement.Parse(HtmlToXamlConverter.ConvertHtmlToXaml(html, false));
      }

      [Fact]
      public void HtmlSetterGetsASectionOfParagraphsAndLists()
      {
         var section = ToXaml("<p style='text-align:center'>Hello <b>world</b></p><ul><li>one</li><li>two</li></ul>");

         Assert.Equal(Xaml + "Section", section.Name);
         Assert.Equal("preserve", (string?)section.Attribute(XNamespace.Xml + "space"));
         var paragraph = section.Elements().First();
         Assert.Equal(Xaml + "Paragraph", paragraph.Name);
         Assert.Equal("Center", (string?)paragraph.Attribute("TextAlignment"));
         // "Hello " is text, not an element, so the paragraph's only element is the Span made from
         // <b>.
         var span = Assert.Single(paragraph.Elements());
         Assert.Equal("Bold", (string?)span.Attribute("FontWeight"));
         Assert.Equal("world", span.Value);
         var list = section.Elements().Last();
         Assert.Equal("Disc", (string?)list.Attribute("MarkerStyle"));
         // Each li becomes a ListItem holding one Paragraph, so an item's Value is just its text.
         Assert.Equal(new[] { "one", "two" }, list.Elements(Xaml + "ListItem").Select(item => item.Value));
      }

      [Fact]
      public void HtmlGetterGivesDivWrappedHtml()
      {
         // Both the FlowDocument and the Section become divs, and the Section's div carries a
         // style from its font, alignment and colours. For that reason only the ends and the
         // contained inner HTML are checked.
         string html = HtmlFromXamlConverter.ConvertXamlToHtml(SavedXaml, false);

         Assert.StartsWith("<div", html);
         Assert.EndsWith("</div>", html);
         Assert.Contains(SavedHtml, html);
         // The full-document form wraps exactly the same output in html and body.
         Assert.Equal("<html><body>" + html + "</body></html>", HtmlFromXamlConverter.ConvertXamlToHtml(SavedXaml, true));
      }

      [Fact]
      public void RoundTripKeepsTheFormatting()
      {
         string xaml = HtmlToXamlConverter.ConvertHtmlToXaml(SavedHtml, false);

         // The converted Section has no formatting attributes, so it comes back as a plain div
         // inside the FlowDocument's div, with SavedHtml between them unchanged.
         Assert.Equal("<div><div>" + SavedHtml + "</div></div>",
            HtmlFromXamlConverter.ConvertXamlToHtml("<FlowDocument>" + xaml + "</FlowDocument>", false));
      }

      [Fact]
      public void NestingFollowsWhatWpfAllows()
      {
         // The input covers an ol nested in an li, text outside any li, a styled div holding
         // blocks with a space between them, and a p inside a span.
         var section = ToXaml(
            "<ul><li>lead<ol><li>inner</li></ol></li>loose</ul><div style='color:red'><p>a</p> <p>b</p></div>" +
            "<span>x<p>in span</p></span>");

         AssertNesting(section);
         // "lead" becomes a Paragraph of its own, and the nested ol becomes a Decimal List beside
         // it.
         var item = section.Element(Xaml + "List")!.Elements().First();
         Assert.Equal(new[] { "Paragraph", "List" }, item.Elements().Select(block => block.Name.LocalName));
         Assert.Equal("Decimal", (string?)item.Element(Xaml + "List")!.Attribute("MarkerStyle"));
         // Text outside any li ends up in a final item of its own.
         Assert.Equal("loose", section.Element(Xaml + "List")!.Elements().Last().Value);
         var paragraphs = section.Elements(Xaml + "Paragraph").ToList();
         // The div's blocks come out in its place and the space between them adds no paragraph.
         // The p inside the span is flattened inline, giving "xin span".
         Assert.Equal(new[] { "a", "b", "xin span" }, paragraphs.Select(paragraph => paragraph.Value));
         // Paragraph "b" inherits the div's colour.
         Assert.Equal("red", (string?)paragraphs[1].Attribute("Foreground"));
      }

      private static void AssertNesting(XElement element)
      {
         // Section and ListItem may hold only blocks, List only items, and anything else only
         // inline elements.
         var allowed = element.Name.LocalName switch
         {
            "Section" or "ListItem" => new[] { "Paragraph", "List" },
            "List" => new[] { "ListItem" },
            _ => new[] { "Span", "LineBreak" }
         };
         foreach (var child in element.Elements())
         {
            Assert.Contains(child.Name.LocalName, allowed);
            AssertNesting(child);
         }
         // The root keeps xml:space preserve, so any text directly in a block container would
         // count, and none may be there.
         if (element.Name.LocalName is "Section" or "List" or "ListItem")
            Assert.Empty(element.Nodes().OfType<XText>());
      }

      [Fact]
      public void StylesMapToXamlAndRejectedValuesAreLeftOut()
      {
         var paragraph = ToXaml(
            "<p style=\"color:rgb(1,2,3);background-color:Yellow;font-family:'Times New Roman';font-size:12pt;" +
            "font-weight:700;font-style:italic;text-decoration:line-through\">a</p><ul style='text-decoration:underline;" +
            "color:Control;font-size:2em'><li>b</li></ul>").Elements().ToList();

         // The rgb() colour is rejected, so there is no Foreground. The quotes around the family
         // are removed, 12pt becomes 12 × 96 / 72 = 16, and 700 lies in 600 to 900, so it gives
         // Bold. On the ul, Control is a system colour and 2em has no px or pt form, so both are
         // dropped.
         Assert.Equal(new[] { "Background=Yellow", "FontFamily=Times New Roman", "FontSize=16", "FontWeight=Bold",
            "FontStyle=Italic", "TextDecorations=Strikethrough" },
            paragraph[0].Attributes().Select(attribute => attribute.Name + "=" + attribute.Value));
         // A List has no TextDecorations, so it passes on to the item's paragraph.
         Assert.Empty(paragraph[1].Attributes("TextDecorations").Concat(paragraph[1].Attributes("Foreground")));
         // ListItem cannot hold TextDecorations either, so it is passed on again until it reaches
         // the Paragraph.
         Assert.Equal("Underline", (string?)paragraph[1].Descendants(Xaml + "Paragraph").Single().Attribute("TextDecorations"));
      }

      [Fact]
      public void TextIsDecodedAndEscaped()
      {
         // Entities are decoded, the newline and two spaces collapse to one space, and the comment
         // and script are dropped.
         var section = ToXaml("<p>a &lt;b&gt;\n  &amp;<!-- note --><script>x()</script> c</p>");
         Assert.Equal("a <b> & c", section.Value);

         // The whitespace directly in the Section is dropped, the double space inside the
         // paragraph is kept because this direction collapses nothing, & and < are escaped again,
         // and the empty Paragraph gives <p></p>.
         string html = HtmlFromXamlConverter.ConvertXamlToHtml(
            "<FlowDocument><Section xml:space=\"preserve\">\n  <Paragraph>1 &lt; 2 &amp;  3</Paragraph>\n<Paragraph /></Section></FlowDocument>", false);
         Assert.Equal("<div><div><p>1 &lt; 2 &amp;  3</p><p></p></div></div>", html);
      }
   }
}
