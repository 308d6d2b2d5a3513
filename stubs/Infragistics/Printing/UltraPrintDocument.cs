// Stand-in for the Infragistics print document (Infragistics.Win.Printing): a print document that draws a header (left, centre
// and right text, "[Page #]" replaced by the page number) above the body that the PrintPage handlers draw.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    public class HeaderFooterSection
    {
        public string TextLeft { get; set; }

        public string TextCenter { get; set; }

        public string TextRight { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public System.Windows.Forms.Border3DSide BorderSides { get; set; }
    }

    public class PageSection
    {
        public Margins Margins { get; } = new Margins(0, 0, 0, 0);
    }

    public class UltraPrintDocument : PrintDocument
    {
        private int _page;

        public UltraPrintDocument()
        {
        }

        public UltraPrintDocument(IContainer container)
        {
            container?.Add(this);
        }

        public HeaderFooterSection Header { get; } = new HeaderFooterSection();

        public PageSection PageBody { get; } = new PageSection();

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            _page = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            _page++;
            var bounds = e.MarginBounds;
            // The header font is fixed at 9-point sans serif, whereas Infragistics takes it from
            // the header section's appearance.
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            {
                var height = (int)font.GetHeight(e.Graphics) + 2;
                // The header is drawn in the top margin, above the margin bounds, and the body
                // area is not shrunk to make room for it.
                var header = new Rectangle(bounds.Left, bounds.Top - height - PageBody.Margins.Top, bounds.Width, height);
                DrawText(e.Graphics, Header.TextLeft, font, header, StringAlignment.Near);
                DrawText(e.Graphics, Header.TextCenter, font, header, StringAlignment.Center);
                DrawText(e.Graphics, Header.TextRight, font, header, StringAlignment.Far);
                if (Header.BorderStyle != UIElementBorderStyle.None && (Header.BorderSides & System.Windows.Forms.Border3DSide.Bottom) != 0)
                {
                    e.Graphics.DrawLine(Pens.Black, header.Left, header.Bottom, header.Right, header.Bottom);
                }
            }

            base.OnPrintPage(e);
        }

        private void DrawText(Graphics g, string text, Font font, Rectangle bounds, StringAlignment alignment)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            using (var format = new StringFormat { Alignment = alignment })
            {
                g.DrawString(text.Replace("[Page #]", _page.ToString()), font, Brushes.Black, bounds, format);
            }
        }
    }
}
