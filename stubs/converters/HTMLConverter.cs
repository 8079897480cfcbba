// Replacement for the DocxToHTML converter library: turns a .docx package into an HTML page of
// its paragraphs (bold, italic and underlined runs, line breaks) and tables.
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace DocxToHTML.Converter
{
    public class HTMLConverter
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private const string OfficeDocumentRelationship = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";

        /// <summary>
        /// Gives "Unsupported format" for anything but a .docx path.
        /// </summary>
        public string ConvertToHtml(string path)
        {
            if (!string.Equals(Path.GetExtension(path), ".docx", StringComparison.OrdinalIgnoreCase))
                return "Unsupported format";

            XDocument document;
            using (Package package = Package.Open(path, FileMode.Open, FileAccess.Read))
            {
                PackageRelationship relationship = package.GetRelationshipsByType(OfficeDocumentRelationship).First();
                PackagePart part = package.GetPart(PackUriHelper.ResolvePartUri(relationship.SourceUri, relationship.TargetUri));
                using (Stream stream = part.GetStream(FileMode.Open, FileAccess.Read))
                {
                    document = XDocument.Load(stream);
                }
            }

            StringBuilder html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"></head><body>");
            AppendBlocks(html, document.Root.Element(W + "body"));
            html.Append("</body></html>");
            return html.ToString();
        }

        private static void AppendBlocks(StringBuilder html, XElement container)
        {
            foreach (XElement block in container.Elements())
            {
                if (block.Name == W + "p")
                {
                    html.Append("<p>");
                    foreach (XElement run in block.Descendants(W + "r"))
                    {
                        AppendRun(html, run);
                    }
                    html.Append("</p>");
                }
                else if (block.Name == W + "tbl")
                {
                    html.Append("<table border=\"1\" style=\"border-collapse:collapse\">");
                    foreach (XElement row in block.Elements(W + "tr"))
                    {
                        html.Append("<tr>");
                        foreach (XElement cell in row.Elements(W + "tc"))
                        {
                            html.Append("<td>");
                            AppendBlocks(html, cell);
                            html.Append("</td>");
                        }
                        html.Append("</tr>");
                    }
                    html.Append("</table>");
                }
            }
        }

        private static void AppendRun(StringBuilder html, XElement run)
        {
            XElement properties = run.Element(W + "rPr");
            bool bold = IsOn(properties, "b");
            bool italic = IsOn(properties, "i");
            bool underline = IsOn(properties, "u");
            html.Append(bold ? "<b>" : "").Append(italic ? "<i>" : "").Append(underline ? "<u>" : "");
            foreach (XElement item in run.Elements())
            {
                if (item.Name == W + "t")
                    html.Append(WebUtility.HtmlEncode(item.Value));
                else if (item.Name == W + "tab")
                    html.Append("&emsp;");
                else if (item.Name == W + "br" || item.Name == W + "cr")
                    html.Append("<br/>");
            }
            html.Append(underline ? "</u>" : "").Append(italic ? "</i>" : "").Append(bold ? "</b>" : "");
        }

        /// <summary>
        /// A toggle is on when present, unless its value switches it off.
        /// </summary>
        private static bool IsOn(XElement properties, string name)
        {
            XElement toggle = properties?.Element(W + name);
            if (toggle == null)
                return false;
            string value = (string)toggle.Attribute(W + "val");
            return value == null || !(value == "0" || value == "false" || value == "none");
        }
    }
}
