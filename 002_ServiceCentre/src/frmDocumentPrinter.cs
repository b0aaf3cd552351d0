/*
 * Prints an XML layout document on the default printer and then closes the form. The constructor
 * only stores the XML string. The Load handler parses it, and on any parse error it shows the
 * message and closes without printing; otherwise it calls Print and closes. Print raises the
 * PrintPage handler, which draws each non-blank "text" element at the position and size its
 * attributes give. The parsed document is the state that Load and PrintPage share, so printing can
 * only follow a successful parse.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;

namespace ServiceCentre
{
    public partial class frmDocumentPrinter : Form
    {

        string XMLStr;
        XmlDocument XMLDoc;

        public frmDocumentPrinter(string pxmlStr)
        {
            InitializeComponent();

            XMLStr=pxmlStr;
        }

        private void frmDocumentPrinter_Load(object sender, EventArgs e)
        {
            try
            {
                XMLDoc = new XmlDocument();
                XMLDoc.LoadXml(XMLStr);
            }
            catch (XmlException exc)
            {
                BusinessLayer.showMessageExclamation(exc.Message);
                this.Close();
                return;
            }
            catch (Exception exc)
            {
                BusinessLayer.showMessageExclamation(exc.Message);
                this.Close();
                return;
            }

            printDocument1.Print();
            this.Close();

        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {

            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            printDocument1.PrinterSettings.DefaultPageSettings.PaperSize = new PaperSize("a4", 850, 1100);

            // These are whole device pixels per millimetre, truncated: at 600 dpi, 600/25.4 is
            // 23.6, which gives 23; at 96 dpi it gives 3.
            Int32 HPixel = (Int32)(e.Graphics.DpiX / 25.4);
            Int32 VPixel = (Int32)(e.Graphics.DpiY / 25.4);

            Rectangle MyRect;

            // Matches elements named "text" at any depth, in document order, all drawn on one
            // page.
            XmlNodeList xnlist = XMLDoc.GetElementsByTagName("text");

            foreach (XmlNode xn in xnlist)
            {

                string pTextStr = xn.InnerText;

                if (pTextStr.Trim() != "")
                {
                    FontStyle pFontStyle;

                    pFontStyle = FontStyle.Regular;
                    // Each text element must carry bold, size, height, width, x and y attributes,
                    // because they are read without a null check; only align is optional.
                    if (CF.stringOf(xn.Attributes["bold"].Value).ToLower() == "true")
                    { pFontStyle = FontStyle.Bold; };

                    Int32 pFontSize;
                    pFontSize = CF.intOf(xn.Attributes["size"].Value);

                    // Sizes of 8 or less become 12: size 6 prints at 12, while 9 stays 9. The font
                    // is sized in millimetres.
                    if (pFontSize <= 8) 
                    { 
                        pFontSize = 12; 
                    };

                    TextFormatFlags pTextFormatFlags;
                    StringFormat pStringFormat;

                    pTextFormatFlags = TextFormatFlags.WordBreak;
                    pStringFormat = new StringFormat();

                    // A missing align attribute throws here and is swallowed, which leaves
                    // left-aligned, word-wrapped text. Right alignment replaces the WordBreak
                    // flag, so right-aligned text does not wrap.
                    try
                    {
                        if (CF.stringOf(xn.Attributes["align"].Value).ToLower() == "right")
                        { 
                            pTextFormatFlags = TextFormatFlags.Right;
                            pStringFormat.LineAlignment = StringAlignment.Far;
                            pStringFormat.Alignment = StringAlignment.Far;
                        }
                    }
                    catch (Exception)
                    { }

                    Font MyFont;
                    MyFont = new Font(FontFamily.GenericSansSerif, (float)pFontSize, pFontStyle, GraphicsUnit.Millimeter);

                    int tmpHeight;
                    tmpHeight = CF.intOf(xn.Attributes["height"].Value.ToString());
                    // A height of zero or less falls back to the measured height of the text in
                    // this font; width does the same below.
                    if (tmpHeight <= 0)
                    {
                        SizeF tmpSizeF = e.Graphics.MeasureString(pTextStr, MyFont);
                        tmpHeight = CF.intOf(tmpSizeF.Height);
                    }
                    tmpHeight=tmpHeight*VPixel;

                    int tmpWidth;
                    tmpWidth = CF.intOf(xn.Attributes["width"].Value.ToString());
                    if (tmpWidth <= 0)
                    {
                        tmpWidth = CF.intOf(e.Graphics.MeasureString(pTextStr, MyFont).Width);
                    }
                    tmpWidth=tmpWidth*HPixel;

                    // x and y are scaled by the same per-millimetre factors as the size, so x="10"
                    // becomes 230 at 600 dpi.
                    MyRect = new Rectangle(CF.intOf(xn.Attributes["x"].Value.ToString()) * HPixel, CF.intOf(xn.Attributes["y"].Value.ToString()) * VPixel, tmpWidth, tmpHeight);

                    TextRenderer.DrawText(e.Graphics, pTextStr, MyFont, MyRect, Color.Black, Color.White, pTextFormatFlags);

                }
                
                }
        }
    }
}
