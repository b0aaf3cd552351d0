/*
 * Builds an HTML report in the public string sHtml through a series of append calls, then shows it
 * in an embedded WebBrowser and can print it. Callers run begin first, then tables, rows and
 * cells, then end, and all of this must happen before the form loads, because the browser copies
 * sHtml only once. Its first completed navigation loads sHtml as DocumentText and sets formLoaded.
 * The completion that follows, for the report text itself, prints and closes when PrintDocument is
 * set. Printing writes page setup values to the registry and then opens the browser's print
 * dialog.
 */
namespace ServiceCentre
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.IO;
  using Microsoft.Win32;
  using System.Data.SqlClient;

  /// <summary>
  /// The form is both the HTML builder and the viewer, so one instance is filled with content and
  /// then shown or printed.
  /// </summary>
  public class frmRepoViewer : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.WebBrowser wb;
    private System.Windows.Forms.ToolStrip ToolStrip;
    private System.Windows.Forms.ToolStripButton toolStripButton1;
    /// <summary>
    /// Set by PrintReport or by print-only mode, and read when the report text finishes loading to
    /// decide whether to print and close automatically.
    /// </summary>
    private bool PrintDocument;
    /// <summary>
    /// Marks that sHtml has already been handed to the browser, so the next DocumentCompleted is
    /// treated as the report itself rather than another load.
    /// </summary>
    private bool formLoaded = false;
    private bool PrintOnly = false;
    public string doc { get; set; }


    public readonly int LSPageRows = 32; public readonly int PageRows1 = 49;
    /// <summary>
    /// Holds the whole document as it grows; begin replaces this initial text, so a form shown
    /// without calling begin displays it as is.
    /// </summary>
    public string sHtml = "test message";

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.wb = new System.Windows.Forms.WebBrowser();
      this.ToolStrip = new System.Windows.Forms.ToolStrip();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.ToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // wb
      // 
      this.wb.AllowWebBrowserDrop = false;
      this.wb.IsWebBrowserContextMenuEnabled = false;
      this.wb.Location = new System.Drawing.Point(0, 0);
      this.wb.MinimumSize = new System.Drawing.Size(20, 20);
      this.wb.Name = "wb";
      this.wb.Size = new System.Drawing.Size(799, 124);
      this.wb.TabIndex = 0;
      this.wb.Url = new System.Uri("", System.UriKind.Relative);
      this.wb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
      // 
      // ToolStrip
      // 
      this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
      this.ToolStrip.Location = new System.Drawing.Point(0, 0);
      this.ToolStrip.Name = "ToolStrip";
      this.ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.ToolStrip.Size = new System.Drawing.Size(799, 37);
      this.ToolStrip.TabIndex = 1;
      this.ToolStrip.Text = "Print";
      // 
      // toolStripButton1
      // 
      this.toolStripButton1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.toolStripButton1.Image = global::ServiceCentre.Properties.Resources.printer;
      this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Size = new System.Drawing.Size(40, 34);
      this.toolStripButton1.Text = "&Print";
      this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
      // 
      // frmRepoViewer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(799, 438);
      this.Controls.Add(this.ToolStrip);
      this.Controls.Add(this.wb);
      this.Name = "frmRepoViewer";
      this.ShowInTaskbar = false;
      this.Text = "Report Viewer";
      this.Load += new System.EventHandler(this.frmRepoViewer_Load);
      this.ToolStrip.ResumeLayout(false);
      this.ToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Wires the layout handlers after InitializeComponent so the browser is centred whenever the
    /// form is activated or resized.
    /// </summary>
    public frmRepoViewer()
    {

      InitializeComponent();
      Activated += new EventHandler(frmRepoViewer_Activated);
      Shown += new EventHandler(frmRepoViewer_Shown);
      Resize += new EventHandler(frmRepoViewer_Resize);
      // Docking is turned off so the manual Top, Left, Width and Height set in the Resize handler
      // take effect.
      wb.Dock = DockStyle.None;
    }
    public frmRepoViewer(bool pPrintonly)
    {
      InitializeComponent();
      Activated += new EventHandler(frmRepoViewer_Activated);
      Shown += new EventHandler(frmRepoViewer_Shown);
      Resize += new EventHandler(frmRepoViewer_Resize);
      wb.Dock = DockStyle.None;
      // In print-only mode the browser is hidden but still loads the report, which
      // DocumentCompleted then prints.
      wb.Visible = !pPrintonly;
      PrintOnly = pPrintonly;
    }
    public int ReportWidth { get; set; }
    /// <summary>
    /// Centres the browser horizontally below the toolbar. On the first call with ReportWidth 0,
    /// the width is only set to 430 and the browser keeps its designer width of 799. A later call
    /// then applies 430, for example on the next activation.
    /// </summary>
    private void frmRepoViewer_Resize(object sender, EventArgs e)
    {
      wb.Top = 40;
      if (ReportWidth == 0)
        ReportWidth = 430;
      else
        wb.Width = ReportWidth;
      // With a form Width of 800 and a browser width of 430, xPos is (800 - 430) / 2 = 185. A form
      // narrower than the browser clamps xPos to 0.
      int xPos = (Width - wb.Width) / 2;
      if (xPos < 0)
        xPos = 0;
      wb.Left = xPos;
      // With the 37-pixel toolbar at top 0 and the browser at top 40, a form Height of 500 gives
      // 500 - (40 + 37 + 0 + 50) = 373.
      wb.Height = Height - (wb.Top + ToolStrip.Height + ToolStrip.Top + 50);
    }

    private void frmRepoViewer_Shown(object sender, EventArgs e)
    {
    }
    private void frmRepoViewer_Activated(object sender, EventArgs e)
    {
      // Activation reruns the layout, which is what finally applies ReportWidth after the first
      // resize only set it to its default.
      this.frmRepoViewer_Resize(null, null);
    }
    /// <summary>
    /// Runs once for the initial empty navigation and again after DocumentText is assigned, and the
    /// formLoaded flag tells the two apart.
    /// </summary>
    private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      // A null sHtml is replaced with an empty string so the browser is still given text.
      sHtml = sHtml == null ? "" : sHtml;
      if ((formLoaded == false))
      {

        // Assigning DocumentText starts a new navigation, which raises this event a second time.
        wb.DocumentText = sHtml;
        formLoaded = true;
        // In print-only mode printing waits for the completion of the report text itself.
        if (PrintOnly == true)
        {
          PrintDocument = true;
          return;
        }
      }
      else
      {
        // This is the completion for the report text itself. PrintDocument is set only by
        // PrintReport or print-only mode, so a normally shown viewer waits for the toolbar button.
        if ((PrintDocument == true))
        {
          // Prints through the same path as the toolbar button and then closes the form, which
          // ends a PrintReport or print-only run.
          toolStripButton1_Click(null, null); Close();
        }
      }




    }
    private void frmRepoViewer_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Sets left and right margins to "0" and clears the header and footer under the current user's
    /// Internet Explorer page setup key. The browser's print dialog reads these values.
    /// </summary>
    private void toolStripButton1_Click(object sender, EventArgs e)
    {
      try
      {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\MICROSOFT\Internet Explorer\PageSetup");
        key.SetValue("margin_left", "0"); key.SetValue("margin_right", "0"); key.SetValue("footer", ""); key.SetValue("header", "");
      }
      catch (Exception ex)
      {
        // A registry failure is recorded and reported, but the print dialog still opens with
        // whatever settings already exist.
        ErrorHandler.Err = ex;
        MessageBox.Show("Unable to update Printer settings..", "Information", MessageBoxButtons.OK);
      }
      wb.ShowPrintDialog();
    }
    /// <summary>
    /// Shows the form minimised with PrintDocument already set, so the report prints and the form
    /// closes as soon as the report text finishes loading.
    /// </summary>
    public void PrintReport()
    {
      WindowState = System.Windows.Forms.FormWindowState.Minimized;
      PrintDocument = true;
      this.Show();
    }
    /// <summary>
    /// Discards any earlier content and starts the document with the style sheet whose class names
    /// the classname parameters below refer to.
    /// </summary>
    public void begin()
    {
      sHtml = "<html><head><title></title>\n";
      sHtml +=
          "<style type='text/css'>BODY {  margin: 0px 15px 0px 30px;"
      + "	font-family: Arial, Helvetica, sans-serif; font-size: 0.7em;"
      + "	background-color: white; } ";
      sHtml +=
          ".title1 { text-align:center; font-size: 1.2em; color: black; font-weight:bold; }"
      + ".title2 { text-align:center; font-size: 1.0em; color: black; font-weight:bold; }"
      + ".title3 { text-align:center; font-size: 0.9em; color: black; font-weight:bold; }"
       + ".title4 { text-align:center; font-size: 0.8em; color: black;"
       + " font-weight:normal; }";
      sHtml +=
      ".rowhead { font-size: 0.8em; color: black; font-weight:bold; } "
     + ".rowheadcenter { text-align:center; font-size: 0.8em; color: black; font-weight:bold; } "
     + ".rowheadright { text-align:right; font-size: 0.8em; color: black; font-weight:bold; } "
     + ".coldata { text-align:left; font-size: 0.8em; color: black; font-weight:normal; }"
     + ".coldataright { text-align:right; font-size: 0.8em; color: black; font-weight:normal; }"
     + ".coldatatop { valign:top; text-align:left; font-size: 0.8em; color: black; font-weight:normal; }";
      sHtml +=
      ".coldatabold { text-align:left; font-size: 0.9em; color: black; font-weight:bold; }"
      + ".coldatasmall { text-align:left; font-size: 0.7em; color: black; font-weight:normal; }"
      + ".coldatasmallNew { text-align:left; font-size: 1.0em; color: black; font-weight:normal; }"
      + ".coldatasmallbold { text-align:left; font-size: 0.7em; color: black;  font-weight:bold; }"
      + ".colcurrency { font-family:Courier; text-align:right; font-size: 0.7em; color: black; font-weight:normal; }"
       + ".colcurrencyBold { font-family:Courier; text-align:right; font-size: 0.6em; color: black; font-weight:bold; }";
      sHtml +=
        ".invcustdetail { text-align:left; font-size: 0.8em; color: black; font-weight:normal; "
       + " border-bottom-style: solid; border-bottom-width: 1; }"
       + ".dataright {  text-align:right; }"

        + ".coldataborderbottom { text-align:left; font-size: 0.8em; color: black; font-weight:normal; "
      + "border-bottom-style: solid;  border-top-style: none; border-right-style: none; border-left-style: none; "
     + " border-bottom-width: 1; border-top-width: 0; border-left-width: 0; border-right-width: 0; border-color:black;  }";
      sHtml +=
      ".invdetail { text-align:left; font-size: 0.8em; color: black; font-weight:normal; margin: 0px 0px 2px 2px "
      + " border-bottom-style: none;  border-top-style: none; border-right-style: solid; border-left-style: solid; border-color:black "
+ " border-bottom-width: 0; border-top-width: 0; border-left-width: 1; border-right-width: 1; } "
      + ".invdetailbold { text-align:left; font-size: 0.8em; color: black; font-weight:bold; margin: 0px 0px 2px 2px }"
      + ".invdetailtitle { text-align:left; font-size: 0.8em; color: black; font-weight:bold; margin: 0px 0px 2px 2px "
      + " border-bottom-style: solid;  border-top-style: solid; border-right-style: solid; border-left-style: solid; "
+ " border-bottom-width: 1; border-top-width: 1; border-left-width: 1; border-right-width: 1; } "
      + ".invdetailtitleright { text-align:right; font-size: 0.8em; color: black; font-weight:bold; margin: 0px 0px 2px 2px "
      + " border-bottom-style: solid;  border-top-style: solid; border-right-style: solid; border-left-style: solid; "
+ " border-bottom-width: 1; border-top-width: 1; border-left-width: 1; border-right-width: 1; } "
      + ".invdetailcurrency { text-align:right; font-family:Courier; font-size: 0.7em; color: black; font-weight:normal; margin: 0px 0px 2px 2px "
      + " border-bottom-style: none;  border-top-style: none; border-right-style: solid; border-left-style: solid; border-color:black "
+ " border-bottom-width: 0; border-top-width: 0; border-left-width: 1; border-right-width: 1; } "
      + ".invdetailcurrencybold { text-align:right; font-family:Courier; font-size: 0.7em; color: black; font-weight:bold; margin: 0px 0px 2px 2px }"
      + ".invdetailbottom { border-bottom-style: solid;  border-top-style: none; border-right-style: solid; border-left-style: solid; "
+ " border-bottom-width: 1; border-top-width: 0; border-left-width: 1; border-right-width: 1; } ";
      // Leaves the body open; end must be called to close it.
      sHtml +=
         " </style>\n</head><body>\n";

    }

    public void br()
    {
      sHtml += "<br>";
    }
    /// <summary>
    /// Must be the last append; anything added afterwards falls outside the closing tags.
    /// </summary>
    public void end()
    {
      sHtml += "</body></html>";
    }
    /// <summary>
    /// The width is a fixed pixel value, for example widthpx 600 gives width='600px'.
    /// </summary>
    public void beginTable(int border, int cellSpacing, int cellPadding, int widthpx)
    {
      sHtml += "<table border='" + border + "' cellspacing='" + cellSpacing + "' cellpadding='" + cellPadding + "' width='" + widthpx + "px'>";
    }
    /// <summary>
    /// Adds a centred, non-repeating background image only when the file exists; otherwise the
    /// table is emitted without a style attribute.
    /// </summary>
    public void beginTable(int border, int cellSpacing, int cellPadding, int widthpx, string backimage)
    {
      sHtml += "<table border='" + border + "' cellspacing='" + cellSpacing + "' cellpadding='" + cellPadding + "' width='" + widthpx + "px'";
      if (backimage != "")
      {
        // File.Exists resolves a relative path against the current directory and returns false for
        // null, so a null backimage adds no style either.
        if (System.IO.File.Exists(backimage))
        {
          // Builds a forward-slash path from the application folder, for example C:\App with
          // logo.jpg becomes C:/App/logo.jpg.
          backimage = Application.StartupPath.Replace('\\', '/') + "/" + backimage;
          sHtml += " style='background-image: url(\"" + backimage + "\"); background-position: center;  background-repeat:no-repeat;' ";
        }
      }
      sHtml += ">";
    }

    public void beginTableMaxHeight(int border, int cellSpacing, int cellPadding, int widthpx)
    {
      sHtml += "<table border='" + border + "' cellspacing='" + cellSpacing + "' cellpadding='" + cellPadding + "' width='" + widthpx + "px' height='100%'>";
    }

    /// <summary>
    /// Without a width argument the table fills the whole page in both directions.
    /// </summary>
    public void beginTable(int border, int cellSpacing, int cellPadding)
    {
      sHtml += "<table border='" + border + "' cellspacing='" + cellSpacing + "' cellpadding='" + cellPadding + "' width='100%' height='100%'>";
    }
    public void endTable()
    {
      sHtml += "</table>";
    }
    public void beginRow()
    {
      sHtml += "<tr>";
    }
    public void beginRow(String classname)
    {
      sHtml += "<tr class='" + classname + "'>";
    }
    public void beginRow(int rowspan)
    {
      sHtml += "<tr rowspan='" + rowspan + "'>";
    }

    public void beginTableHead()
    {
      sHtml += "<thead>";
    }

    public void endTableHead()
    {
      sHtml += "</thead>";
    }

    public void beginTableBody()
    {
      sHtml += "<tbody>";
    }

    public void endTableBody()
    {
      sHtml += "</tbody>";
    }

    /// <summary>
    /// A colspan of 0 or less omits the attribute, and an empty classname omits the class
    /// attribute.
    /// </summary>
    public void cellHead(int colspan, String value, String classname)
    {
      String returnString = "<th";
      if (colspan > 0)
      {
        returnString += (" colspan='" + colspan + "'");
      }
      if (classname != "")
      {
        returnString += (" class='" + classname + "'");
      }
      returnString += ">" + value + "</th>";
      sHtml += returnString;
    }

    public void endRow()
    {
      sHtml += "</tr>";
    }
    public void beginCol()
    {
      sHtml += "<td>";
    }
    public void beginCol(int colspan)
    {
      sHtml += "<td colspan='" + colspan.ToString() + "'>";
    }
    public void beginCol(int colspan, string valign)
    {
      sHtml += "<td colspan='" + colspan.ToString() + "' valign='" + valign + "'>";
    }
    public void beginCol(int rowspan, int colspan, string valign)
    {
      sHtml += "<td colspan='" + colspan.ToString() + "' rowspan='" + rowspan.ToString() + "' valign='" + valign + "'>";
    }
    public void beginCol(string align)
    {
      sHtml += "<td align='" + align + "'>";
    }
    public void endCol()
    {
      sHtml += "</td>";
    }
    /// <summary>
    /// The colspan is written only when span is positive, but the valign, align, width and class
    /// attributes are always written, even when empty.
    /// </summary>
    public void cellData(string vAlign, string hAlign, int span, int width, string data, string classname)
    {
      sHtml += "<td valign='" + vAlign + "' align='" + hAlign + "' width='" + width + "px'";
      if (span > 0)
      {
        sHtml += " colspan='" + span.ToString() + "'";
      }
      // The data is inserted exactly as given, so callers can pass markup such as nested tags.
      sHtml += " class='" + classname + "'>" + data + "</td>";
    }
    public void cellRuler(int span)
    {
      sHtml += "<td valign='center' ";
      if (span > 0)
      {
        sHtml += " colspan='" + span.ToString() + "'";
      }
      sHtml += "><hr height='1px'></td>";
    }
    public void cellRuler(int span, string classname)
    {
      sHtml += "<td valign='center' class='" + classname + "'";
      if (span > 0)
      {
        sHtml += " colspan='" + span.ToString() + "'";
      }
      sHtml += "><hr height='1px'></td>";
    }

    /// <summary>
    /// Instead of a style class, this overload wraps the data in b and/or i tags according to the
    /// two flags.
    /// </summary>
    public void cellData(string vAlign, string hAlign, int span, int width, string data, bool bold, bool italics)
    {
      sHtml += "<td valign='" + vAlign + "' align='" + hAlign + "' width='" + width.ToString() + "px'";
      if (span > 0)
      {
        sHtml += " colspan='" + span.ToString() + "'";
      }
      sHtml += ">";
      if (bold == true)
        sHtml += "<b>";
      if (italics == true)
        sHtml += "<i>";
      sHtml += data;
      if (bold == true)
        sHtml += "</b>";
      if (italics == true)
        sHtml += "</i>";
      sHtml += "</td>";
    }
    /// <summary>
    /// The class attribute is always emitted, so an empty classname gives class=''.
    /// </summary>
    public void cellData(int span, string data, string classname)
    {
      sHtml += "<td ";
      if (span > 0)
      {
        sHtml += " colspan='" + span.ToString() + "'";
      }
      sHtml += " class='" + classname + "'>" + data + "</td>";
    }
    public void cellData(int rowspan, int colspan, string data, string classname)
    {
      sHtml += "<td ";
      if (colspan > 0)
      {
        sHtml += " colspan='" + colspan.ToString() + "'";
      }
      if (rowspan > 0)
      {
        sHtml += " rowspan='" + rowspan.ToString() + "'";
      }
      sHtml += " class='" + classname + "'>" + data + "</td>";
    }
    /// <summary>
    /// Each of colspan, rowspan and width is written only when it is above zero. Unlike the other
    /// cellData overloads, width carries no px suffix here.
    /// </summary>
    public void cellData(int rowspan, int colspan, int width, string data, string classname)
    {
      sHtml += "<td ";
      if (colspan > 0)
      {
        sHtml += " colspan='" + colspan.ToString() + "'";
      }
      if (rowspan > 0)
      {
        sHtml += " rowspan='" + rowspan.ToString() + "'";
      }
      if (width > 0)
      {
        sHtml += " width='" + width.ToString() + "'";
      }
      sHtml += " class='" + classname + "'>" + data + "</td>";
    }
    /// <summary>
    /// NOWRAP keeps the cell text on one line, which can widen the column beyond the table width.
    /// </summary>
    public void cellDataNoWrap(int span, string data, string classname)
    {
      sHtml += "<td NOWRAP ";
      if (span > 0)
      {
        sHtml += " colspan='" + span.ToString() + "'";
      }
      sHtml += " class='" + classname + "'>" + data + "</td>";
    }


    /// <summary>
    /// Inserts a rule styled with page-break-after so that the content which follows starts on a
    /// new printed page.
    /// </summary>
    public void PageBreak()
    {
      sHtml += "<hr style='page-break-after: always;visibity: hidden;'>";
    }
  }
}
