/*
 * Builds a landscape PDF proposal for one customer and saves it as Proposal.pdf on the desktop.
 * GenerateProposal runs three sections in a fixed order: weekly feed requirements and deliveries,
 * numbered delivery boxes, then per-batch costs. It then writes page numbers. PageCollection opens
 * each page, draws the shared border and the section's column header, keeps the page's graphics
 * object, and returns the y where rows may start. Row drawers take that y and return the next one,
 * or return -1 when the block would cross the section's bottom reserve, so the caller opens a new
 * page and redraws. Column positions come from two static dictionaries that are filled once.
 */
using Jaltazo.DataLayer;
using PdfSharpCore.Drawing;
using PdfSharpCore.Drawing.Layout;
using PdfSharpCore.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Jaltazo.UI.Documents
{
    /// <summary>
    /// All measurements are PDF points. Both tables share a left edge 55 mm in from the margin,
    /// which leaves a left strip for the logo and the customer blocks.
    /// </summary>
    public static class DocCreator
    {
        /// <summary>
        /// Points per millimetre at 72 points per inch: 72 / 25.4 ≈ 2.835, so MM * 15 ≈ 42.5 pt.
        /// The numbered constants are multiples of it, and MMH and MMQ are half and quarter
        /// millimetres.
        /// </summary>
        private const double MM = 72 / 25.4;
        private const double MM2 = MM * 2;
        private const double MM3 = MM * 3;
        private const double MM4 = MM * 4;
        private const double MM5 = MM * 5;
        private const double MM6 = MM * 6;
        private const double MM7 = MM * 7;
        private const double MM8 = MM * 8;
        private const double MM9 = MM * 9;
        private const double MMH = MM / 2;
        private const double MMQ = MM / 4;
        /// <summary>
        /// Points per centimetre, 72 / 2.54 ≈ 28.35.
        /// </summary>
        private const double CM = 72 / 2.54;
        private const double CM2 = CM * 2;
        private const double CM3 = CM * 3;
        private const double CM4 = CM * 4;
        private const double CM5 = CM * 5;
        private const double CM6 = CM * 6;
        private const double CM10 = CM * 10;
        private const double MARGINX = 15;
        private const double MARGINY = 10;
        /// <summary>
        /// RIGHT = 812 + 15 = 827 and BOTTOM = 575 + 10 = 585 are the rightmost x and lowest y that
        /// content uses.
        /// </summary>
        private const double PAGEX = 812;
        private const double PAGEY = 575;
        private const double RIGHT = PAGEX + MARGINX;
        private const double BOTTOM = PAGEY + MARGINY;
        /// <summary>
        /// The feed reserve of 6 mm equals the 1 mm gap plus the 5 mm subtotal box drawn at a page
        /// break, so that box always ends at or above BOTTOM.
        /// </summary>
        private const double FEEDFOOTER = MM6;
        /// <summary>
        /// Cost rows stop 14 mm (≈ 39.7 pt) above BOTTOM.
        /// </summary>
        private const double COSTFOOTER = CM + MM4;

        /// <summary>
        /// Column layouts keyed by name: fixed columns, Prod0 to Prod8, and spanning groups. The
        /// static constructor fills them and nothing writes to them afterwards.
        /// </summary>
        private static readonly Dictionary<string, ColSize> _feedCols = new Dictionary<string, ColSize>();
        private static readonly Dictionary<string, ColSize> _costCols = new Dictionary<string, ColSize>();
        /// <summary>
        /// Loaded on first use from relative paths, which resolve against the process's current
        /// directory, so a missing file fails when the first page is drawn rather than at startup.
        /// </summary>
        private static readonly Lazy<XImage> _logo = new Lazy<XImage>(() => XImage.FromFile("Images/TORLETIA_Logo.png"));

        /// <summary>
        /// One banner per section; a SurroundType with no entry here throws when DrawSurround looks
        /// it up.
        /// </summary>
        private static readonly Dictionary<SurroundType, Lazy<XImage>> _bars = new Dictionary<SurroundType, Lazy<XImage>>()
        {
            { SurroundType.Feed, new Lazy<XImage>(() => XImage.FromFile("Images/BarFeed.png")) },
            { SurroundType.Delivery, new Lazy<XImage>(() => XImage.FromFile("Images/BarDel.png")) },
            { SurroundType.Costs, new Lazy<XImage>(() => XImage.FromFile("Images/BarCost.png")) }
        };

        /// <summary>
        /// Runs before any member is used, so both column dictionaries are complete before the
        /// first header or row is drawn.
        /// </summary>
        static DocCreator()
        {
            CalculateFeedColSizeValues();
            CalculateCostColSizeValues();
        }

        /// <summary>
        /// Pages are appended as each section runs, and page numbers come last because the total
        /// count is known only once every section has added its pages. The saved file replaces any
        /// earlier Proposal.pdf on the desktop.
        /// </summary>
        public static void GenerateProposal(Proposal proposal)
        {
            PdfDocument document = new PdfDocument()
            {
                Info =
                {
                    Title = "Feed Proposal",
                    Author = "VALDEZO",
                    Subject = proposal.Customer.Name
                }
            };

            // One collection is shared by all three sections, so its Count spans the whole
            // document.
            PageCollection pages = new PageCollection(document, proposal);
            CreateFeedRequirementSheets(pages, proposal);
            CreateDeliverySummary(pages, proposal);
            CreateCostingSheets(pages, proposal);
            DrawPageNumbers(pages);

            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Proposal.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            document.Save(path);
        }

        /// <summary>
        /// Keeps every page's graphics object in creation order, so later passes such as page
        /// numbering can draw onto pages that were finished earlier.
        /// </summary>
        private class PageCollection : List<XGraphics>
        {
            private readonly PdfDocument _document;
            private readonly Proposal _proposal;

            public PageCollection(PdfDocument document, Proposal proposal)
            {
                _document = document;
                _proposal = proposal;
            }

            /// <summary>
            /// Appends a landscape page and returns its graphics plus the y where rows start. The
            /// header top is 10 + 15 mm ≈ 52.5 pt. Feed and cost pages add their 1 cm header band,
            /// giving ≈ 80.9 pt, while delivery pages add only 2 mm, giving ≈ 58.2 pt.
            /// </summary>
            public (XGraphics gfx, double top) Create(SurroundType surround)
            {
                PdfPage page = _document.AddPage();
                page.Orientation = PdfSharpCore.PageOrientation.Landscape;

                XGraphics gfx = XGraphics.FromPdfPage(page);
                // DrawPageNumbers and the feed section's page-count check rely on each page being
                // registered here.
                Add(gfx);

                DrawSurround(gfx, _proposal, surround);
                double top = MARGINY + MM * 15;
                if (surround == SurroundType.Feed)
                {
                    DrawFeedHeader(gfx, _proposal.ProductIDs);
                    top += CM;
                }
                else if (surround == SurroundType.Delivery)
                {
                    top += MM2;
                }
                else if (surround == SurroundType.Costs)
                {
                    DrawCostHeader(gfx, _proposal.ProductIDs);
                    top += CM;
                }

                return (gfx, top);
            }

            /// <summary>
            /// Draws the left strip and banner shared by every page: the logo, the section banner
            /// flush with RIGHT, and two labelled blocks. The block 6 cm down holds the customer's
            /// name and address, and the one 10 cm down holds the contact details.
            /// </summary>
            private static void DrawSurround(XGraphics gfx, Proposal proposal, SurroundType surround)
            {
                XFont headingFont = new XFont("Segoe UI", 9, XFontStyle.Bold);
                XFont bodyFont = new XFont("Segoe UI", 9, XFontStyle.Regular);
                // Alpha 0x40 makes the heading bands about a quarter opaque.
                XSolidBrush headingBrush = new XSolidBrush(XColor.FromArgb(0x40, 0x64, 0x19, 0x25));
                XTextFormatter formatter = new XTextFormatter(gfx);
                // PdfSharpCore's formatter takes its alignment this way; its default, justified, fails on line breaks.
                TextFormatAlignment topLeft = new TextFormatAlignment() { Horizontal = XParagraphAlignment.Left, Vertical = PdfSharpCore.Drawing.Layout.enums.XVerticalAlignment.Top };
                XStringFormat centreLeft = new XStringFormat() { Alignment = XStringAlignment.Near, LineAlignment = XLineAlignment.Center };

                // Dividing both dimensions by the same factor keeps the aspect ratio. A 400 pt
                // wide image gives a factor of about 2.82 and is drawn 141.7 pt (5 cm) wide.
                double imageScale = _logo.Value.PointWidth / CM5;
                gfx.DrawImage(_logo.Value, MARGINX, MARGINY, _logo.Value.PointWidth / imageScale, _logo.Value.PointHeight / imageScale);
                gfx.DrawImage(_bars[surround].Value, RIGHT - _bars[surround].Value.PointWidth, MARGINY);

                gfx.DrawRectangle(headingBrush, MARGINX + MM4, CM6, CM5 - MM8, MM4);
                // The label sits at the band's vertical middle, 2 mm down, raised 1.2 pt.
                gfx.DrawString("Proposal for", headingFont, XBrushes.Black, MARGINX + MM5, CM6 + MM2 - 1.2, centreLeft);
                formatter.DrawString($"{proposal.Customer.Name}\r\n{proposal.Customer.Address}", bodyFont, XBrushes.Black, new XRect(MARGINX + MM5, CM6 + MM4, CM4, CM3), topLeft);

                gfx.DrawRectangle(headingBrush, MARGINX + MM4, CM10, CM5 - MM8, MM4);
                gfx.DrawString($"Contact", headingFont, XBrushes.Black, MARGINX + MM5, CM10 + MM2 - 1.2, centreLeft);
                formatter.DrawString($"{proposal.Customer.Contact}\r\n{proposal.Customer.ContactNumber}", bodyFont, XBrushes.Black, new XRect(MARGINX + MM5, CM10 + MM4, CM4, CM3), topLeft);
            }

            /// <summary>
            /// Draws the feed table's 1 cm gray band from the table's left edge to RIGHT. It adds a
            /// caption per column from _feedCols, a divider after each column but Totals, and two
            /// group captions over the arrival and product columns.
            /// </summary>
            private static void DrawFeedHeader(XGraphics gfx, List<int> productIDs)
            {
                XFont font = new XFont("Segoe UI", 7);
                XPen pen = new XPen(XColors.Gray, 0.5);
                // The format centres horizontally and uses Near line alignment, which places each
                // string at the top of its rectangle, so the y values below act as text tops.
                XStringFormat centreBottom = new XStringFormat() { Alignment = XStringAlignment.Center, LineAlignment = XLineAlignment.Near };

                gfx.DrawRectangle(XBrushes.Gray, MARGINX + MM * 55, MARGINY + MM * 15, RIGHT - (MARGINX + MM * 55), CM);

                double x = MARGINX + MM * 55;
                double xDivider = x;
                double headerTop = MARGINY + MM * 15;
                // Text heights inside the band: group captions at 0.25 mm, the first of two lines
                // at 3.5 mm, a single line at 4.75 mm and the second line at 6 mm.
                double label = headerTop + MMQ;
                double yFirstLine = headerTop + MM3 + MMH;
                double ySingleLine = headerTop + MM4 + MMH + MMQ;
                double ySecondLine = headerTop + MM5 + MM;

                gfx.DrawString("Week", font, XBrushes.White, new XRect(x + _feedCols["W/C"].X, yFirstLine, _feedCols["W/C"].W, CM), centreBottom);
                gfx.DrawString("Commencing", font, XBrushes.White, new XRect(x + _feedCols["W/C"].X, ySecondLine, _feedCols["W/C"].W, CM), centreBottom);
                // xDivider accumulates column widths from the table's left edge, so each divider
                // lands at the end of the column just captioned.
                xDivider += _feedCols["W/C"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                gfx.DrawString("Birds", font, XBrushes.White, new XRect(x + _feedCols["Birds"].X, ySingleLine, _feedCols["Birds"].W, CM), centreBottom);
                xDivider += _feedCols["Birds"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                gfx.DrawString($"Age", font, XBrushes.White, new XRect(x + _feedCols["Age"].X, ySingleLine, _feedCols["Age"].W, CM), centreBottom);
                xDivider += _feedCols["Age"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                gfx.DrawString("Weeks", font, XBrushes.White, new XRect(x + _feedCols["Weeks"].X, ySingleLine, _feedCols["Weeks"].W, CM), centreBottom);
                xDivider += _feedCols["Weeks"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                // Product columns follow the order of productIDs. Only Prod0 to Prod8 exist, so at
                // most nine products can be laid out.
                for (int i = 0; i < productIDs.Count; i++)
                {
                    Product product = DB.Products.Get(productIDs[i]);
                    if (gfx.MeasureString(product.ShortName, font, centreBottom).Width <= _feedCols[$"Prod{i}"].W)
                    {
                        gfx.DrawString(product.ShortName, font, XBrushes.White, new XRect(x + _feedCols[$"Prod{i}"].X + MMH, ySingleLine, _feedCols[$"Prod{i}"].W - MM, CM), centreBottom);
                    }
                    else
                    {
                        // Walks spaces from the end backwards and uses the first split whose left
                        // part fits in the column less 1 mm. For "Layer Mash Extra" it tries
                        // "Layer Mash" / "Extra" first, then "Layer" / "Mash Extra". If no split
                        // fits, the column gets no caption.
                        int spaceIdx = product.ShortName.Length - 1;
                        while (spaceIdx >= 0)
                        {
                            // Starting one before the previous index moves past the space just
                            // tried. The first pass starts at the second-to-last character.
                            spaceIdx = product.ShortName.LastIndexOf(' ', spaceIdx - 1);
                            if (spaceIdx < 0)
                            {
                                break;
                            }
                            string line1 = product.ShortName[0..spaceIdx].Trim();
                            string line2 = product.ShortName[spaceIdx..].Trim();
                            if (gfx.MeasureString(line1, font, centreBottom).Width <= _feedCols[$"Prod{i}"].W - MM)
                            {
                                gfx.DrawString(line1, font, XBrushes.White, new XRect(x + _feedCols[$"Prod{i}"].X + MMH, yFirstLine, _feedCols[$"Prod{i}"].W, CM), centreBottom);
                                gfx.DrawString(line2, font, XBrushes.White, new XRect(x + _feedCols[$"Prod{i}"].X + MMH, ySecondLine, _feedCols[$"Prod{i}"].W, CM), centreBottom);
                                // Ends the search once a split has been drawn.
                                spaceIdx = -1;
                            }
                        }
                    }
                    xDivider += _feedCols[$"Prod{i}"].W;
                    gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);
                }
                gfx.DrawString("Totals", font, XBrushes.White, new XRect(x + _feedCols["Totals"].X, ySingleLine, _feedCols["Totals"].W, CM), centreBottom);

                // Group captions sit on the top line and span several columns: Arrivals covers
                // Birds, Age and Weeks, and Products covers every product column.
                gfx.DrawString($"Arrivals", font, XBrushes.White, new XRect(x + _feedCols["Arrivals"].X, label, _feedCols["Arrivals"].W, CM), centreBottom);
                gfx.DrawString($"Feed Requirements / Deliveries", font, XBrushes.White, new XRect(x + _feedCols["Products"].X, label, _feedCols["Products"].W, CM), centreBottom);
            }

            /// <summary>
            /// Uses the same band, captions and backward space search as the feed header, but for
            /// the cost table. Its columns are batch, week commencing, birds, the products, a
            /// two-line total and cost per bird, with one group caption over the products.
            /// </summary>
            private static void DrawCostHeader(XGraphics gfx, List<int> productIDs)
            {
                XFont font = new XFont("Segoe UI", 7);
                XPen pen = new XPen(XColors.Gray, 0.5);
                XStringFormat centreBottom = new XStringFormat() { Alignment = XStringAlignment.Center, LineAlignment = XLineAlignment.Near };

                gfx.DrawRectangle(XBrushes.Gray, MARGINX + MM * 55, MARGINY + MM * 15, RIGHT - (MARGINX + MM * 55), CM);

                double x = MARGINX + MM * 55;
                double xDivider = x;
                double headerTop = MARGINY + MM * 15;
                double label = headerTop + MMQ;
                double yFirstLine = headerTop + MM3 + MMH;
                double ySingleLine = headerTop + MM4 + MMH + MMQ;
                double ySecondLine = headerTop + MM5 + MM;

                gfx.DrawString("Batch", font, XBrushes.White, new XRect(x + _costCols["Batch"].X, ySingleLine, _costCols["Batch"].W, CM), centreBottom);
                xDivider += _costCols["Batch"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                gfx.DrawString("Week", font, XBrushes.White, new XRect(x + _costCols["W/C"].X, yFirstLine, _costCols["W/C"].W, CM), centreBottom);
                gfx.DrawString("Commencing", font, XBrushes.White, new XRect(x + _costCols["W/C"].X, ySecondLine, _costCols["W/C"].W, CM), centreBottom);
                xDivider += _costCols["W/C"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                gfx.DrawString("Birds", font, XBrushes.White, new XRect(x + _costCols["Birds"].X, ySingleLine, _costCols["Birds"].W, CM), centreBottom);
                xDivider += _costCols["Birds"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                for (int i = 0; i < productIDs.Count; i++)
                {
                    Product product = DB.Products.Get(productIDs[i]);
                    if (gfx.MeasureString(product.ShortName, font, centreBottom).Width <= _costCols[$"Prod{i}"].W)
                    {
                        gfx.DrawString(product.ShortName, font, XBrushes.White, new XRect(x + _costCols[$"Prod{i}"].X + MMH, ySingleLine, _costCols[$"Prod{i}"].W - MM, CM), centreBottom);
                    }
                    else
                    {
                        int spaceIdx = product.ShortName.Length - 1;
                        while (spaceIdx >= 0)
                        {
                            spaceIdx = product.ShortName.LastIndexOf(' ', spaceIdx - 1);
                            if (spaceIdx < 0)
                            {
                                break;
                            }
                            string line1 = product.ShortName[0..spaceIdx].Trim();
                            string line2 = product.ShortName[spaceIdx..].Trim();
                            if (gfx.MeasureString(line1, font, centreBottom).Width <= _costCols[$"Prod{i}"].W - MM)
                            {
                                gfx.DrawString(line1, font, XBrushes.White, new XRect(x + _costCols[$"Prod{i}"].X + MMH, yFirstLine, _costCols[$"Prod{i}"].W, CM), centreBottom);
                                gfx.DrawString(line2, font, XBrushes.White, new XRect(x + _costCols[$"Prod{i}"].X + MMH, ySecondLine, _costCols[$"Prod{i}"].W, CM), centreBottom);
                                spaceIdx = -1;
                            }
                        }
                    }
                    xDivider += _costCols[$"Prod{i}"].W;
                    gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);
                }

                // No divider follows CostPerBird, since it ends at RIGHT.
                gfx.DrawString($"Total Weight", font, XBrushes.White, new XRect(x + _costCols["Total"].X, yFirstLine, _costCols["Total"].W, CM), centreBottom);
                gfx.DrawString($"/ Cost", font, XBrushes.White, new XRect(x + _costCols["Total"].X, ySecondLine, _costCols["Total"].W, CM), centreBottom);
                xDivider += _costCols["Total"].W;
                gfx.DrawLine(pen, xDivider, headerTop, xDivider, headerTop + CM);

                gfx.DrawString($"Cost", font, XBrushes.White, new XRect(x + _costCols["CostPerBird"].X, yFirstLine, _costCols["CostPerBird"].W, CM), centreBottom);
                gfx.DrawString($"per Bird", font, XBrushes.White, new XRect(x + _costCols["CostPerBird"].X, ySecondLine, _costCols["CostPerBird"].W, CM), centreBottom);

                gfx.DrawString($"Total Weight / Cost per Product", font, XBrushes.White, new XRect(x + _costCols["Products"].X, label, _costCols["Products"].W, CM), centreBottom);
            }
        }

        /// <summary>
        /// Lays the feed columns left to right; each entry gets the sum of the widths before it and
        /// its own width. Fixed widths total 217 mm (≈ 615.1 pt) from the table edge at ≈ 170.9 pt,
        /// so Totals takes the rest up to RIGHT: 827 − 786.0 ≈ 41.0 pt.
        /// </summary>
        private static void CalculateFeedColSizeValues()
        {
            List<(string, double)> cols = new List<(string, double)>() {
                ("W/C", MM * 18), ("Birds", MM * 25), ("Age", MM * 17), ("Weeks", MM * 13), ("Prod0", MM * 16), ("Prod1", MM * 16), ("Prod2", MM * 16), ("Prod3", MM * 16), ("Prod4", MM * 16), ("Prod5", MM * 16), ("Prod6", MM * 16), ("Prod7", MM * 16), ("Prod8", MM * 16)
            };

            double totalWidth = 0;
            foreach ((string, double) col in cols)
            {
                _feedCols.Add(col.Item1, new ColSize(totalWidth, col.Item2));
                totalWidth += col.Item2;
            }
            _feedCols.Add("Totals", new ColSize(totalWidth, RIGHT - (MARGINX + 55 * MM + totalWidth)));

            // Spanning entries for group captions and row dividers. Arrivals runs from Birds to
            // Prod0, covering 25 + 17 + 13 = 55 mm. Products runs from Prod0 to Totals, covering
            // 144 mm, so it has to be added after Totals.
            _feedCols.Add("Arrivals", new ColSize(_feedCols["Birds"].X, _feedCols["Prod0"].X - _feedCols["Birds"].X));
            _feedCols.Add("Products", new ColSize(_feedCols["Prod0"].X, _feedCols["Totals"].X - _feedCols["Prod0"].X));
        }

        /// <summary>
        /// Uses the same running layout as the feed columns. Fixed columns total 215 mm (≈ 609.4
        /// pt), which leaves CostPerBird 827 − (170.9 + 609.4) ≈ 46.6 pt up to RIGHT.
        /// </summary>
        private static void CalculateCostColSizeValues()
        {
            List<(string, double)> cols = new List<(string, double)>() {
                ("Batch", MM * 11), ("W/C", MM * 18), ("Birds", MM * 25), ("Prod0", MM * 16), ("Prod1", MM * 16), ("Prod2", MM * 16), ("Prod3", MM * 16), ("Prod4", MM * 16), ("Prod5", MM * 16), ("Prod6", MM * 16), ("Prod7", MM * 16), ("Prod8", MM * 16), ("Total", MM * 17)
            };

            double totalWidth = 0;
            foreach ((string, double) col in cols)
            {
                _costCols.Add(col.Item1, new ColSize(totalWidth, col.Item2));
                totalWidth += col.Item2;
            }

            _costCols.Add("Products", new ColSize(_costCols["Prod0"].X, _costCols["Total"].X - _costCols["Prod0"].X));
            _costCols.Add("CostPerBird", new ColSize(totalWidth, RIGHT - (MARGINX + 55 * MM + totalWidth)));
        }

        /// <summary>
        /// Draws one block per proposal week and keeps running delivery and requirement sums. When
        /// a week does not fit, the page gets a subtotal box, the sums are cleared and the week is
        /// redrawn on a new page. Once the weeks are done, a final subtotal box appears only if the
        /// section used more than one page, and the grand totals follow.
        /// </summary>
        private static void CreateFeedRequirementSheets(PageCollection pages, Proposal proposal)
        {
            var (gfx, top) = pages.Create(SurroundType.Feed);

            Totals deliveries = new Totals();
            Totals feeds = new Totals();
            for (int i = 0; i < proposal.Weeks.Count; i++)
            {
                double pageBreak = DrawFeedWeek(gfx, proposal.Weeks[i], proposal.ProductIDs, top);
                // -1 means the week's rows would pass BOTTOM − 6 mm and nothing was drawn for it
                // on this page.
                if (pageBreak == -1)
                {
                    // The box goes 1 mm under the last drawn row, inside the 6 mm reserve.
                    DrawSubTotals(gfx, top + MM, deliveries, feeds);
                    deliveries.Clear();
                    feeds.Clear();
                    (gfx, top) = pages.Create(SurroundType.Feed);
                    top = DrawFeedWeek(gfx, proposal.Weeks[i], proposal.ProductIDs, top);
                }
                else
                {
                    top = pageBreak;
                }
                // Sums are added after any page break, so a week that moved is added once, and
                // after Clear.
                feeds.Add(proposal.Weeks[i].Requirements.Values.Sum());
                deliveries.Add(proposal.Weeks[i].Delivery.Values.Sum());
            }
            // Only feed pages exist yet, so this count covers this section alone.
            if (pages.Count > 1)
            {
                top = DrawSubTotals(gfx, top + MM, deliveries, feeds);
            }

            // The totals need a 1 mm gap plus a 6 mm box. If that would pass BOTTOM, they go at
            // the row top of a fresh feed page.
            if (top + MM7 > BOTTOM)
            {
                (gfx, top) = pages.Create(SurroundType.Feed);
            }
            else
            {
                top += MM;
            }

            DrawTotals(gfx, top, deliveries, feeds);
        }

        /// <summary>
        /// Draws one week as a block of 6 mm rows and returns the y under it, or -1 without drawing
        /// when the block would pass BOTTOM − 6 mm. Which of five layouts is used depends on which
        /// parts the week has, and each layout centres the week date across the whole block.
        /// </summary>
        private static double DrawFeedWeek(XGraphics gfx, ProposalWeek week, List<int> productIDs, double top)
        {
            XFont bodyFont = new XFont("Segoe UI", 7);
            XPen lightPen = new XPen(XColors.LightGray, 0.5);
            XPen normalPen = new XPen(XColors.Gray, 0.75);
            double x = MARGINX + 55 * MM;
            XStringFormat format = new XStringFormat { Alignment = XStringAlignment.Center, LineAlignment = XLineAlignment.Center };
            // One row for a delivery, plus the larger of the arrival count and one for
            // requirements. A delivery, two arrivals and requirements give 3 rows, 18 mm (≈ 51.0
            // pt); a week with none of these gets zero height.
            int rows = (week.Delivery.Count > 0 ? 1 : 0) + Math.Max(week.BirdArrivals.Count, week.Requirements.Count > 0 ? 1 : 0);
            double height = MM6 * rows;
            if (top + height > BOTTOM - FEEDFOOTER)
            {
                return -1;
            }

            // y tracks the top of the current row and yCentre the middle of the block, both raised
            // 0.7 pt.
            double y = top - 0.7;
            double yCentre = y;

            // Single-row layout: no delivery, at most one arrival, and requirements; everything
            // shares the centre line.
            if (week.Delivery.Count == 0 && week.BirdArrivals.Count <= 1 && week.Requirements.Count > 0)
            {
                yCentre += height / 2;
                //Week
                gfx.DrawString($"{week.Week:dd-MMM-yy}", bodyFont, XBrushes.Black, x + _feedCols["W/C"].C, yCentre, format);
                foreach (var requirement in week.Requirements)
                {
                    // Each requirement's product must be in productIDs, since an index of -1 has
                    // no column.
                    int idx = productIDs.IndexOf(requirement.Key);
                    gfx.DrawString($"{requirement.Value:0.000}", bodyFont, XBrushes.Black, x + _feedCols[$"Prod{idx}"].C, yCentre, format);
                }
                gfx.DrawString($"{week.Requirements.Values.Sum():0.000}", bodyFont, XBrushes.Black, x + _feedCols["Totals"].C, yCentre, format);
                //Arrival
                foreach (var arrival in week.BirdArrivals)
                {
                    gfx.DrawString($"{arrival.DisplayBirds}", bodyFont, XBrushes.Black, x + _feedCols["Birds"].C, yCentre, format);
                    gfx.DrawString($"{new AgeOnFarm(arrival.AgeOnFarm).ProposalText}", bodyFont, XBrushes.Black, x + _feedCols["Age"].C, yCentre, format);
                    gfx.DrawString($"{arrival.WeeksToFeed}", bodyFont, XBrushes.Black, x + _feedCols["Weeks"].C, yCentre, format);
                }
            }
            else if (week.Delivery.Count == 0 && week.BirdArrivals.Count >= 2)
            {
                // Several arrivals and no delivery: the week and requirements are centred on the
                // whole block, and each arrival gets its own row, centred 3 mm below the block top
                // and then every 6 mm.
                yCentre += height / 2;
                //Week
                gfx.DrawString($"{week.Week:dd-MMM-yy}", bodyFont, XBrushes.Black, x + _feedCols["W/C"].C, yCentre, format);
                foreach (var requirement in week.Requirements)
                {
                    int idx = productIDs.IndexOf(requirement.Key);
                    gfx.DrawString($"{requirement.Value:0.000}", bodyFont, XBrushes.Black, x + _feedCols[$"Prod{idx}"].C, yCentre, format);
                }
                gfx.DrawString($"{week.Requirements.Values.Sum():0.000}", bodyFont, XBrushes.Black, x + _feedCols["Totals"].C, yCentre, format);
                //Arrival
                y += MM3;
                foreach (var arrival in week.BirdArrivals)
                {
                    gfx.DrawString($"{arrival.DisplayBirds}", bodyFont, XBrushes.Black, x + _feedCols["Birds"].C, y, format);
                    gfx.DrawString($"{new AgeOnFarm(arrival.AgeOnFarm).ProposalText}", bodyFont, XBrushes.Black, x + _feedCols["Age"].C, y, format);
                    gfx.DrawString($"{arrival.WeeksToFeed}", bodyFont, XBrushes.Black, x + _feedCols["Weeks"].C, y, format);
                    y += MM6;
                }
            }
            else if (week.Delivery.Count > 0 && week.BirdArrivals.Count == 0 && week.Requirements.Count == 0)
            {
                // Delivery only: one green row labelled in the arrivals columns, with quantities
                // prefixed by +.
                yCentre += height / 2;
                //Week
                gfx.DrawString($"{week.Week:dd-MMM-yy}", bodyFont, XBrushes.Black, x + _feedCols["W/C"].C, yCentre, format);
                //Arrival
                gfx.DrawString("Feed Delivery Proposal", bodyFont, XBrushes.Green, x + _feedCols["Arrivals"].C, yCentre, format);
                foreach (var delivery in week.Delivery)
                {
                    int idx = productIDs.IndexOf(delivery.Key);
                    gfx.DrawString($"+{delivery.Value:0.000}", bodyFont, XBrushes.Green, x + _feedCols[$"Prod{idx}"].C, yCentre, format);
                }
                gfx.DrawString($"+{week.Delivery.Values.Sum():0.000}", bodyFont, XBrushes.Green, x + _feedCols["Totals"].C, yCentre, format);
            }
            else if (week.Delivery.Count > 0 && week.BirdArrivals.Count == 0 && week.Requirements.Count > 0)
            {
                // Requirements and a delivery but no arrivals: two rows, with requirements centred
                // 3 mm down and the delivery 9 mm down. A light rule at the row boundary spans
                // from Arrivals to RIGHT.
                yCentre += height / 2;
                //Week
                gfx.DrawString($"{week.Week:dd-MMM-yy}", bodyFont, XBrushes.Black, x + _feedCols["W/C"].C, yCentre, format);
                //Requirements
                y += MM3;
                foreach (var requirement in week.Requirements)
                {
                    int idx = productIDs.IndexOf(requirement.Key);
                    gfx.DrawString($"{requirement.Value:0.000}", bodyFont, XBrushes.Black, x + _feedCols[$"Prod{idx}"].C, y, format);
                }
                gfx.DrawString($"{week.Requirements.Values.Sum():0.000}", bodyFont, XBrushes.Black, x + _feedCols["Totals"].C, y, format);
                //Arrival
                y += MM6; //Push to allow 2-row height gap
                gfx.DrawLine(lightPen, x + _feedCols["Arrivals"].X, y - MM3, RIGHT, y - MM3);
                gfx.DrawString("Feed Delivery Proposal", bodyFont, XBrushes.Green, x + _feedCols["Arrivals"].C, y, format);
                foreach (var delivery in week.Delivery)
                {
                    int idx = productIDs.IndexOf(delivery.Key);
                    gfx.DrawString($"+{delivery.Value:0.000}", bodyFont, XBrushes.Green, x + _feedCols[$"Prod{idx}"].C, y, format);
                }
                gfx.DrawString($"+{week.Delivery.Values.Sum():0.000}", bodyFont, XBrushes.Green, x + _feedCols["Totals"].C, y, format);
            }
            else if (week.Delivery.Count > 0 && week.BirdArrivals.Count >= 1)
            {
                // With n arrivals the block has n + 1 rows, and raising by 3 mm moves the
                // requirements from the block's middle to the middle of the first n rows. For n =
                // 2 the block is 18 mm, so requirements sit at 6 mm, between the arrival rows at 3
                // and 9 mm. The delivery row follows last.
                yCentre += height / 2;
                //Week
                gfx.DrawString($"{week.Week:dd-MMM-yy}", bodyFont, XBrushes.Black, x + _feedCols["W/C"].C, yCentre, format);
                //Requirements
                yCentre -= MM3;
                foreach (var requirement in week.Requirements)
                {
                    int idx = productIDs.IndexOf(requirement.Key);
                    gfx.DrawString($"{requirement.Value:0.000}", bodyFont, XBrushes.Black, x + _feedCols[$"Prod{idx}"].C, yCentre, format);
                }
                gfx.DrawString($"{week.Requirements.Values.Sum():0.000}", bodyFont, XBrushes.Black, x + _feedCols["Totals"].C, yCentre, format);
                //Arrival
                y += MM3;
                foreach (var arrival in week.BirdArrivals)
                {
                    gfx.DrawString($"{arrival.DisplayBirds}", bodyFont, XBrushes.Black, x + _feedCols["Birds"].C, y, format);
                    gfx.DrawString($"{new AgeOnFarm(arrival.AgeOnFarm).ProposalText}", bodyFont, XBrushes.Black, x + _feedCols["Age"].C, y, format);
                    gfx.DrawString($"{arrival.WeeksToFeed}", bodyFont, XBrushes.Black, x + _feedCols["Weeks"].C, y, format);
                    y += MM6;
                }
                // After the loop y is the delivery row's centre, so y − 3 mm is its top edge.
                gfx.DrawLine(lightPen, x + _feedCols["Arrivals"].X, y - MM3, RIGHT, y - MM3);
                gfx.DrawString("Feed Delivery Proposal", bodyFont, XBrushes.Green, x + _feedCols["Arrivals"].C, y, format);
                foreach (var delivery in week.Delivery)
                {
                    int idx = productIDs.IndexOf(delivery.Key);
                    gfx.DrawString($"+{delivery.Value:0.000}", bodyFont, XBrushes.Green, x + _feedCols[$"Prod{idx}"].C, y, format);
                }
                gfx.DrawString($"+{week.Delivery.Values.Sum():0.000}", bodyFont, XBrushes.Green, x + _feedCols["Totals"].C, y, format);
            }

            double newTop = top + height;

            // Group dividers and the bottom rule are drawn for each drawn week; for a zero-height
            // week they collapse onto top.
            gfx.DrawLine(lightPen, x + _feedCols["Arrivals"].X, top, x + _feedCols["Arrivals"].X, newTop);
            gfx.DrawLine(lightPen, x + _feedCols["Products"].X, top, x + _feedCols["Products"].X, newTop);
            gfx.DrawLine(lightPen, x + _feedCols["Totals"].X, top, x + _feedCols["Totals"].X, newTop);
            gfx.DrawLine(normalPen, x, newTop, RIGHT, newTop);

            return top + height;
        }

        /// <summary>
        /// Draws two 4 cm × 5 mm boxes, the delivery subtotal at the table's left edge and the
        /// requirement subtotal flush with RIGHT, and returns the y under them.
        /// </summary>
        private static double DrawSubTotals(XGraphics gfx, double top, Totals delivery, Totals feed)
        {
            XFont bodyFont = new XFont("Segoe UI", 7);
            XPen lightPen = new XPen(XColors.Gray, 0.5);
            XStringFormat left = new XStringFormat { Alignment = XStringAlignment.Near, LineAlignment = XLineAlignment.Center };
            XStringFormat right = new XStringFormat { Alignment = XStringAlignment.Far, LineAlignment = XLineAlignment.Center };

            double y = top - 0.7 + MM2 + MMH;
            double x = MARGINX + 55 * MM;

            gfx.DrawRectangle(lightPen, x, top, CM4, MM5);
            gfx.DrawString($"Delivery Subtotal", bodyFont, XBrushes.Green, x + MM, y, left);
            gfx.DrawString($"+{delivery.SubTotal:0.000}", bodyFont, XBrushes.Green, x + CM4 - MM, y, right);

            x = RIGHT - CM4;
            gfx.DrawRectangle(lightPen, x, top, CM4, MM5);
            gfx.DrawString($"Requirement Subtotal", bodyFont, XBrushes.Black, x + MM, y, left);
            gfx.DrawString($"{feed.SubTotal:0.000}", bodyFont, XBrushes.Black, x + CM4 - MM, y, right);

            return top + MM5;
        }

        /// <summary>
        /// Uses the same two-box layout as DrawSubTotals, but 6 mm tall in bold 8 pt and showing
        /// Total values. Nothing follows it, so it returns no position.
        /// </summary>
        private static void DrawTotals(XGraphics gfx, double top, Totals delivery, Totals feed)
        {
            XFont bodyFont = new XFont("Segoe UI", 8, XFontStyle.Bold);
            XPen lightPen = new XPen(XColors.Gray, 0.5);
            XStringFormat left = new XStringFormat { Alignment = XStringAlignment.Near, LineAlignment = XLineAlignment.Center };
            XStringFormat right = new XStringFormat { Alignment = XStringAlignment.Far, LineAlignment = XLineAlignment.Center };

            double y = top - 0.7 + MM3;
            double x = MARGINX + 55 * MM;

            gfx.DrawRectangle(lightPen, x, top, CM4, MM6);
            gfx.DrawString($"Delivery Total", bodyFont, XBrushes.Green, x + MM, y, left);
            gfx.DrawString($"+{delivery.Total:0.000}", bodyFont, XBrushes.Green, x + CM4 - MM, y, right);

            x = RIGHT - CM4;
            gfx.DrawRectangle(lightPen, x, top, CM4, MM6);
            gfx.DrawString($"Requirement Total", bodyFont, XBrushes.Black, x + MM, y, left);
            gfx.DrawString($"{feed.Total:0.000}", bodyFont, XBrushes.Black, x + CM4 - MM, y, right);
        }

        /// <summary>
        /// Lays out the weeks that have deliveries as boxes, three to a row, numbered in week
        /// order. Each row takes its tallest box's height, and a row that would pass BOTTOM starts
        /// a new delivery page.
        /// </summary>
        private static void CreateDeliverySummary(PageCollection pages, Proposal proposal)
        {
            // Three boxes and two 2 mm gaps fill the table width: (827 − 170.9 − 11.3) / 3 ≈ 214.9
            // pt per box.
            double boxWidth = (RIGHT - (MARGINX + 55 * MM) - MM4) / 3;

            var (gfx, currentTop) = pages.Create(SurroundType.Delivery);

            var weeks = proposal.Weeks.Where(w => w.Delivery.Keys.Count > 0).ToList();
            // delivery counts rows. Row 1 holds list entries 3 to 5, numbered 4, 5 and 6.
            for (int delivery = 0; delivery * 3 < weeks.Count; delivery++)
            {
                var rowWeeks = weeks.Skip(delivery * 3).Take(3);

                double boxHeight = rowWeeks.Max(d => MeasureDelivery(d.Delivery));
                // Checks against BOTTOM itself, with no footer reserve.
                if (currentTop + boxHeight > BOTTOM)
                {
                    (gfx, currentTop) = pages.Create(SurroundType.Delivery);
                }

                int idx = 0;
                foreach (var week in rowWeeks)
                {
                    DrawDelivery(gfx, delivery * 3 + idx + 1, week.Week, MARGINX + 55 * MM + idx * (boxWidth + MM2), currentTop, boxWidth, boxHeight, week.Delivery);
                    idx++;
                }
                currentTop += boxHeight + MM2;
            }
        }

        /// <summary>
        /// Box height for n products is 9 mm + (n + 1) × 5 mm, so three products give 29 mm (≈ 82.2
        /// pt).
        /// </summary>
        private static double MeasureDelivery(FeedTally delivery)
        {
            return MM9 + (delivery.Keys.Count + 1) * MM5;
        }

        /// <summary>
        /// Draws one delivery box: a disc holding the number with the date beside it, one line per
        /// product, then a rule and the sum. With three products the lines centre at 11, 16 and 21
        /// mm down, the rule sits at 24 mm and the sum at 26 mm of a 29 mm box.
        /// </summary>
        private static void DrawDelivery(XGraphics gfx, int deliveryNo, DateTime deliveryDate, double x, double y, double w, double h, FeedTally delivery)
        {
            XFont bodyFont = new XFont("Segoe UI", 8, XFontStyle.Bold);
            XPen darkGray = new XPen(XColors.Gray, 0.5d);
            XPen normalPen = new XPen(XColors.Gray, 1d);
            XStringFormat left = new XStringFormat { Alignment = XStringAlignment.Near, LineAlignment = XLineAlignment.Center };
            XStringFormat centre = new XStringFormat { Alignment = XStringAlignment.Center, LineAlignment = XLineAlignment.Center };
            XStringFormat right = new XStringFormat { Alignment = XStringAlignment.Far, LineAlignment = XLineAlignment.Center };

            double yHeading = y - 0.7 + MM3 + MMH;
            double xLeft = x + MM2;
            double xRight = x + w - MM2;

            // The 5 mm disc starts 1 mm in, so its centre is 3.5 mm from the left and top, where
            // the number and heading are centred.
            gfx.DrawEllipse(XBrushes.Black, x + MM, y + MM, MM5, MM5);
            gfx.DrawString($"{deliveryNo}", bodyFont, XBrushes.White, x + MM3 + MMH, yHeading, centre);
            gfx.DrawString($"{deliveryDate:dd MMMM yyyy}", bodyFont, XBrushes.Black, xLeft + MM6, yHeading, left);
            yHeading += MM5 * 1.5;
            // Largest quantity first.
            foreach (var product in delivery.OrderByDescending(d => d.Value))
            {
                Product p = DB.Products.Get(product.Key);
                // A product ID with no database record gets no line and does not advance the
                // position, but its quantity still counts in the sum below.
                if (p != null)
                {
                    gfx.DrawString($"{p.Name}", bodyFont, XBrushes.Black, xLeft, yHeading, left);
                    gfx.DrawString($"{product.Value:0.000}", bodyFont, XBrushes.Black, xRight, yHeading, right);
                    yHeading += MM5;
                }
            }

            double yTotal = y + h - MM3;
            gfx.DrawLine(darkGray, xRight - CM, yTotal - MM2, xRight, yTotal - MM2);
            gfx.DrawString($"{delivery.Values.Sum():0.000}", bodyFont, XBrushes.Black, xRight, yTotal, right);
            gfx.DrawRoundedRectangle(normalPen, x, y, w, h, MM2, MM2);
        }

        /// <summary>
        /// Draws one block per feed-plan batch in arrival-date order, numbering batches from 1 in
        /// that order, and starts a new cost page when a block would cross the reserve.
        /// </summary>
        private static void CreateCostingSheets(PageCollection pages, Proposal proposal)
        {
            var (gfx, top) = pages.Create(SurroundType.Costs);

            int batchNo = 1;
            foreach (Batch batch in proposal.Feedplan.Batches.OrderBy(b => b.ArrivalDate))
            {
                double pageBreak = DrawCostWeek(gfx, batchNo, batch, proposal.ProductIDs, top);
                if (pageBreak == -1)
                {
                    (gfx, top) = pages.Create(SurroundType.Costs);
                    top = DrawCostWeek(gfx, batchNo, batch, proposal.ProductIDs, top);
                }
                else
                {
                    top = pageBreak;
                }
                // Advances whether or not a page break occurred, so numbers follow arrival order
                // across pages.
                batchNo++;
            }
        }

        /// <summary>
        /// Draws a batch as a 12 mm block: weights on the top row and costs on the bottom row.
        /// Batch number, date, birds and cost per bird are centred between the two rows. Returns
        /// the y under the block, or -1 without drawing when it would pass BOTTOM − 14 mm.
        /// </summary>
        private static double DrawCostWeek(XGraphics gfx, int batchNo, Batch batch, List<int> productIDs, double top)
        {
            XFont bodyFont = new XFont("Segoe UI", 7);
            XFont bodyBig = new XFont("Segoe UI", 12);
            XPen lightPen = new XPen(XColors.LightGray, 0.5);
            XPen normalPen = new XPen(XColors.Gray, 0.75);
            double x = MARGINX + (55 * MM);
            double height = MM6 * 2;
            XStringFormat format = new XStringFormat { Alignment = XStringAlignment.Center, LineAlignment = XLineAlignment.Center };
            if (top + height > BOTTOM - COSTFOOTER)
            {
                return -1;
            }

            // Centres of the weight row (3 mm), the middle line (6 mm) and the cost row (9 mm).
            double yBatch = top + MM3 - 0.7;
            double yWc = top + MM6 - 0.7;
            double yFed = top + MM9 - 0.7;

            gfx.DrawString($"{batchNo}", bodyBig, XBrushes.Black, x + _costCols["Batch"].C, yWc, format);
            gfx.DrawString($"{batch.ArrivalDate:dd-MMM-yy}", bodyFont, XBrushes.Black, x + _costCols["W/C"].C, yWc, format);
            gfx.DrawString(batch.DisplayBirds, bodyFont, XBrushes.Black, x + _costCols["Birds"].C, yWc, format);

            // Accumulated over every product column; a product the batch never uses sums to zero.
            decimal totalWeight = 0;
            decimal totalCost = 0;
            for (int i = 0; i < productIDs.Count; i++)
            {
                // The query is deferred and runs once for weight and once for cost.
                var requirements = batch.BatchWeeks.Where(w => w.ProductID == productIDs[i]);
                var productWeight = requirements.Sum(w => w.FeedRequirement(batch.Birds).Quantity);
                totalWeight += productWeight;
                gfx.DrawString($"{productWeight:0.000}", bodyFont, XBrushes.Black, x + _costCols[$"Prod{i}"].C, yBatch, format);

                // Per-bird amounts are summed over the weeks, multiplied by the bird count and
                // divided by 100, so 12.50 for 2,000 birds gives 250.00.
                var productCost = requirements.Sum(w => w.PerBird) * batch.Birds / 100;
                totalCost += productCost;
                gfx.DrawString($"{productCost:C}", bodyFont, XBrushes.Black, x + _costCols[$"Prod{i}"].C, yFed, format);
            }

            gfx.DrawString($"{totalWeight:0.000}", bodyFont, XBrushes.Black, x + _costCols["Total"].C, yBatch, format);
            gfx.DrawString($"{totalCost:C}", bodyFont, XBrushes.Black, x + _costCols["Total"].C, yFed, format);

            gfx.DrawString($"{batch.CostPerBird}", bodyBig, XBrushes.Black, x + _costCols["CostPerBird"].C, yWc, format);

            double newTop = top + height;

            // Verticals mark where W/C, the products, Total and CostPerBird start. The horizontal
            // split runs only from Prod0 to CostPerBird, so the batch, date, birds and
            // cost-per-bird cells span both rows.
            gfx.DrawLine(lightPen, x + _costCols["W/C"].X, top, x + _costCols["W/C"].X, newTop);
            gfx.DrawLine(lightPen, x + _costCols["Prod0"].X, top, x + _costCols["Prod0"].X, newTop);
            gfx.DrawLine(lightPen, x + _costCols["Total"].X, top, x + _costCols["Total"].X, newTop);
            gfx.DrawLine(lightPen, x + _costCols["CostPerBird"].X, top, x + _costCols["CostPerBird"].X, newTop);
            gfx.DrawLine(lightPen, x + _costCols["Prod0"].X, newTop - MM6, x + _costCols["CostPerBird"].X, newTop - MM6);
            gfx.DrawLine(normalPen, x, newTop, RIGHT, newTop);

            return top + height;
        }

        /// <summary>
        /// Writes "Page i of N" on every page once all sections are done. The label is centred
        /// under the logo column (x ≈ 85.9 pt), 3 mm above BOTTOM (y ≈ 576.5 pt), so with three
        /// pages the last reads "Page 3 of 3".
        /// </summary>
        private static void DrawPageNumbers(List<XGraphics> pages)
        {
            XFont footerFont = new XFont("Segoe UI", 8, XFontStyle.Bold);
            XStringFormat centre = new XStringFormat { Alignment = XStringAlignment.Center, LineAlignment = XLineAlignment.Center };

            double footerX = MARGINX + CM5 / 2;
            double footerY = BOTTOM - MM3;

            for (int i = 1; i <= pages.Count; i++)
            {
                pages[i - 1].DrawString($"Page {i} of {pages.Count}", footerFont, XBrushes.Black, footerX, footerY, centre);
            }
        }
    }
}
