/*
 * Prints inspection records on A4 paper in two layouts. One is a list with one record per row, 28
 * rows per page. The other is a data sheet with four record blocks per page, each holding labels,
 * values, a graph and a photo. listPrint and sheetPrint set up a PrintDocument and the caller's
 * PrintDialog, store the records in data and reset page; neither method starts printing. Each
 * PrintPage handler draws one page from the shared page counter, then advances it and sets
 * HasMorePages against the dialog's ToPage. Sheet pages place their columns through getSheetPosX,
 * which reads bounds. They render each record's graph through Graph.Prcdr and keep the bitmap in
 * the record's InternalData.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Resources;
using static PELVODEX.Hajime;
using static PELVODEX.PrintDef;

namespace PELVODEX
{
    class Print
    {
        /// <summary>
        /// When true, the page label counts from the first page of the printed range, out of the
        /// range size. When false, it shows the absolute page out of maxPage.
        /// </summary>
        public bool isMaxRelative;

        /// <summary>
        /// Heights are in the units of MarginBounds (hundredths of an inch). The list layout uses
        /// headerHeight and cellHeight, and each 34-high list row is split into two 17-high lines.
        /// The sheet layout uses sheaderHeight and scellHeight, where sheaderHeight is two
        /// scellHeight rows.
        /// </summary>
        private const int headerHeight = 34;
        private const int cellHeight = 34;
        private const int sheaderHeight = 32;
        private const int scellHeight = 16;

        /// <summary>
        /// Inset between a sheet block's grid lines and the graph or photo drawn inside them.
        /// </summary>
        private const int graphMargin = 3;

        /// <summary>
        /// Rows per list page and record blocks per sheet page. These drive maxPage, the first
        /// record index of each page, and the number of ruled list rows.
        /// </summary>
        private int listMax = 28;
        private int sheetMax = 4;

        /// <summary>
        /// Column captions drawn on both layouts. initialize fills every field; until it runs the
        /// strings are null, so both setup methods call it before the document can print.
        /// </summary>
        private struct INIDATA
        {
            public String NMLineTitleListPrint;
            public String NMLineTitleSheetPrint;

            public String NMLine;
            public String NMInspectionNumber;
            public String NMInspectionDateTime;
            public String NMInspectionMethod;
            public String NMPipeType;
            public String NMCapacity;
            public String NMPressure;
            public String NMStartPress;
            public String NMEndPress;
            public String NMDifferencePress;
            public String NMWorker;
            public String NMCorrection;
            public String NMMemo;

            public String NMConstruction;
            public String NMConstCompany;
            public String NMCibstOfficer;
            public String NMInspectCompany;
            public String NMInspectOfficer;

            public String NMStartTime;
            public String NMEndTime;
            public String NMInspectionTime;
            public String NMCriteria;
            public String NMIsFail;
            public String NMSamplingDate;

            public String NMSensor;
            public String NMSerialNumber;
            public String NMCalibrationDate;
            public String NMManufacturingDate;
            public String NMInspectionArea;
            public String NMPipeUses;
            public String NMJoinType;
            public String NMPipeMaterial;
            public String NMPressureType;

            public String NMInspectStart;
            public String NMInspectEnd;
            public String NMTime;
            public String NMTemperature;
            public String NMUnitSettingScanTime;

            public void initialize()
            {
                NMLineTitleListPrint = "漏洩試験データ一覧表";
                NMLineTitleSheetPrint = "漏洩試験データシート";

                NMLine = "系統";
                NMInspectionNumber = "検査番号";
                NMInspectionDateTime = "検査日時";
                NMInspectionMethod = "検査方法";
                NMPipeType = "管材";
                NMCapacity = "容量";
                NMPressure = "圧力";
                NMStartPress = "開始圧";
                NMEndPress = "終了圧";
                NMDifferencePress = "差圧";
                NMWorker = "作業者";
                NMCorrection = "補正有無";
                NMMemo = "備考";

                NMConstruction = "工事名称";
                NMConstCompany = "工事会社";
                NMCibstOfficer = "工事会社責任者";
                NMInspectCompany = "検査会社";
                NMInspectOfficer = "検査会社責任者";

                NMStartTime = "開始";
                NMEndTime = "終了";
                NMInspectionTime = "検査時間";
                NMCriteria = "判定基準";
                NMIsFail = "結果";
                NMSamplingDate = "測定日";

                NMSensor = "センサー";
                NMSerialNumber = "製造番号";
                NMCalibrationDate = "最終校正日";
                NMManufacturingDate = "製造年月日";
                NMInspectionArea = "検査場所";
                NMPipeUses = "配管用途";
                NMJoinType = "接合種別";
                NMPipeMaterial = "配管材料";
                NMPressureType = "圧力方式";

                NMInspectStart = "検査開始";
                NMInspectEnd = "検査終了";
                NMTime = "時間";
                NMTemperature = "温度";
                NMUnitSettingScanTime = "分";
            }
        }

        /// <summary>
        /// Column widths as percentages of MarginBounds.Width. The list and sheet-header entries
        /// each total 100. The sheet-content entries total 43, which is why every sheet-content
        /// width and getSheetPosX divide by 43.
        /// </summary>
        private static readonly int[] CellWidthList = new int[10]{ 13, 13, 6, 9, 8, 9, 10, 10, 11, 11};
        private static readonly int[] CellWidthSheetHeader = new int[5]{ 26, 10, 24, 16, 24 };
        private static readonly int[] CellWidthSheetContent = new int[7]{ 5, 8, 5, 6, 5, 6, 8 };

        /// <summary>
        /// Holder for the records to print; the List property and the list field are the same
        /// reference.
        /// </summary>
        internal class Data
        {
            internal List<Hajime.Data> list;

            public Data() { list = new List<Hajime.Data>(); }

            public List<Hajime.Data> List
            {
                get { return list; }
                set { list = value; }
            }
        }

        /// <summary>
        /// page is the zero-based index of the next page to draw; each PrintPage handler increments
        /// it. maxPage is the page count computed by the last setup call.
        /// </summary>
        private Data data;
        private int page;
        private int maxPage;

        /// <summary>
        /// Copy of MarginBounds for the sheet page being drawn. getSheetPosX reads it, so
        /// SheetPrintPage assigns it before any column position is computed.
        /// </summary>
        private Rectangle bounds;
        /// <summary>
        /// Graph settings built by MakeGraphSheetPrint for the current record, then used by
        /// InspectionGetOffsetMode and the Graph.Prcdr drawing calls.
        /// </summary>
        private Graph.Property grpShtPrtPrty;

        private INIDATA iniData;

        public Print()
        {
            data = new Data();
        }

        /// <summary>
        /// Replaced by listPrint and sheetPrint with the records passed in.
        /// </summary>
        public Data Dt
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Read and written by the print handlers as the zero-based page counter; the setup methods
        /// reset it to 0.
        /// </summary>
        public int Page
        {
            get { return page; }
            set { page = value; }
        }

        /// <summary>
        /// Prepares list printing. It returns at once for an empty list. Otherwise it attaches a
        /// portrait A4 document with ListPrintPage as its page handler to the dialog, and limits
        /// the selectable pages to 1..maxPage.
        /// </summary>
        public void listPrint(ref Data listData, ref PrintDialog dialog)
        {
            // An empty list leaves the dialog without a document.
            if (listData.list.Count <= 0) return;

            iniData.initialize();
            this.data = listData;

            PrintDocument document = new PrintDocument();
            document.PrintPage += new PrintPageEventHandler(ListPrintPage);
            document.DocumentName = Program.RsMgr.GetString("ListPrint");
            document.DefaultPageSettings.Landscape = false;
            // Margins are in hundredths of an inch and define the MarginBounds every drawing step
            // is based on.
            document.DefaultPageSettings.Margins.Top = 70;
            document.DefaultPageSettings.Margins.Left = 59;
            document.DefaultPageSettings.Margins.Right = 66;
            document.DefaultPageSettings.Margins.Bottom = 70;

            // A4 is chosen before the page count is set. If the printer lists no A4 or A4Small
            // size, a message is shown and the dialog is left unconfigured.
            if (GetA4PaperSize(ref document) == false)
            {
                MainWindow.ShowMessageDialog(null, Program.RsMgr.GetString("CanNotPrintA4Size"));
                return;
            }

            // Ceiling division: 57 records give (57 + 27) / 28 = 3 pages; 28 records give exactly
            // 1.
            this.maxPage = (this.data.list.Count + this.listMax - 1) / this.listMax;

            dialog.Document = document;
            dialog.UseEXDialog = true;
            dialog.AllowSomePages = true;
            dialog.PrinterSettings.MinimumPage = 1;
            dialog.PrinterSettings.MaximumPage = this.maxPage;
            // The range defaults to every page; AllowSomePages lets the user narrow it in the
            // dialog.
            dialog.PrinterSettings.FromPage = dialog.PrinterSettings.MinimumPage;
            dialog.PrinterSettings.ToPage = dialog.PrinterSettings.MaximumPage;

            // Printing starts at the first record. ListPrintPage derives both the record slice and
            // HasMorePages from this counter.
            page = 0;
        }

        /// <summary>
        /// Draws one list page. It draws the title and page label, then a header row of ten
        /// columns, then up to listMax record rows starting at page * listMax. It then rules the
        /// frame and grid for all listMax rows, even when fewer records remain, and advances page.
        /// </summary>
        private void ListPrintPage(object sender, PrintPageEventArgs e)
        {
            StringFormat format = new StringFormat();
            Rectangle rect = new Rectangle();
            Font headerFont = new Font(PrintDef.FontFamilyMain, PrintDef.FontSizeListPrintNormal);
            Font headerFont2 = new Font(PrintDef.FontFamilyMain, 8);
            SolidBrush titleBrush = new SolidBrush(PrintDef.ColorTitle);
            SolidBrush pageBrush = new SolidBrush(PrintDef.ColorPageNumber);
            SolidBrush headerBrush = new SolidBrush(PrintDef.ColorHeader);
            SolidBrush contentBrush = new SolidBrush(PrintDef.ColorContent);
            Font titleFont = new Font(PrintDef.FontFamilyTitle, PrintDef.FontSizeTitleLarge);
            Font pageFont = new Font(PrintDef.FontFamilyTitle, PrintDef.FontSizeTitleSmall);
            Pen frameContentPen = new Pen(PrintDef.ColorFrameContent, 1);
            Pen frameContentPen2 = new Pen(PrintDef.ColorFrameContent, 2);
            // Index of the first record on this page, e.g. 28 for page 1.
            int listBegin = page * listMax;
            int x;

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Far;
            // The title and page label share a 26-high strip at the top of the margins. The table
            // starts 26 below the top margin.
            rect = e.MarginBounds;
            rect.Height = 26;
            e.Graphics.DrawString(iniData.NMLineTitleListPrint, titleFont, titleBrush, rect, format);

            format.Alignment = StringAlignment.Far;
            // With isMaxRelative the numerator is page - FromPage + 2, which is 1 when page equals
            // FromPage - 1. With FromPage 3 and ToPage 5, pages 2, 3 and 4 print as 1/3, 2/3 and
            // 3/3.
            if (isMaxRelative)
            {
                e.Graphics.DrawString((page - e.PageSettings.PrinterSettings.FromPage + 2) + "/" +
                                      (e.PageSettings.PrinterSettings.ToPage - e.PageSettings.PrinterSettings.FromPage + 1) + "ページ",
                                      pageFont, pageBrush, rect, format);
            }
            else
            {
                e.Graphics.DrawString((page + 1) + "/" + this.maxPage + "ページ",
                                      pageFont, pageBrush, rect, format);
            }

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            rect.X = e.MarginBounds.Left;
            rect.Y = e.MarginBounds.Top + 26;
            rect.Height = headerHeight;
            // Each column width is an integer percentage of the margin width, e.g. 675 * 13 / 100
            // = 87, so rounding can leave a few units before the right margin. The outer rectangle
            // supplies the right edge.
            rect.Width = e.MarginBounds.Width * CellWidthList[0] / 100;
            // Paired captions share one cell on two lines, matching the two-line content cells
            // below.
            e.Graphics.DrawString(iniData.NMLine + "\n" + iniData.NMInspectionNumber,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[1] / 100;
            e.Graphics.DrawString(iniData.NMInspectionDateTime,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[2] / 100;
            e.Graphics.DrawString(iniData.NMInspectionMethod,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[3] / 100;
            e.Graphics.DrawString(iniData.NMPipeType,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[4] / 100;
            e.Graphics.DrawString(iniData.NMCapacity,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[5] / 100;
            e.Graphics.DrawString(iniData.NMPressure,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[6] / 100;
            e.Graphics.DrawString(iniData.NMStartPress + "\n" + iniData.NMEndPress,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[7] / 100;
            e.Graphics.DrawString(iniData.NMDifferencePress + "\n" + iniData.NMIsFail,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[8] / 100;
            e.Graphics.DrawString(iniData.NMWorker,
                                                                        headerFont, headerBrush, rect, format);

            rect.X += rect.Width;
            rect.Width = e.MarginBounds.Width * CellWidthList[9] / 100;
            e.Graphics.DrawString(iniData.NMCorrection + "\n" + iniData.NMMemo,
                                                                        headerFont, headerBrush, rect, format);

            // Content rows begin directly under the 34-high header.
            rect.Y += headerHeight;

            // The loop stops at the end of the list or after listMax rows. With 30 records, page 1
            // draws only indices 28 and 29.
            for (int i = page * listMax; i < data.list.Count && i < (listBegin + listMax); i++)
            {
                HeaderContent cntnt = data.list[i].Header.Content;
                rect.X = e.MarginBounds.Left;
                rect.Width = e.MarginBounds.Width * CellWidthList[0] / 100;
                e.Graphics.DrawString(cntnt.InputData.Line + "\n" + cntnt.InspectionNumber,
                                                                      headerFont, contentBrush, rect, format);

                rect.X += rect.Width;
                rect.Width = e.MarginBounds.Width * CellWidthList[1] / 100;
                // Date and time are split across the two lines of the cell.
                e.Graphics.DrawString(cntnt.InspectionDateTime.ToString("yyyy/MM/dd") + "\n" +
                                      cntnt.InspectionDateTime.ToString("HH:mm:ss"),
                                                                      headerFont, contentBrush, rect, format);

                rect.X += rect.Width;
                rect.Width = e.MarginBounds.Width * CellWidthList[2] / 100;
                string inspectStr;
                // The inspection method is shown only for leakage and pressure inspections; other
                // operations leave the cell blank.
                if (cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                {
                    inspectStr = HajimeDef.GetDictStr(HajimeDef.DictInspectionDivision, cntnt.InspectionDivision, 1);
                }
                else
                {
                    inspectStr = "";
                }
                e.Graphics.DrawString(inspectStr, headerFont, contentBrush, rect, format);

                rect.X += rect.Width;
                rect.Width = e.MarginBounds.Width * CellWidthList[3] / 100;
                e.Graphics.DrawString(cntnt.PipeType,
                                                                      headerFont, contentBrush, rect, format);

                rect.X += rect.Width;
                rect.Width = e.MarginBounds.Width * CellWidthList[4] / 100;
                e.Graphics.DrawString(cntnt.Volume,
                                                                      headerFont, contentBrush, rect, format);

                rect.X += rect.Width;
                rect.Width = e.MarginBounds.Width * CellWidthList[5] / 100;
                e.Graphics.DrawString(cntnt.Pressure,
                                                                      headerFont, contentBrush, rect, format);

                rect.X += rect.Width;
                // Data2 entries 2 and 3 supply the start and end pressures, and their difference,
                // on every list row.
                int modeStart = 2;
                int modeEnd = 3;
                rect.Width = e.MarginBounds.Width * CellWidthList[6] / 100;
                if (cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                {
                    e.Graphics.DrawString(cntnt.Data2[modeStart].Pressure.ToString("0.00") + "\n" +
                                          cntnt.Data2[modeEnd].Pressure.ToString("0.00"),
                                                                      headerFont, contentBrush, rect, format);
                }
                else
                {
                    e.Graphics.DrawString("", headerFont, contentBrush, rect, format);
                }

                rect.X += rect.Width;
                rect.Width = e.MarginBounds.Width * CellWidthList[7] / 100;
                // This cell is split: the pressure difference goes in the upper 17-high half and
                // the judgment text in the lower half.
                rect.Height = 17;
                if (cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                {
                    // End minus start, so a drop from 1.50 to 1.48 prints as -0.02. Other
                    // operations leave the upper half blank.
                    e.Graphics.DrawString((cntnt.Data2[modeEnd].Pressure - cntnt.Data2[modeStart].Pressure).ToString("0.00"),
                                                                      headerFont, contentBrush, rect, format);
                }

                // The key resolved from Judgment, with JudgmentReportDefault passed in, selects
                // the dictionary row. JudgmentListPrint selects the list wording.
                string judmentKey = HajimeDef.IsMultiDictHasKey(HajimeDef.DictJudgment, cntnt.Judgment.ToString(), HajimeDef.JudgmentReportDefault);
                string IsFailStr = HajimeDef.DictJudgment[judmentKey][HajimeDef.JudgmentListPrint];


                rect.Y += 17;
                Font drawFont = headerFont;
                // Judgment text longer than 8 bytes in HajimeDef.EncodingType is drawn in the
                // 8-point font so it fits the narrow cell.
                if (8 < HajimeDef.EncodingType.GetByteCount(IsFailStr))
                {
                    drawFont = headerFont2;
                }
                e.Graphics.DrawString(IsFailStr,
                                      drawFont, contentBrush, rect, format);
                // Restores the row top so the next column starts at the upper line.
                rect.Y -= 17;

                // Height returns to cellHeight because the worker name is centred over the full
                // row.
                rect.Height = cellHeight;
                rect.X += rect.Width;
                rect.Width = e.MarginBounds.Width * CellWidthList[8] / 100;
                e.Graphics.DrawString(cntnt.InputData.Worker,
                                                                        headerFont, contentBrush, rect, format);

                rect.X += rect.Width;
                rect.Height = 17;
                // The correction cell follows the same split: the temperature-correction text on
                // the upper line and the memo on the lower line.
                string WaterTempKey = HajimeDef.IsMultiDictHasKey(HajimeDef.DictTempCorrection, cntnt.TempCorrection.ToString(), HajimeDef.TempCorrectionDefault);
                string waterTempStr = HajimeDef.DictTempCorrection[WaterTempKey][HajimeDef.TempCorrectionListPrint];
                string memoStr = cntnt.InputData.Memo;
                e.Graphics.DrawString(waterTempStr,
                                                                        headerFont, contentBrush, rect, format);
                rect.Y += 17;
                drawFont = headerFont;
                // The memo switches to the small font above 10 bytes, a wider limit than the
                // judgment's 8 because this column is wider.
                if (10 < HajimeDef.EncodingType.GetByteCount(memoStr))
                {
                    drawFont = headerFont2;
                }
                e.Graphics.DrawString(memoStr,
                                      drawFont, contentBrush, rect, format);
                // The two 17 steps at this column total cellHeight and move rect to the next row,
                // so they must stay in step with cellHeight.
                rect.Y += 17;
                rect.Height = cellHeight;
            }

            // Thick outer frame sized for a full page of listMax rows: 34 + 34 * 28 = 986 high.
            e.Graphics.DrawRectangle(frameContentPen2, e.MarginBounds.Left,
                                                e.MarginBounds.Top + 26, e.MarginBounds.Width, headerHeight + cellHeight * listMax);

            x = e.MarginBounds.Left;
            // Draws the left edge and the boundaries after columns 0 to 8. The right edge comes
            // from the frame, and widths accumulate exactly as the cells above did.
            for (int i = 0; i < 10; i++)
            {
                e.Graphics.DrawLine(frameContentPen, x, e.MarginBounds.Top + 26,
                                        x, e.MarginBounds.Top + headerHeight + cellHeight * listMax + 26);
                x += e.MarginBounds.Width * CellWidthList[i] / 100;
            }
            // Thick rule between the header and the first content row.
            e.Graphics.DrawLine(frameContentPen2, e.MarginBounds.Left, e.MarginBounds.Top + headerHeight + 26,
                                           e.MarginBounds.Right, e.MarginBounds.Top + headerHeight + 26);

            // Thin rules between content rows, listMax - 1 of them.
            for (int i = 1; i < listMax; i++)
            {
                int y = i * cellHeight + e.MarginBounds.Top + headerHeight + 26;
                e.Graphics.DrawLine(frameContentPen, e.MarginBounds.Left, y,
                                            e.MarginBounds.Right, y);
            }

            headerFont.Dispose();
            headerFont2.Dispose();
            titleFont.Dispose();
            pageFont.Dispose();
            titleBrush.Dispose();
            pageBrush.Dispose();
            headerBrush.Dispose();
            contentBrush.Dispose();
            frameContentPen.Dispose();
            frameContentPen2.Dispose();

            // HasMorePages compares the count of pages drawn so far with the 1-based ToPage. With
            // ToPage 3 and page starting at 0, the third call sets page to 3 and printing stops.
            page++;
            e.HasMorePages = page < e.PageSettings.PrinterSettings.ToPage;
        }

        /// <summary>
        /// Prepares sheet printing, parallel to listPrint but with SheetPrintPage as the handler
        /// and sheetMax records per page.
        /// </summary>
        public void sheetPrint(ref Data listData, ref PrintDialog dialog)
        {
            // The shared graph procedure object is created on first use, before the empty check.
            // MakeGraphSheetPrint draws through it.
            if (Graph.Prcdr == null)
            {
                Graph.Prcdr = new Graph.Procedure();
            }
            if (listData.list.Count <= 0)
            {
                return;
            }

            iniData.initialize();
            this.data = listData;

            PrintDocument document = new PrintDocument();
            document.PrintPage += new PrintPageEventHandler(SheetPrintPage);
            document.DocumentName = Program.RsMgr.GetString("SheetPrint");
            document.DefaultPageSettings.Landscape = false;
            document.DefaultPageSettings.Margins.Top = 70;
            document.DefaultPageSettings.Margins.Left = 59;
            document.DefaultPageSettings.Margins.Right = 66;
            document.DefaultPageSettings.Margins.Bottom = 70;

      	    if (GetA4PaperSize(ref document) == false)
            {
                MainWindow.ShowMessageDialog(null, Program.RsMgr.GetString("CanNotPrintA4Size"));
                return;
            }

            // Four blocks per page: 9 records give (9 + 3) / 4 = 3 pages.
            this.maxPage = (this.data.list.Count + this.sheetMax - 1) / this.sheetMax;

            dialog.Document = document;
            dialog.UseEXDialog = true;
            dialog.AllowSomePages = true;
            dialog.PrinterSettings.MinimumPage = 1;
            dialog.PrinterSettings.MaximumPage = this.maxPage;
            dialog.PrinterSettings.FromPage = dialog.PrinterSettings.MinimumPage;
            dialog.PrinterSettings.ToPage = dialog.PrinterSettings.MaximumPage;

            page = 0;
        }

        /// <summary>
        /// Draws one sheet page. A header block is drawn from the page's first record, followed by
        /// up to sheetMax record blocks, each 15 rows of scellHeight. Each block holds labels and
        /// values, a time, temperature and pressure table, a memo, a graph and a photo, and its
        /// grid is ruled after its contents.
        /// </summary>
        private void SheetPrintPage(object sender, PrintPageEventArgs e)
        {
            bounds = e.MarginBounds;

            StringFormat format = new StringFormat();
            Rectangle rect = new Rectangle();
            Pen frameHeaderPen = new Pen(PrintDef.ColorFrameHeader, 1);
            Pen frameContentPen = new Pen(PrintDef.ColorFrameContent, 1);
            Font headerFont = new Font(PrintDef.FontFamilyMain, PrintDef.FontSizeSheetPrintNormal);

            int x;
            int yPos;
            int ylen = scellHeight;

            SolidBrush titleBrush = new SolidBrush(PrintDef.ColorTitle);
            SolidBrush pageBrush = new SolidBrush(PrintDef.ColorPageNumber);
            SolidBrush headerBrush = new SolidBrush(PrintDef.ColorHeader);
            SolidBrush contentBrush = new SolidBrush(PrintDef.ColorContent);
            // The page's first record supplies the construction and company details shown once in
            // the page header.
            int sheetBegin = page * sheetMax;

            HeaderContent cntnt = data.list[sheetBegin].Header.Content;

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Far;
            rect = e.MarginBounds;
            rect.Height = 26;
            e.Graphics.DrawString(iniData.NMLineTitleSheetPrint,
                                  new Font(PrintDef.FontFamilyTitle, PrintDef.FontSizeTitleLarge), titleBrush, rect, format);

            format.Alignment = StringAlignment.Far;
            if (isMaxRelative)
            {
                e.Graphics.DrawString((page - e.PageSettings.PrinterSettings.FromPage + 2) + "/" +
                                      (e.PageSettings.PrinterSettings.ToPage - e.PageSettings.PrinterSettings.FromPage + 1) + "ページ",
                                      new Font(PrintDef.FontFamilyTitle, PrintDef.FontSizeTitleSmall), pageBrush, rect, format);
            }
            else
            {
                e.Graphics.DrawString((page + 1) + "/" + this.maxPage + "ページ",
                                      new Font(PrintDef.FontFamilyTitle, PrintDef.FontSizeTitleSmall), pageBrush, rect, format);
            }

            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            // The header is five columns by two rows. Columns 0, 2 and 4 carry captions over
            // values or value pairs; columns 1 and 3 stack two captions. Widths are percentages
            // from CellWidthSheetHeader.
            rect.X = e.MarginBounds.Left;
            rect.Y = e.MarginBounds.Top + 26;
            rect.Height = ylen;
            rect.Width = e.MarginBounds.Width * CellWidthSheetHeader[0] / 100;
            e.Graphics.DrawString(iniData.NMConstruction,
                                  headerFont, headerBrush, rect, format);
            rect.Y += ylen;
            e.Graphics.DrawString(cntnt.InputData.ConstructionName,
                                  headerFont, headerBrush, rect, format);

            // Each step right adds the previous column's width, recomputed with the same
            // expression used for rect.Width.
            rect.X = rect.X + e.MarginBounds.Width * CellWidthSheetHeader[0] / 100;
            rect.Y = e.MarginBounds.Top + 26;
            rect.Width = e.MarginBounds.Width * CellWidthSheetHeader[1] / 100;
            e.Graphics.DrawString(iniData.NMConstCompany,
                                  headerFont, headerBrush, rect, format);
            rect.Y += ylen;
            e.Graphics.DrawString(iniData.NMInspectCompany,
                                  headerFont, headerBrush, rect, format);

            rect.X = rect.X + e.MarginBounds.Width * CellWidthSheetHeader[1] / 100;
            rect.Y = e.MarginBounds.Top + 26;
            rect.Width = e.MarginBounds.Width * CellWidthSheetHeader[2] / 100;
            e.Graphics.DrawString(cntnt.InputData.ConstructionCompany,
                                  headerFont, headerBrush, rect, format);
            rect.Y += ylen;
            e.Graphics.DrawString(cntnt.InputData.InspectionCompany,
                                  headerFont, headerBrush, rect, format);

            rect.X = rect.X + e.MarginBounds.Width * CellWidthSheetHeader[2] / 100;
            rect.Y = e.MarginBounds.Top + 26;
            rect.Width = e.MarginBounds.Width * CellWidthSheetHeader[3] / 100;
            e.Graphics.DrawString(iniData.NMCibstOfficer,
                                  headerFont, headerBrush, rect, format);
            rect.Y += ylen;
            e.Graphics.DrawString(iniData.NMInspectOfficer,
                                  headerFont, headerBrush, rect, format);

            rect.X = rect.X + e.MarginBounds.Width * CellWidthSheetHeader[3] / 100;
            rect.Y = e.MarginBounds.Top + 26;
            rect.Width = e.MarginBounds.Width * CellWidthSheetHeader[4] / 100;
            e.Graphics.DrawString(cntnt.InputData.ConstructionOfficer,
                                  headerFont, headerBrush, rect, format);
            rect.Y += ylen;
            e.Graphics.DrawString(cntnt.InputData.InspectionOfficer,
                                  headerFont, headerBrush, rect, format);

            // Frames the two header rows and draws the rule between them at scellHeight.
            rect.X = e.MarginBounds.Left;
            rect.Y = e.MarginBounds.Top + 26;
            rect.Width = e.MarginBounds.Width;
            rect.Height = sheaderHeight;
            e.Graphics.DrawRectangle(frameHeaderPen, rect);
            e.Graphics.DrawLine(frameHeaderPen, rect.X, rect.Y + scellHeight, rect.Right, rect.Y + scellHeight);

            x = e.MarginBounds.Left;
            // Four dividers separate the five header columns; the frame supplies both outer edges.
            for (int i = 0; i < 4; i++)
            {
                x += e.MarginBounds.Width * CellWidthSheetHeader[i] / 100;
                e.Graphics.DrawLine(frameHeaderPen, x, e.MarginBounds.Top + 26, x, rect.Bottom);
            }

            // The first block starts 4 below the header frame.
            yPos = rect.Bottom + 4;

            // Draws at most sheetMax blocks, or fewer on the last page.
            for (int j = sheetBegin; j < data.list.Count && j < (sheetBegin + sheetMax); j++)
            {
                var data1 = data.list[j];
                cntnt = data1.Header.Content;
                // A non-null match means the date field holds eight characters matching
                // PrintDef.MfgDateReg. That choice switches both the row caption and how the value
                // is formatted.
                Match matchMfgDate = getMatchMfgDate(cntnt.CalibrationDate);

                // Column 0 carries fifteen captions, one per scellHeight row; column 1 holds the
                // matching values in the same order.
                rect.X = e.MarginBounds.Left;
                rect.Y = yPos;
                rect.Width = getSheetPosX(1) - rect.Left;
                rect.Height = scellHeight;
                e.Graphics.DrawString(iniData.NMInspectionNumber,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMSensor,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMSerialNumber,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                // The caption reads as a manufacturing date when the pattern matched, otherwise as
                // a calibration date.
                string stringOfNMCalibOrMfg = "";
                if (matchMfgDate == null)
                {
                    stringOfNMCalibOrMfg = iniData.NMCalibrationDate;
                }
                else
                {
                    stringOfNMCalibOrMfg = iniData.NMManufacturingDate;
                }
                e.Graphics.DrawString(stringOfNMCalibOrMfg,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMInspectionArea,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMLine,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMPipeUses,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMJoinType,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMPipeMaterial,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMWorker,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMSamplingDate,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMIsFail,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMPressureType,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMInspectionTime,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMCriteria,
                                                        headerFont, contentBrush, rect, format);

                // Value column width is 8/43 of the margin width, which equals the gap between
                // getSheetPosX(1) and getSheetPosX(2) up to integer rounding.
                rect.X = getSheetPosX(1);
                rect.Y = yPos;
                rect.Width = bounds.Width * CellWidthSheetContent[1] / 43;
                e.Graphics.DrawString(cntnt.InspectionNumber,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(HajimeDef.GetDictStr(HajimeDef.DictPressureSensor, cntnt.PressureSensorNumber, 1),
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.SerialNumber,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                // An 8-character value that matched prints its three regex groups joined by "/".
                // An 8-character value that did not match prints unchanged. Any other length
                // prints blank.
                string stringOfCalibOrMfgDateValue = cntnt.CalibrationDate.Trim();
                if (stringOfCalibOrMfgDateValue.Length == 8)
                {
                    if (matchMfgDate != null)
                    {
                        stringOfCalibOrMfgDateValue =
                            matchMfgDate.Groups[1].Value + "/" + matchMfgDate.Groups[2].Value + "/" + matchMfgDate.Groups[3].Value;
                    }
                }
                else
                {
                    stringOfCalibOrMfgDateValue = "";
                }
                e.Graphics.DrawString(stringOfCalibOrMfgDateValue,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.InputData.InspectionArea,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.InputData.Line,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.InputData.PipeUses,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.InputData.JoinType,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.InputData.PipeMaterial,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.InputData.Worker,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.InspectionDateTime.ToString("yyyy/MM/dd"),
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                // Same lookup as the list page, but JudgmentSheetPrint selects the sheet wording.
                string criteriaKey = HajimeDef.IsMultiDictHasKey(HajimeDef.DictJudgment, cntnt.Judgment.ToString(), HajimeDef.JudgmentReportDefault);
                string criteriaString = HajimeDef.DictJudgment[criteriaKey][HajimeDef.JudgmentSheetPrint];
                e.Graphics.DrawString(criteriaString,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                string inspectString;
                if (cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                {
                    inspectString = HajimeDef.GetDictStr(HajimeDef.DictInspectionDivision, cntnt.InspectionDivision, 1);
                }
                else
                {
                    inspectString = "";
                }
                e.Graphics.DrawString(inspectString,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                // The scan setting time is printed with the minutes unit caption appended.
                e.Graphics.DrawString(cntnt.SettingTimeScan + iniData.NMUnitSettingScanTime,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                string contentString;
                // The criterion text is shown only for leakage and pressure inspections.
                if (cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || cntnt.DeviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection)
                {
                    contentString = cntnt.Criteria1;
                }
                else
                {
                    contentString = "";
                }
                e.Graphics.DrawString(contentString,
                                                        headerFont, contentBrush, rect, format);

                // The bottom three rows (12 to 14) form a small table across columns 2 to 5: row
                // captions in column 2, and column headings in row 12 of columns 3 to 5.
                rect.X = getSheetPosX(2);
                rect.Y = yPos + (scellHeight * 13);
                rect.Width = bounds.Width * CellWidthSheetContent[2] / 43;
                e.Graphics.DrawString(iniData.NMInspectStart,
                                                        headerFont, contentBrush, rect, format);
                rect.Y += scellHeight;
                e.Graphics.DrawString(iniData.NMInspectEnd,
                                                        headerFont, contentBrush, rect, format);

                rect.X = getSheetPosX(3);
                rect.Y = yPos + (scellHeight * 12);
                rect.Width = bounds.Width * CellWidthSheetContent[3] / 43;
                e.Graphics.DrawString(iniData.NMTime,
                                                        headerFont, contentBrush, rect, format);
                rect.Y += scellHeight;

                int modeStart;
                int modeEnd;

                // Every branch gives 2 and 3, so Data2 entries 2 and 3 are the default start and
                // end points.
                switch (cntnt.DeviceOperation)
                {
                    case (int)Operation.Inspection:
                        modeStart = 2;
                        modeEnd = 3;
                        break;
                    case (int)Operation.Calib:
                        modeStart = 2;
                        modeEnd = 3;
                        break;
                    case (int)Operation.Adjustment:
                        modeStart = 2;
                        modeEnd = 3;
                        break;
                    case (int)Operation.OffsetAdjustment:
                        modeStart = 2;
                        modeEnd = 3;
                        break;
                    default:
                        modeStart = 2;
                        modeEnd = 3;
                        break;
                }
                // For operations other than leakage and pressure inspection, the start and end
                // indices come from the operation and graph type.
                if (cntnt.DeviceOperation != (int)HajimeDef.DeviceOperation.LeakageInspection && cntnt.DeviceOperation != (int)HajimeDef.DeviceOperation.PressureInspection)
                {
                    setSheetPrintModeGraphStartEnd(cntnt, ref modeStart, ref modeEnd);
                }
                // The start and end rows show the time, outer temperature and pressure of Data2
                // entries modeStart and modeEnd.
                e.Graphics.DrawString(cntnt.Data2[modeStart].Time.ToString("HH:mm:ss"),
                                                        headerFont, contentBrush, rect, format);
                rect.Y += scellHeight;

                e.Graphics.DrawString(cntnt.Data2[modeEnd].Time.ToString("HH:mm:ss"),
                                                        headerFont, contentBrush, rect, format);

                rect.X = getSheetPosX(4);
                rect.Y = yPos + (scellHeight * 12);
                rect.Width = bounds.Width * CellWidthSheetContent[4] / 43;
                e.Graphics.DrawString(iniData.NMTemperature,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                string unitTempKey = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitTemperature, cntnt.UnitTemperature.ToString(), HajimeDef.UnitTempDefault);
                string unitTempStr = HajimeDef.DictUnitTemperature[unitTempKey][HajimeDef.UnitTempUnit];
                // The unit text is also written to GraphWindow.UnitTemp before this record's graph
                // is built. The same is done for pressure below.
                GraphWindow.UnitTemp = unitTempStr;
                e.Graphics.DrawString(cntnt.Data2[modeStart].OutTemp.ToString("0.0") + unitTempStr,
                                                        headerFont, contentBrush, rect, format);
                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.Data2[modeEnd].OutTemp.ToString("0.0") + unitTempStr,
                                                        headerFont, contentBrush, rect, format);

                rect.X = getSheetPosX(5);
                rect.Y = yPos + (scellHeight * 12);
                rect.Width = bounds.Width * CellWidthSheetContent[5] / 43;
                e.Graphics.DrawString(iniData.NMPressure,
                                                        headerFont, contentBrush, rect, format);

                rect.Y += scellHeight;
                string unitPressKey = HajimeDef.IsMultiDictHasKey(HajimeDef.DictUnitPressure, cntnt.UnitPressure.ToString(), HajimeDef.UnitPressureDefault);
                string unitPressStr = HajimeDef.DictUnitPressure[unitPressKey][HajimeDef.UnitPressureUnit];
                GraphWindow.UnitPressure = unitPressStr;
                e.Graphics.DrawString(cntnt.Data2[modeStart].Pressure.ToString("0.00") + unitPressStr,
                                                        headerFont, contentBrush, rect, format);
                rect.Y += scellHeight;
                e.Graphics.DrawString(cntnt.Data2[modeEnd].Pressure.ToString("0.00") + unitPressStr,
                                                        headerFont, contentBrush, rect, format);

                // The memo occupies column 6 from 112 (7 rows) down 80 (5 rows), ending at 192,
                // where the bottom table begins.
                rect.X = getSheetPosX(6);
                rect.Y = yPos + 112;
                rect.Width = bounds.Width * CellWidthSheetContent[6] / 43;
                rect.Height = 80;
                e.Graphics.DrawString(cntnt.InputData.Memo,
                                                        headerFont, contentBrush, rect, format);

                int sheetPrintMode = 2;// 手入力データでグラフとロゴの描画色を指定
                // Bit 4 or bit 8 is added to base mode 2, depending on whether the configured
                // graph colour's dictionary entry equals the SheetPrintGraphColor resource string.
                // The result is passed as DrawType.
                if (Program.RsMgr.GetString("SheetPrintGraphColor").Equals(HajimeDef.DictSheetPrintGraphColor[MainWindow.SheetPrintGraphColor]))
                {
                    sheetPrintMode |= 4;
                }
                else
                {
                    sheetPrintMode |= 8;
                }
                // Must run before PrintGraphData is read, because it builds or refreshes that
                // cached bitmap.
                MakeGraphSheetPrint(j, sheetPrintMode);
                Image imgFile = null;

                try
                {
                    // The graph bitmap stays stored in InternalData for reuse, so it is not
                    // disposed here.
                    imgFile = cntnt.InternalData.PrintGraphData;
                    if (imgFile != null)
                    {
                        // The graph fills columns 2 to 5 across the first 12 rows, inset by
                        // graphMargin: height 186 = 192 - 2 * 3. It is then shrunk to keep its
                        // aspect ratio.
                        rect.X = getSheetPosX(2) + graphMargin;
                        rect.Y = yPos + graphMargin;
                        rect.Width = getSheetPosX(6) - rect.X - graphMargin + 1;
                        rect.Height = 186;
                        GetImageRectKeepAspectRatio(imgFile, ref rect);
                        e.Graphics.DrawImage(imgFile, rect);
                    }
                }
                catch (Exception)
                {
                    // A failed graph draw is only written to the console; the photo and grid are
                    // still drawn.
                    Console.WriteLine("SheetPrintPage Image Graph Error");
                }
                imgFile = null;
                try
                {
                    // A readable photo file is preferred. If there is none, the first byte array
                    // of a record with IsBT set and a non-empty payload is used.
                    if (Utils.FileCanRead(cntnt.InputData.PhotoPath) == Utils.File_CanRead)
                    {
                        imgFile = Image.FromFile(cntnt.InputData.PhotoPath);
                    }
                    if (null == imgFile && data1.IsBT && 0 < data1.Payload.BytesList.Count)
                    {
                        imgFile = Utils.ByteArrayToImage(data1.Payload.BytesList[0]);
                    }
                    if (null != imgFile)
                    {
                        rect.X = getSheetPosX(6) + graphMargin;
                        rect.Y = yPos + graphMargin;
                        rect.Width = (bounds.Width * CellWidthSheetContent[6] / 43) - graphMargin * 2 + 1;
                        // The photo box is the top 7 rows of column 6 less the margins: 112 - 2 *
                        // 3 = 106.
                        rect.Height = 106;
                        GetImageRectKeepAspectRatio(imgFile, ref rect);
                        e.Graphics.DrawImage(imgFile, rect);
                        // The photo was loaded for this draw only, so it is disposed right away.
                        imgFile.Dispose();
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("SheetPrintPage Image Photo Error");
                }

                // Only the top edge of each block is ruled here; the next block's top rule starts
                // 4 lower, at the following yPos.
                e.Graphics.DrawLine(frameContentPen, e.MarginBounds.Left, yPos, e.MarginBounds.Right, yPos);

                // Columns 0, 1, 2 and 6 run the full 15 rows. Columns 3 to 5 span only the bottom
                // three rows, and column 7, the right margin, spans the first 12.
                x = getSheetPosX(0);
                e.Graphics.DrawLine(frameContentPen, x, yPos, x, yPos + scellHeight * 15);
                x = getSheetPosX(1);
                e.Graphics.DrawLine(frameContentPen, x, yPos, x, yPos + scellHeight * 15);
                x = getSheetPosX(2);
                e.Graphics.DrawLine(frameContentPen, x, yPos, x, yPos + scellHeight * 15);
                x = getSheetPosX(3);
                e.Graphics.DrawLine(frameContentPen, x, yPos + scellHeight * 12, x, yPos + scellHeight * 15);
                x = getSheetPosX(4);
                e.Graphics.DrawLine(frameContentPen, x, yPos + scellHeight * 12, x, yPos + scellHeight * 15);
                x = getSheetPosX(5);
                e.Graphics.DrawLine(frameContentPen, x, yPos + scellHeight * 12, x, yPos + scellHeight * 15);
                x = getSheetPosX(6);
                e.Graphics.DrawLine(frameContentPen, x, yPos, x, yPos + scellHeight * 15);
                x = getSheetPosX(7);
                e.Graphics.DrawLine(frameContentPen, x, yPos, x, yPos + scellHeight * 12);

                // Row rules 1 to 12 cross only the caption and value columns, leaving the graph
                // area open. Rules 13 to 15 continue to column 6.
                for (int i = 1; i <= 12; i++)
                {
                    int y = yPos + i * scellHeight;
                    e.Graphics.DrawLine(frameContentPen, e.MarginBounds.Left, y, getSheetPosX(2), y);
                }
                for (int i = 13; i <= 15; i++)
                {
                    int y = yPos + i * scellHeight;
                    e.Graphics.DrawLine(frameContentPen, e.MarginBounds.Left, y, getSheetPosX(6), y);
                }
                // Separates the photo from the memo in column 6, then closes the memo and graph
                // area at row 12 from column 3 rightward.
                e.Graphics.DrawLine(frameContentPen, getSheetPosX(6), yPos + 112, e.MarginBounds.Right, yPos + 112);
                e.Graphics.DrawLine(frameContentPen, getSheetPosX(3), yPos + 192, e.MarginBounds.Right, yPos + 192);

                // Each block is 15 * 16 = 240 high plus a 4 gap, so four blocks take 976 below the
                // header.
                yPos += 244;
            }

            // Same page counting against ToPage as the list layout.
            page++;
            e.HasMorePages = page < e.PageSettings.PrinterSettings.ToPage;
        }

        /// <summary>
        /// Picks the Data2 indices for the start and end rows from the device operation. Calib and
        /// Adjustment use 0 and 4; every other operation defers to the graph type.
        /// </summary>
        private void setSheetPrintModeGraphStartEnd(HeaderContent hdct, ref int modeStart, ref int modeEnd)
        {
            int device = hdct.DeviceOperation;
            int gtype = hdct.InputData.GraphType;
            switch (device)
            {
                case (int)Operation.Inspection:
                    setSheetPrint_Inspection_ModeStartEnd(gtype, ref modeStart, ref modeEnd);
                    break;
                case (int)Operation.Calib:
                    modeStart = 0;
                    modeEnd = 4;
                    break;
                case (int)Operation.Adjustment:
                    modeStart = 0;
                    modeEnd = 4;
                    break;
                case (int)Operation.OffsetAdjustment:
                    setSheetPrint_Inspection_ModeStartEnd(gtype, ref modeStart, ref modeEnd);
                    break;
                default:
                    setSheetPrint_Inspection_ModeStartEnd(gtype, ref modeStart, ref modeEnd);
                    break;
            }
        }

        /// <summary>
        /// StandBy, Scan and StandByAndScan give 0 and 4; the three Re types give 2 and 4. Any
        /// other graph type leaves the caller's values, 2 and 3 from SheetPrintPage, unchanged.
        /// </summary>
        private void setSheetPrint_Inspection_ModeStartEnd(int GraphType, ref int modeStart, ref int modeEnd)
        {
            switch (GraphType)
            {
                case (int)SheetGraph.StandBy:
                    modeStart = 0;
                    modeEnd = 4;
                    break;
                case (int)SheetGraph.Scan:
                    modeStart = 0;
                    modeEnd = 4;
                    break;
                case (int)SheetGraph.StandByAndScan:
                    modeStart = 0;
                    modeEnd = 4;
                    break;
                case (int)SheetGraph.ReStandBy:
                    modeStart = 2;
                    modeEnd = 4;
                    break;
                case (int)SheetGraph.ReScan:
                    modeStart = 2;
                    modeEnd = 4;
                    break;
                case (int)SheetGraph.ReStandByAndScan:
                    modeStart = 2;
                    modeEnd = 4;
                    break;
            }
        }

        /// <summary>
        /// Returns the regex match only when the trimmed string is exactly eight characters and
        /// PrintDef.MfgDateReg matches it. Otherwise it returns null, which SheetPrintPage treats
        /// as a calibration date.
        /// </summary>
        private Match getMatchMfgDate(string dateStr)
        {
            Match matchValue = null;
            dateStr = dateStr.Trim();
            if (null != dateStr && dateStr.Length == 8)
            {
                matchValue = PrintDef.MfgDateReg.Match(dateStr);
                if (false == matchValue.Success)
                {
                    matchValue = null;
                }
            }
            return matchValue;
        }

        /// <summary>
        /// Left edge of sheet-content column x, from the summed widths of the columns before it.
        /// With a margin width of 700, column 1 starts at 700 * 5 / 43 = 81 and column 2 at 700 *
        /// 13 / 43 = 211 from the left. Column 7 sums all 43 units and lands on the right margin.
        /// </summary>
        private int getSheetPosX(int x)
        {
            int widthUnits = 0;
            for (int i = 0; i < x; i++)
            {
                widthUnits += CellWidthSheetContent[i];
            }

            return bounds.Left + bounds.Width * widthUnits / 43;
        }

        /// <summary>
        /// Builds the sheet graph bitmap for record PrintListNumber and stores it with its DrawType
        /// and graph type in InternalData. Any exception is written to the console and leaves the
        /// cache as it was.
        /// </summary>
        private void MakeGraphSheetPrint(int PrintListNumber, int DrawType)
        {
            try
            {
                var data = this.data.list[PrintListNumber];
                Hajime.HeaderContent cntnt = data.Header.Content;
                Hajime.InternalData iData = cntnt.InternalData;
                int deviceOperation = cntnt.DeviceOperation;
                int sheetGraph = cntnt.InputData.GraphType;
                // Rebuilds unless reuse is enabled and the cached bitmap exists with the same
                // DrawType and graph type. A change of colour mode or graph type therefore forces
                // a new bitmap.
                if (!HajimeDef.SkipRemakeSheetPrintGraph ||
                    iData.DrawType != DrawType ||
                    iData.GraphType != sheetGraph ||
                    iData.PrintGraphData == null)
                {
                    // Graph data is filled in only for leakage and pressure inspections whose
                    // graph type is not ISO7483_F.
                    if (sheetGraph != (int)Criteria.ISO7483_F && (deviceOperation == (int)HajimeDef.DeviceOperation.LeakageInspection || deviceOperation == (int)HajimeDef.DeviceOperation.PressureInspection))
                    {
                        HJM.FillGraphData(ref data);
                    }
                    Size pictbxSize = new Size(PrintDef.GraphSheetPrintWidth, PrintDef.GraphSheetPrintHeight);
                    // A fresh property object is created each time, with the fixed sheet graph
                    // size, a transparent and a white colour, and the requested DrawType.
                    grpShtPrtPrty = new Graph.Property("GraphSheetPrint", data, null, null, null, pictbxSize,
                                                   Color.Transparent, Color.White, DrawType);
                    // ISO7483_F and the Calib and Adjustment operations call GetOffsetMode with
                    // false and zero modes. The rest go through InspectionGetOffsetMode with the
                    // standby and scan-end modes.
                    if (sheetGraph != (int)Criteria.ISO7483_F)
                    {
                        switch (deviceOperation)
                        {
                            case (int)Operation.Inspection:
                                InspectionGetOffsetMode(deviceOperation, sheetGraph,
                                                        (int)GraphMode.Standby, (int)GraphMode.ScanEnd);// Operation=Inspection、StartMode=待機、EndMode=スキャン終了
                                break;
                            case (int)Operation.Calib:
                                grpShtPrtPrty.GetOffsetMode(deviceOperation, sheetGraph, false, 0, 0);
                                break;
                            case (int)Operation.Adjustment:
                                grpShtPrtPrty.GetOffsetMode(deviceOperation, sheetGraph, false, 0, 0);
                                break;
                            case (int)Operation.OffsetAdjustment:
                                InspectionGetOffsetMode(deviceOperation, sheetGraph,
                                                        (int)GraphMode.Standby, (int)GraphMode.ScanEnd);
                                break;
                            default:
                                InspectionGetOffsetMode(deviceOperation, sheetGraph,
                                                        (int)GraphMode.Standby, (int)GraphMode.ScanEnd);
                                break;
                        }
                    }
                    else
                    {
                        grpShtPrtPrty.GetOffsetMode(deviceOperation, sheetGraph, false, 0, 0);
                    }
                    // Scale data is set before the frame, grid and scale are drawn. Outer
                    // temperature, pipe temperature and pressure curves follow, then the vertical
                    // markers.
                    grpShtPrtPrty.SetSheetGraphScaleData();
                    Graph.Prcdr.DrawFrameGridScale(grpShtPrtPrty);
                    Graph.Prcdr.DrawOutTempGraph(grpShtPrtPrty, false);
                    Graph.Prcdr.DrawPipeTempGraph(grpShtPrtPrty, false);
                    Graph.Prcdr.DrawPressureGraph(grpShtPrtPrty, false);
                    Graph.Prcdr.RadioButton_CheckedChanged_DrawVertivalLine(grpShtPrtPrty, null,
                                                                            GetDrawVertivalLineMode(deviceOperation, cntnt.Data2), null);
                    // A temperature-correction label is added only when correction is on, using
                    // the sheet wording from the dictionary.
                    if (cntnt.TempCorrection == (int)HajimeDef.TempCorrection.With)
                    {
                        Graph.Prcdr.DrawTempCorrection(grpShtPrtPrty, HajimeDef.DictTempCorrection[cntnt.TempCorrection.ToString()][HajimeDef.TempCorrectionSheetPrint]);
                    }
                    // Records what the bitmap was built with, so the cache check above can skip
                    // identical rebuilds.
                    iData.DrawType = DrawType;
                    iData.GraphType = sheetGraph;
                    iData.PrintGraphData = (Bitmap)grpShtPrtPrty.PictureBox.Image;
                }
            }
            catch (Exception)
            {
                Console.WriteLine("MakeGraphSheetPrint Error");
            }
        }

        /// <summary>
        /// Standby-type graphs pass true, the standby mode and
        /// PrintDef.GraphSheetStandbyLineOffsetRate. Re types pass false, the scan mode and
        /// GraphMode.Empty. Any other graph type makes no call.
        /// </summary>
        private void InspectionGetOffsetMode(int DeviceOperation, int sheetGraph, int ModeStandby, int ModeScan)
        {
            switch (sheetGraph)
            {
                case (int)SheetGraph.StandBy:
                case (int)SheetGraph.Scan:
                case (int)SheetGraph.StandByAndScan:
                    grpShtPrtPrty.GetOffsetMode(DeviceOperation, sheetGraph, true, ModeStandby, PrintDef.GraphSheetStandbyLineOffsetRate);
                    break;
                case (int)SheetGraph.ReStandBy:
                case (int)SheetGraph.ReScan:
                case (int)SheetGraph.ReStandByAndScan:
                    grpShtPrtPrty.GetOffsetMode(DeviceOperation, sheetGraph, false, ModeScan, (int)GraphMode.Empty);
                    break;
            }
        }

        /// <summary>
        /// Lists the GraphMode points that get vertical markers. Inspection, OffsetAdjustment and
        /// any unlisted operation get scan start, scan end and standby end. Calib keeps only those
        /// whose Data2 entry is not empty. Adjustment gets none.
        /// </summary>
        private List<int> GetDrawVertivalLineMode(int DeviceOperation, List<DataSection2> Data2)
        {
            List<int> DrawVertivalLineMode = new List<int>();
            switch (DeviceOperation)
            {
                case (int)Operation.Inspection:
                    DrawVertivalLineMode.Add((int)GraphMode.ScanStart);
                    DrawVertivalLineMode.Add((int)GraphMode.ScanEnd);
                    DrawVertivalLineMode.Add((int)GraphMode.StandbyEnd);
                    break;
                case (int)Operation.Calib:
                    int[] list1 = { (int)GraphMode.ScanStart, (int)GraphMode.ScanEnd, (int)GraphMode.StandbyEnd };
                    foreach( var i in list1 )
                    {
                        if (!DAT.IsData2ElementEmpty(Data2[i]))
                        {
                            DrawVertivalLineMode.Add(i);
                        }
                    }
                    break;
                case (int)Operation.OffsetAdjustment:
                    DrawVertivalLineMode.Add((int)GraphMode.ScanStart);
                    DrawVertivalLineMode.Add((int)GraphMode.ScanEnd);
                    DrawVertivalLineMode.Add((int)GraphMode.StandbyEnd);
                    break;
                case (int)Operation.Adjustment:
                    break;
                default:
                    DrawVertivalLineMode.Add((int)GraphMode.ScanStart);
                    DrawVertivalLineMode.Add((int)GraphMode.ScanEnd);
                    DrawVertivalLineMode.Add((int)GraphMode.StandbyEnd);
                    break;
            }
            return DrawVertivalLineMode;
        }

        /// <summary>
        /// Selects the first A4 or A4Small size the printer reports as the document's default
        /// paper. It returns false, leaving the paper size unchanged, when there is none.
        /// </summary>
        public static bool GetA4PaperSize(ref PrintDocument doc)
        {
            bool isPaperKindA4 = false;
            for (int i = 0; i < doc.PrinterSettings.PaperSizes.Count; i++)
            {
                if (PaperKind.A4 == doc.PrinterSettings.PaperSizes[i].Kind ||
                    PaperKind.A4Small == doc.PrinterSettings.PaperSizes[i].Kind)
                {
                    doc.DefaultPageSettings.PaperSize = doc.PrinterSettings.PaperSizes[i];
                    isPaperKindA4 = true;
                    break;
                }
            }
            return isPaperKindA4;
        }

        /// <summary>
        /// Shrinks rect to the image's aspect ratio and centres it along the axis with spare room.
        /// Example: a 200 by 100 box and a 400 by 100 image give 0.5 &lt; 1.0, so the height
        /// becomes 200 * 100 / 400 = 50 and Y moves down by 25.
        /// </summary>
        internal static void GetImageRectKeepAspectRatio(Image img, ref Rectangle rect)
        {
            float imgwidth = img.Width;
            float imgheight = img.Height;
            if (rect.Width / imgwidth < rect.Height / imgheight)
            {
                imgheight = (int)(rect.Width * imgheight / imgwidth);
                rect.Y += (int)((rect.Height - imgheight) / 2.0f);
                rect.Height = (int)(imgheight);
            }
            else
            {
                // Otherwise height is the limiting side: a 200 by 100 box and a 100 by 100 image
                // give width 100, with X moved right by 50.
                imgwidth = (int)(imgwidth * rect.Height / imgheight);
                rect.X += (int)((rect.Width - imgwidth) / 2.0f);
                rect.Width = (int)(imgwidth);
            }
        }
    }
}
