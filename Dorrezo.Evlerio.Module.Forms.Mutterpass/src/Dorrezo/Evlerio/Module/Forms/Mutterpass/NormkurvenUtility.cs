/*
 * Draws a chart of norm curves and measurement points into a bitmap, using an XML chart definition
 * fetched through IMutterpassService.GetChart. It also collects the measured BPD, SSL and ATD
 * values of a MutterpassDocument. CreateChart makes a white bitmap and hands it to
 * PaintCoordAndMeasureGraphic, which reads the grid settings into fields and then draws, in order,
 * the grid and axis labels, the curves, free labels, separator line and measurement crosses; for
 * an EmbedGraphic node it calls itself to draw a further chart onto the same surface. The drawing
 * helpers share the grid fields and the global offset through CalculateCoordinatePoint, so a
 * chart's grid values must be read before anything given in chart units is placed. The
 * GetNormkurvenValues methods set a shared out-of-range flag that CreateChart clears again, and
 * the class itself is the IWin32Window passed to GetChart.
 */
#region using

using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using System.Windows.Forms;
using System;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
#endregion

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
    /// <summary>
    /// Creates a net chart.
    /// </summary>
    public class NormkurvenUtility:IWin32Window
    {

        #region GestaltungParameter	
        /// <summary>
        /// Pixels the vertical grid lines reach below the bottom axis; the left and right axis
        /// labels are also raised by this amount above their line.
        /// </summary>
        const float UEBERHANG_UNTEN = 5;

        /// <summary>
        /// Font of the axis labels drawn in the grid loops; curve labels and free labels build
        /// their own fonts from the XML.
        /// </summary>
        Font Font = new Font("Arial", 9);
        /// <summary>
        /// Colour of the crosses drawn by PaintMesswerte.
        /// </summary>
        Color messpunktFarbeNorm = Color.DarkBlue;
        /// <summary>
        /// Text colour PaintWord uses for every curve label and free label.
        /// </summary>
        Color schriftfarbe = Color.Black;

        /// <summary>
        /// Pen width for inner grid lines; the thicker width is used for the bottom line and for
        /// the first and last vertical lines.
        /// </summary>
        const float RASTER_LINIEN_BREITE = 1;
        const float ACHSEN_LINIEN_BREITE = 2;

        /// <summary>
        /// Bitmap size in pixels; imageHoehe also drives the Y flip in CalculatePanelPoint, so a
        /// changed height keeps drawn content measured from the bitmap bottom.
        /// </summary>
        float imageBreite = 540;
        float imageHoehe = 700;

        /// <summary>
        /// Gap from the lower end of the vertical lines down to the X axis labels.
        /// </summary>
        float abstandXAchsenBeschriftung = 5;
        /// <summary>
        /// Left labels start this far left of the grid origin; right labels start
        /// abstandYAchsenBeschriftungRechts pixels right of the last vertical line.
        /// </summary>
        float abstandYAchsenBeschriftung = 30;
        float abstandYAchsenBeschriftungRechts = 5;

        /// <summary>
        /// Chart value at the grid origin, read per chart from WerteStartX and WerteStartY; an
        /// embedded chart overwrites these with its own values.
        /// </summary>
        float startwertX;
        float startwertY;

        /// <summary>
        /// Pixel spacing between grid lines, and the chart units one spacing stands for;
        /// CalculateCoordinatePoint scales values by rasterWeite / EinheitenJeRaster.
        /// </summary>
        float rasterWeiteX;
        float rasterWeiteY;
        float xEinheitenJeRaster;
        float yEinheitenJeRaster;

        /// <summary>
        /// Grid size in pixels and label counts per axis, derived in PaintCoordAndMeasureGraphic
        /// from the label lists and spacings.
        /// </summary>
        float koordinatenSystemBreite;
        float koordinatenSystemHoehe;
        float anzahlXRasterLinien;
        float anzahlYRasterLinien;

        /// <summary>
        /// Bottom-left grid origin in pixels measured from the bottom of the image, before the
        /// global offset is added.
        /// </summary>
        readonly PointF pointZero;
        #endregion


        public NormkurvenUtility()
        {
            // With the default height of 700 the origin lands at image pixel (40, 640), leaving 40
            // pixels left of the grid and 60 below it for the axis labels.
            pointZero = new PointF(40, 60);
        }

        #region getter & setter
        /// <summary>
        /// Defines the height of image.
        /// </summary>
        public float ImageHeight
        {
            // Setter only; set it before CreateChart, since both the bitmap height and the Y flip
            // read this value while drawing.
            set { imageHoehe = value; }
        }

        /// <summary>
        /// Defines the width of image.
        /// </summary>
        public float ImageSize
        {
            // Sets the bitmap width; like the height, it must be set before CreateChart to take
            // effect.
            set { imageBreite = value; }
        }

        /// <summary>
        /// True once any GetNormkurvenValues call met a value reported out of range; those calls
        /// only ever set it, and only CreateChart clears it.
        /// </summary>
        public bool ValueOutOfRange
        {
            get
            {
                return _valueOutOfRange;
            }
        }

        /// <summary>
        /// Liste der Messwerte
        /// </summary>
        System.Collections.ArrayList messWerte;
        /// <summary>
        /// Points drawn by PaintMesswerte; each entry is cast to float[], with index 0 as X and
        /// index 1 as Y in chart units.
        /// </summary>
        public System.Collections.ArrayList MessWerte
        {
            get { return messWerte; }
            set { messWerte = value; }
        }
        /// <summary>
        /// Liste der Messwerte ATD
        /// </summary>
        System.Collections.ArrayList atdMessWerte;
        public System.Collections.ArrayList AtdMessWerte
        {
            get { return atdMessWerte; }
            set { atdMessWerte = value; }
        }
        /// <summary>
        /// Liste der Messwerte BPD
        /// </summary>
        System.Collections.ArrayList bpdMessWerte;
        /// <summary>
        /// Browsable(false) hides this property from designer property grids.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.ArrayList BpdMessWerte
        {
            get { return bpdMessWerte; }
            set { bpdMessWerte = value; }
        }
        /// <summary>
        /// Liste der Messwerte SSL
        /// </summary>
        System.Collections.ArrayList sslMessWerte;
        /// <summary>
        /// This list replaces MessWerte while an EmbedGraphic named FetalerWachstumsverlaufSSLSmall
        /// is drawn.
        /// </summary>
        public System.Collections.ArrayList SslMessWerte
        {
            get { return sslMessWerte; }
            set { sslMessWerte = value; }
        }
        /// <summary>
        /// Chart-wide shift read from the GesamtOffset node. It is added to the X of every drawn
        /// element, but the Y sign differs by method: it is added to the grid origin, and
        /// subtracted for the Trennlinie, curves, words and measurement points.
        /// </summary>
        float globalOffsetX = 0;
        float globalOffsetY = 0;

        /// <summary>
        /// Backing field of ValueOutOfRange, shared by CreateChart and the GetNormkurvenValues
        /// methods.
        /// </summary>
        bool _valueOutOfRange = false;

        #endregion

        #region Handle Property
        /// <summary>
        /// Handle of the active sub view, otherwise of the main window.
        /// </summary>
        public IntPtr Handle
        {
            // This object is passed to GetChart as an IWin32Window; the handle falls back to the
            // main window when there is no active child window or no active sub view.
            get
            {
                if (Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow != null &&
                    Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
                    return Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Handle;
                else
                    return Dorrezo.Evlerio.Client.AppRuntime.MainWindow.Handle;
            }
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Creates new Image (PNG-Format) to display.
        /// </summary>
        /// <param name="pChartName">The name of chart.</param>
        /// <returns>The new Image.</returns>
        public Bitmap CreateChart(string pChartName)
        {
            // Clearing here means ValueOutOfRange afterwards reports only values found out of
            // range by Get calls made after this chart was started.
            _valueOutOfRange = false;
            Graphics grafic = null;
            Brush schreibpinsel = null;
            Pen stift = null;
            Bitmap bmp;

            try
            {
                // Bitmap-Objekt für den Bilder-Aufbau erzeugen
                // wir benutzen die neue Pixelformat, welche auch einen Alpha-Kanal mit berechnet.
                bmp = new Bitmap(Convert.ToInt32(imageBreite), Convert.ToInt32(imageHoehe), PixelFormat.Format32bppArgb);

                grafic = Graphics.FromImage(bmp);
                // Hintergrund weiss anlegen
                grafic.FillRectangle(Brushes.White, new Rectangle(0, 0, Convert.ToInt32(imageBreite), Convert.ToInt32(imageHoehe)));
                // Grid lines and axis labels use this brush and pen; PaintCoordAndMeasureGraphic
                // changes the pen width while drawing, and a nested chart reuses the same pen.
                schreibpinsel = new SolidBrush(Color.DarkSlateGray);
                stift = new Pen(schreibpinsel);
                PaintCoordAndMeasureGraphic(pChartName, bmp, grafic, schreibpinsel, stift);
            }
            finally
            {
                // The graphics, brush and pen are released even if drawing throws; in that case
                // the exception leaves the method and no bitmap is returned.
                if (grafic != null)
                    grafic.Dispose();
                if (schreibpinsel != null)
                    schreibpinsel.Dispose();
                if (stift != null)
                    stift.Dispose();
            }
            return bmp;
        }

        /// <summary>
        /// Creates measured values BPD with verticale Offset die alle Widerholungsuntersuchungen und Sonographiebefunden.
        /// </summary>
        ///<param name="pMutterpass">Das Quelldokument mit den Messwerten.</param>
        /// <param name="pChartName">The name of chart.</param>
        /// <returns>BPD Wert Array List.</returns>
        public System.Collections.ArrayList GetNormkurvenValuesBPDinklVertOffset(MutterpassDocument pMutterpass, string pChartName)
        {
            // Gets one entry for each BPD reading not out of range: up to three each from S1, S2
            // and S3, then three from every intermediate examination, in that order. Two
            // intermediate examinations give at most 15 entries.
            System.Collections.ArrayList bpdMW = new System.Collections.ArrayList();
            // Stays 0 when no chart name is given or the chart has no OffsetBPD node; otherwise
            // its value attribute is parsed with Convert.ToSingle under the current culture.
            float offsetY = 0;

            // VertikalOffset aus der Netzgrafikdefinition einlesen
            if (!String.IsNullOrEmpty(pChartName))
            {
                // The whole chart definition is fetched to read this single node; this object goes
                // along as the window argument.
                XmlNode offsetNode = ServiceManager.GetService<IMutterpassService>().GetChart(pChartName, this).SelectSingleNode("Kurvengrafik/OffsetBPD");
                if (offsetNode != null)
                {
                    offsetY = (System.Convert.ToSingle(offsetNode.Attributes["value"].Value));
                }
            }
            // Every reading follows this pattern: an out-of-range value only sets the flag and is
            // left out, so list positions do not map to fixed readings.
            if (pMutterpass.UltraschallS1Instance.Bpd_1_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS1Instance.GetBpd_1_Value(offsetY));
            }
            if (pMutterpass.UltraschallS1Instance.Bpd_2_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS1Instance.GetBpd_2_Value(offsetY));
            }
            if (pMutterpass.UltraschallS1Instance.Bpd_3_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS1Instance.GetBpd_3_Value(offsetY));
            }

            if (pMutterpass.UltraschallS2Instance.Bpd_1_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS2Instance.GetBpd_1_Value(offsetY));
            }
            if (pMutterpass.UltraschallS2Instance.Bpd_2_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS2Instance.GetBpd_2_Value(offsetY));
            }
            if (pMutterpass.UltraschallS2Instance.Bpd_3_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS2Instance.GetBpd_3_Value(offsetY));
            }

            if (pMutterpass.UltraschallS3Instance.Bpd_1_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS3Instance.GetBpd_1_Value(offsetY));
            }
            if (pMutterpass.UltraschallS3Instance.Bpd_2_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS3Instance.GetBpd_2_Value(offsetY));
            }
            if (pMutterpass.UltraschallS3Instance.Bpd_3_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                bpdMW.Add(pMutterpass.UltraschallS3Instance.GetBpd_3_Value(offsetY));
            }
            // Each intermediate examination adds its three readings, in list order.
            foreach (UltraschallZwischenuntersuchung zu in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                if (zu.Bpd_1_ValueOutOfRange())
                {
                    _valueOutOfRange = true;
                }
                else
                {
                    bpdMW.Add(zu.GetBpd_1_Value(offsetY));
                }
                if (zu.Bpd_2_ValueOutOfRange())
                {
                    _valueOutOfRange = true;
                }
                else
                {
                    bpdMW.Add(zu.GetBpd_2_Value(offsetY));
                }
                if (zu.Bpd_3_ValueOutOfRange())
                {
                    _valueOutOfRange = true;
                }
                else
                {
                    bpdMW.Add(zu.GetBpd_3_Value(offsetY));
                }
            }
            return bpdMW;
        }

        /// <summary>
        /// Berechnet NormkurvenWerte BPD für das Patienten.Danach Aufruf der Funktion GetNormkurvenValuesBPDinklVertOffset.
        /// </summary>
        ///<param name="pMutterpass">Das Quelldokument mit den Messwerten.</param>
        ///<returns>BPD Werte Array List.</returns>
        public System.Collections.ArrayList GetNormkurvenValuesBPD(MutterpassDocument pMutterpass)
        {
            // An empty name skips the chart lookup, so every value is read with offset 0.
            return GetNormkurvenValuesBPDinklVertOffset(pMutterpass, string.Empty); 
        }

        /// <summary>
        /// Berechnet NormkurvenWerte SSL für das Patienten.
        /// </summary>
        ///<param name="pMutterpass">Das Quelldokument mit den Messwerten.</param>
        ///<returns>SSL Werte Array List.</returns>
        public System.Collections.ArrayList GetNormkurvenValuesSSL(MutterpassDocument pMutterpass)
        {
            // SSL values come only from the S1 instance, at most three, always read with offset 0.
            System.Collections.ArrayList sslMW = new System.Collections.ArrayList();
            if (pMutterpass.UltraschallS1Instance.Ssl_1_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                sslMW.Add(pMutterpass.UltraschallS1Instance.GetSsl_1_Value(0));
            }

            if (pMutterpass.UltraschallS1Instance.Ssl_2_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                sslMW.Add(pMutterpass.UltraschallS1Instance.GetSsl_2_Value(0));
            }

            if (pMutterpass.UltraschallS1Instance.Ssl_3_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                sslMW.Add(pMutterpass.UltraschallS1Instance.GetSsl_3_Value(0));
            }
            return sslMW;
        }

        /// <summary>
        /// Berechnet NormkurvenWerte ATD für das Patienten.
        /// </summary>
        ///<param name="pMutterpass">Das Quelldokument mit den Messwerten.</param>
        ///<returns>ATD Werte Array List.</returns>
        public System.Collections.ArrayList GetNormkurvenValuesATD(MutterpassDocument pMutterpass)
        {
            // ATD readings come from S2, S3 and every intermediate examination, at most six plus
            // three per intermediate examination, each read with offset 0.
            System.Collections.ArrayList atdMW = new System.Collections.ArrayList();

            if (pMutterpass.UltraschallS2Instance.Atd_1_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                atdMW.Add(pMutterpass.UltraschallS2Instance.GetAtd_1_Value(0));
            }
            if (pMutterpass.UltraschallS2Instance.Atd_2_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                atdMW.Add(pMutterpass.UltraschallS2Instance.GetAtd_2_Value(0));
            }
            if (pMutterpass.UltraschallS2Instance.Atd_3_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                atdMW.Add(pMutterpass.UltraschallS2Instance.GetAtd_3_Value(0));
            }
            if (pMutterpass.UltraschallS3Instance.Atd_1_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                atdMW.Add(pMutterpass.UltraschallS3Instance.GetAtd_1_Value(0));
            }
            if (pMutterpass.UltraschallS3Instance.Atd_2_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {
                atdMW.Add(pMutterpass.UltraschallS3Instance.GetAtd_2_Value(0));
            }
            if (pMutterpass.UltraschallS3Instance.Atd_3_ValueOutOfRange())
            {
                _valueOutOfRange = true;
            }
            else
            {

                atdMW.Add(pMutterpass.UltraschallS3Instance.GetAtd_3_Value(0));

            }
            foreach (UltraschallZwischenuntersuchung zu in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                if (zu.Atd_1_ValueOutOfRange())
                {
                    _valueOutOfRange = true;
                }
                else
                {
                    atdMW.Add(zu.GetAtd_1_Value(0));
                }
                if (zu.Atd_2_ValueOutOfRange())
                {
                    _valueOutOfRange = true;
                }
                else
                {
                    atdMW.Add(zu.GetAtd_2_Value(0));
                }
                if (zu.Atd_3_ValueOutOfRange())
                {
                    _valueOutOfRange = true;
                }
                else
                {
                    atdMW.Add(zu.GetAtd_3_Value(0));
                }
            }
            return atdMW;
        }

        #endregion

        #region private Methods


        /// <summary>
        /// Parses XmlDocument to draw net chart.
        /// </summary>
        /// <param name="pSelection">The name of chart.</param>
        /// <param name="bmp">The Bitmap to fit all elements of chart.</param>
        /// <param name="graphic">The Graphic represents a drawing surface.</param>
        /// <param name="brush">Schriftfarbe</param>
        /// <param name="pen">The stylus - to draw.</param>
        /// <returns>drawing surface.</returns>
        private Bitmap PaintCoordAndMeasureGraphic(string pSelection, Bitmap bmp, Graphics graphic, Brush brush, Pen pen)
        {

            // The definition is fetched anew on each call, including the nested call for an
            // EmbedGraphic.
            XmlDocument doc = ServiceManager.GetService<IMutterpassService>().GetChart(pSelection, this);
            const string sPath = "Kurvengrafik";
            // Offsets are reset first so a chart without GesamtOffset is not shifted by the offset
            // of the enclosing or previous chart.
            globalOffsetX = 0.0F;
            globalOffsetY = 0.0F;
            // The background rectangle is optional and is drawn only after the grid scale below
            // has been read.
            XmlNode rectNode = doc.SelectSingleNode(sPath + "/RechteckHintergrund");


            XmlNode nodeOffset = doc.SelectSingleNode(sPath + "/GesamtOffset");
            if (nodeOffset != null)
            {
                 globalOffsetX = System.Convert.ToSingle(nodeOffset.Attributes["X"].Value);
                 globalOffsetY = System.Convert.ToSingle(nodeOffset.Attributes["Y"].Value);
            }

            // Adding the Y offset before CalculatePanelPoint flips Y, and subtracting it after the
            // flip elsewhere, both move content up by globalOffsetY pixels. With offset 10 and
            // height 700 the grid origin row is 700 - (60 + 10) = 630, and a curve point at the
            // origin value gives 640 - 10 = 630.
            PointF pointStartCoord = new PointF(pointZero.X + globalOffsetX, pointZero.Y + globalOffsetY);

            XmlNode textsXNode = doc.SelectSingleNode(sPath + "/BeschriftungenAchseX");
            XmlNode textsYNode = doc.SelectSingleNode(sPath + "/BeschriftungenAchseY");
            XmlNode textsYNodeRight = doc.SelectSingleNode(sPath + "/BeschriftungenAchseYRechts");
            // BeschriftungenAchseX and BeschriftungenAchseY must exist with a value attribute;
            // only the right Y axis labels may be missing.
            string xAchseBeschriftung = System.Convert.ToString(textsXNode.Attributes["value"].Value);
            string yAchseBeschriftung = System.Convert.ToString(textsYNode.Attributes["value"].Value);
            string yAchseBeschriftungRecht = null;
            if (textsYNodeRight != null)
            {
                yAchseBeschriftungRecht = System.Convert.ToString(textsYNodeRight.Attributes["value"].Value);
            }
            // Labels are separated by ';'; an empty value yields a single empty label.
            string[] arrayAchseY = yAchseBeschriftung != null ? yAchseBeschriftung.Split(';') : null;
            string[] arrayAchseRight = yAchseBeschriftungRecht != null ? yAchseBeschriftungRecht.Split(';') : null;
            string[] arrayAchseX = xAchseBeschriftung != null ? xAchseBeschriftung.Split(';') : null;
            // The names cross over: the count of Y axis labels gives the number of horizontal
            // lines, and the count of X axis labels gives the number of vertical lines.
            anzahlXRasterLinien = arrayAchseY.Length;
            anzahlYRasterLinien = arrayAchseX.Length;

            //Rasterweite X
            XmlNode rasterWeiteXNode = doc.SelectSingleNode(sPath + "/RasterweiteX");
            rasterWeiteX = System.Convert.ToSingle(rasterWeiteXNode.Attributes["value"].Value);

            //Rasterweite Y
            XmlNode rasterWeiteYNode = doc.SelectSingleNode(sPath + "/RasterweiteY");
            rasterWeiteY = Convert.ToSingle(rasterWeiteYNode.Attributes["value"].Value);

            // Example: 4 X labels and 6 Y labels with spacings 40 and 25 give a grid 3 * 40 = 120
            // pixels wide and (6 - 2) * 25 = 100 pixels high; the height leaves out one label
            // because the last label gets no horizontal line.
            koordinatenSystemBreite = (anzahlYRasterLinien - 1) * rasterWeiteX;
            koordinatenSystemHoehe = (anzahlXRasterLinien - 2) * rasterWeiteY;

            //X-Startwert
            XmlNode xStartwertNode = doc.SelectSingleNode(sPath + "/WerteStartX");
            // These values stay in fields for CalculateCoordinatePoint, which maps grid line k to
            // the value startwert + k * EinheitenJeRaster.
            startwertX = Convert.ToSingle(xStartwertNode.Attributes["value"].Value);

            //Y- Startwert
            XmlNode yStartwertNode = doc.SelectSingleNode(sPath + "/WerteStartY");
            startwertY = Convert.ToSingle(yStartwertNode.Attributes["value"].Value);

            //Zu Zeichnende X-Werte pro X-Rasterlinie
            XmlNode zuZeichnendXNode = doc.SelectSingleNode(sPath + "/WerteEinheitenX");
            xEinheitenJeRaster = System.Convert.ToSingle(zuZeichnendXNode.Attributes["value"].Value);

            //Zu Zeichnende Y-Werte pro Y-Rasterlinie
            XmlNode zuZeichnendYNode = doc.SelectSingleNode(sPath + "/WerteEinheitenY");
            yEinheitenJeRaster = System.Convert.ToSingle(zuZeichnendYNode.Attributes["value"].Value);

            if (rectNode != null)
            {
                // FillRectangle takes the converted point as the top-left corner, so StartY sets
                // the top edge of the rectangle in chart values.
                PointF pRect = CalculateCoordinatePoint(new PointF(Convert.ToSingle(rectNode.Attributes["StartX"].Value),
                    Convert.ToSingle(rectNode.Attributes["StartY"].Value)));
                pRect.X = pRect.X + globalOffsetX;
                pRect.Y = pRect.Y - globalOffsetY;
                // Here the background rectangle is placed with CalculateCoordinatePoint after the
                // grid values above are read, so it uses the scale of this chart. Its
                // width and height are taken as plain pixels.
                graphic.FillRectangle(Brushes.White, new RectangleF(pRect.X, pRect.Y,
                   System.Convert.ToSingle(rectNode.Attributes["Breite"].Value), System.Convert.ToSingle(rectNode.Attributes["Hoehe"].Value)));
            }

            PointF p1;
            PointF p2;

            //Paint x-axis
            for (int x1 = 1; x1 <= arrayAchseY.Length; x1++)
            {
                // The first pass draws the bottom axis with the thicker pen; later passes draw
                // inner grid lines.
                if (x1 == 1)
                {
                    pen.Width = ACHSEN_LINIEN_BREITE;
                }
                else
                {
                    pen.Width = RASTER_LINIEN_BREITE;
                }

                // pointStartCoord moves up one rasterWeiteY per pass, so pass k lies k - 1
                // spacings above the origin.
                p1 = CalculatePanelPoint(pointStartCoord);
                p2 = CalculatePanelPoint(new PointF(pointStartCoord.X + koordinatenSystemBreite, pointStartCoord.Y));

                // The last label gets no line, so it sits one spacing above the top grid line.
                if (x1 < arrayAchseY.Length)
                {
                    graphic.DrawLine(pen, p1, p2);
                }
                // Both labels sit 5 pixels above their line; the right one starts 5 pixels right
                // of the last vertical line, computed from the X label count.
                if (arrayAchseY != null && arrayAchseY.Length >= x1)
                {
                    float xWert1 = p1.X - abstandYAchsenBeschriftung;
                    float xWert2 = p1.X + abstandYAchsenBeschriftungRechts + (arrayAchseX.Length - 1) * rasterWeiteX;
                    float yWert = p1.Y - UEBERHANG_UNTEN;// Y-5
                    graphic.DrawString(arrayAchseY[x1 - 1], Font, brush, xWert1, yWert);
                    if (arrayAchseRight != null)
                    {
                        // Right labels are indexed like the left ones, so
                        // BeschriftungenAchseYRechts needs at least as many entries as the left
                        // axis.
                        graphic.DrawString(arrayAchseRight[x1 - 1], Font, brush, xWert2, yWert);
                    }
                }
                pointStartCoord.Y = pointStartCoord.Y + rasterWeiteY;
            }

            //Paint y-axis
            pointStartCoord = new PointF(pointZero.X + globalOffsetX, pointZero.Y + globalOffsetY - UEBERHANG_UNTEN);
            // Vertical lines start UEBERHANG_UNTEN below the bottom axis. From origin Y - 5 they
            // run koordinatenSystemHoehe + 5, so they end exactly at the top horizontal line,
            // origin Y + height.
            for (int y1 = 1; y1 <= arrayAchseX.Length; y1++)
            {
                // The first and last vertical lines are the axes and use the thicker pen.
                if ((y1 == 1) || (y1 == anzahlYRasterLinien))
                {
                    pen.Width = ACHSEN_LINIEN_BREITE;
                }
                else
                {
                    pen.Width = RASTER_LINIEN_BREITE;
                }
                p1 = CalculatePanelPoint(pointStartCoord);

                p2 = CalculatePanelPoint(new PointF(pointStartCoord.X, pointStartCoord.Y + koordinatenSystemHoehe + UEBERHANG_UNTEN));

                graphic.DrawLine(pen, p1, p2);
                if (arrayAchseX != null)
                {
                    // X labels sit abstandXAchsenBeschriftung pixels below the lower end of each
                    // line and 5 pixels left of it.
                    float yWert = p1.Y + abstandXAchsenBeschriftung;
                    float xWert1 = p1.X - 5;
                    if (arrayAchseX.Length >= y1)
                    {
                        graphic.DrawString(arrayAchseX[y1 - 1], Font, brush, xWert1, yWert);
                    }
                }
                pointStartCoord.X = pointStartCoord.X + rasterWeiteX;
            }

            // read normkurves
            XmlNode nodeKurven = doc.SelectSingleNode(sPath + "/Normkurven");
            // The Normkurven and Beschriftungen nodes must exist, since both helpers walk them
            // without a null check; Trennlinie and EmbedGraphic are optional.
            PaintCurves(nodeKurven, graphic);

            // read Beschriftungen
            XmlNode nodeBeschriftung = doc.SelectSingleNode(sPath + "/Beschriftungen");
            PaintWords(nodeBeschriftung, graphic);

            // weiss durchziehen als Abtrenner
            XmlNode nodeTrennlinie = doc.SelectSingleNode(sPath + "/Trennlinie");
            // The white separator comes after curves and labels so it paints over them, and before
            // the measurement crosses so they stay visible.
            if (nodeTrennlinie != null)
            {
                PaintTrennlinie(nodeTrennlinie, graphic);
            }
            // The crosses come from the MessWerte field, not from the chart definition, and use
            // this chart's scale.
            PaintMesswerte(graphic);
            // readt eingebettete Graphic
            XmlNode nodeEmbedGraphic = doc.SelectSingleNode(sPath + "/EmbedGraphic");
            if (nodeEmbedGraphic != null)
            {
                // The embedded chart is drawn onto the same bitmap and graphics with its own grid
                // values and offset, which overwrite this chart's fields.
                string configName = nodeEmbedGraphic.Attributes["ConfigName"].Value;
                if ("FetalerWachstumsverlaufSSLSmall".Equals(configName))
                {
                    // For this config the SSL list replaces messWerte, and it stays there after
                    // the call returns, so later charts draw SSL points unless MessWerte is set
                    // again.
                    messWerte = sslMessWerte;
                }
                PaintCoordAndMeasureGraphic(configName, bmp, graphic, brush, pen);
            }
            return bmp;
        }

        /// <summary>
        /// Paint the trennline (weiße Linie ansprechen .NET 2.0 Grafikumgebung)
        /// </summary>
        /// <param name="beschriftungen">The beschriftungen-XmlNode</param>
        /// <param name="graphic">The Graphic represents a drawing surface.</param>
        private void PaintTrennlinie(XmlNode beschriftungen, Graphics graphic)
        {
            // Any exception, such as a missing attribute or an unparsable number, is swallowed and
            // no line is drawn.
            try
            {
                using (Pen myPen = new Pen(Color.White))
                {
                    // LinienStaerke is a pixel width, while start and end are chart values
                    // converted like curve points.
                    myPen.Width = System.Convert.ToSingle(beschriftungen.Attributes["LinienStaerke"].Value);

                    PointF aStart = CalculateCoordinatePoint(new PointF(Convert.ToSingle(beschriftungen.Attributes["StartX"].Value),
                        Convert.ToSingle(beschriftungen.Attributes["StartY"].Value)));
                    aStart.X = aStart.X + globalOffsetX;
                    aStart.Y = aStart.Y - globalOffsetY;

                    PointF aEnd = CalculateCoordinatePoint(new PointF(Convert.ToSingle(beschriftungen.Attributes["EndX"].Value),
                       Convert.ToSingle(beschriftungen.Attributes["EndY"].Value)));
                    aEnd.X = aEnd.X + globalOffsetX;
                    aEnd.Y = aEnd.Y - globalOffsetY;

                    graphic.DrawLine(myPen, aStart, aEnd);
                }
            }
            catch { }
        }

        /// <summary>
        /// Paint curves defined in XmlDocument <para>2.0 Grafikumgebung</para>
        /// </summary>
        /// <param name="curves">The curves-XmlNode</param>
        /// <param name="graphic">The Graphic represents a drawing surface.</param>
        private void PaintCurves(XmlNode curves, Graphics graphic)
        {
            // Enumerating an XmlNode walks its child nodes, one per curve.
            System.Collections.IEnumerator xList = curves.GetEnumerator();
            while (xList.MoveNext())
            {
                XmlNode curve = (XmlNode)xList.Current;
                // A curve's offsetY is added in chart units to the y of each of its Punkt nodes,
                // before conversion.
                float offsetY = 0;
                if (curve.Attributes["offsetY"] != null)
                {
                    offsetY = System.Convert.ToSingle(curve.Attributes["offsetY"].Value);
                }
                System.Collections.IEnumerator xL = curve.ChildNodes.GetEnumerator();
                System.Collections.ArrayList kurvenPunkte = new System.Collections.ArrayList();
                // Per-curve defaults: width 1 and a solid line.
                short linienStaerke = 1;
                bool gestrichelt = false;
                // fontStyle is declared per curve, so once a Bold label sets it, later labels of
                // the same curve stay bold even when their Bold is false.
                FontStyle fontStyle = FontStyle.Regular;
                PointF? startPoint = null;
                while (xL.MoveNext())
                {
                    XmlNode kurve = (XmlNode)xL.Current;
                    // This parsing is not inside a try, so a missing or unparsable attribute
                    // throws out of CreateChart.
                    switch (kurve.Name)
                    {
                        case "Linienstaerke":
                            linienStaerke = System.Convert.ToInt16(kurve.Attributes["value"].Value);
                            break;

                        case "gestrichelt":
                            gestrichelt = System.Convert.ToBoolean(kurve.Attributes["value"].Value);
                            break;

                        case "Punkt":
                            startPoint = new PointF(System.Convert.ToSingle(kurve.Attributes["x"].Value),
                                 System.Convert.ToSingle(kurve.Attributes["y"].Value) + offsetY);

                            // The nullable PointF holds a value here and is boxed as a PointF,
                            // which PaintCurve reads back.
                            kurvenPunkte.Add(startPoint);
                            break;

                        case "Linienbeschriftung":
                            string text = kurve.Attributes["Text"].Value;
                            if (System.Convert.ToBoolean(kurve.Attributes["Bold"].Value))
                            {
                                fontStyle = FontStyle.Bold;
                            }
                            Font fo = new Font(kurve.Attributes["FontFamily"].Value, System.Convert.ToSingle(kurve.Attributes["Size"].Value), fontStyle);
                            int rotation = System.Convert.ToInt16(kurve.Attributes["Rotation"].Value);
                            // A label is placed at the last Punkt read before it, shifted by dX
                            // and dY in chart units; a label before any Punkt is not drawn.
                            if (startPoint != null)
                            {
                                PaintWord(text, fo, new PointF((
                                       startPoint).Value.X + System.Convert.ToSingle(kurve.Attributes["dX"].Value),
                                         (startPoint).Value.Y + System.Convert.ToSingle(kurve.Attributes["dY"].Value)),
                                    rotation, graphic);
                            }
                            fo.Dispose();
                            break;

                    }//switch
                }//while
                // Width and dash style apply to the whole curve, wherever they appear among the
                // points.
                PaintCurve(kurvenPunkte, linienStaerke, gestrichelt, graphic);
            }//while
        }

        /// <summary>
        /// Paint text drawn defined in XmlNode beschriftungen
        /// </summary>
        /// <param name="beschriftungen">The beschriftungen-XmlNode</param>
        /// <param name="graphic">The Graphic represents a drawing surface.</param>
        private void PaintWords(XmlNode beschriftungen, Graphics graphic)
        {
            // Each child is one free label; X, Y and the optional offsetY are chart values, so
            // labels follow the grid scale.
            System.Collections.IEnumerator xList = beschriftungen.ChildNodes.GetEnumerator();
            while (xList.MoveNext())
            {
                XmlNode beschriftung = (XmlNode)xList.Current;
                string text = beschriftung.Attributes["Text"].Value;
                FontStyle fontStyle = FontStyle.Regular;
                if (System.Convert.ToBoolean(beschriftung.Attributes["Bold"].Value))
                {
                    fontStyle = FontStyle.Bold;
                }
                Font fo = new Font(beschriftung.Attributes["FontFamily"].Value, System.Convert.ToSingle(beschriftung.Attributes["Size"].Value), fontStyle);
                // Rotation in degrees, clockwise, parsed as a 16-bit integer.
                int rotation = System.Convert.ToInt16(beschriftung.Attributes["Rotation"].Value);
                float offsetY = 0;
                if (beschriftung.Attributes["offsetY"] != null)
                {
                    offsetY = Convert.ToSingle(beschriftung.Attributes["offsetY"].Value);
                }

                PaintWord(text, fo,
                    new PointF(System.Convert.ToSingle(beschriftung.Attributes["X"].Value),
                    System.Convert.ToSingle(beschriftung.Attributes["Y"].Value) + offsetY),
                    rotation, graphic);
                fo.Dispose();
            }
        }

        /** 
         * Paint curve by given curve points XmlNode<para>2.0 Grafikumgebung</para>
         * @param kurvenPunkte The curve points XmlNode
         * @param linienstaerke The width of the curve
         * @param gestrichelt Artz der Curve-Linie
         * @param graphic The Graphic represents a drawing surface.
         */

        private void PaintCurve(System.Collections.ArrayList kurvenPunkte, int stiftBreite, bool gestrichelt, Graphics graphic)
        {
            try
            {
                Pen myPen = new Pen(Color.Black);
                myPen.Width = stiftBreite;
                if (gestrichelt)
                {
                    myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }

                // Points are converted to pixels and shifted by the global offset, as in the other
                // helpers.
                PointF[] points = new PointF[kurvenPunkte.Count];
                int j = 0;
                foreach (PointF p in kurvenPunkte)
                {
                    points[j] = CalculateCoordinatePoint(p);
                    points[j].X = points[j].X + globalOffsetX;
                    points[j].Y = points[j].Y - globalOffsetY;
                    j++;
                }
                using (myPen)
                {
                    // DrawCurve draws a cardinal spline through the points rather than straight
                    // segments; any exception is swallowed and the curve is left out.
                    graphic.DrawCurve(myPen, points);
                }
            }
            catch { }
        }

        /// <summary>
        /// Paint a word <para>2.0 Grafikumgebung</para>
        /// </summary>
        /// <param name="word">The text to draw</param>
        /// <param name="font"> The Font to draw</param>
        /// <param name="location">The location </param>
        /// <param name="rotation">Clockwise (0,90,180,341) not Range (-180,180)</param>
        /// <param name="grf">The Graphic represents a drawing surface.</param>
        private void PaintWord(string word, Font font, PointF location, int rotation, Graphics grf)
        {
            try
            {
                // location arrives in chart units and is converted here, so callers pass chart
                // values.
                location = CalculateCoordinatePoint(location);
                location.X = location.X + globalOffsetX;
                location.Y = location.Y - globalOffsetY;

                // The rotation is appended around the text position, so a rotated word turns
                // about its own anchor. Undoing it with the negated angle restores the transform.
                grf.TranslateTransform(-location.X, -location.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
                grf.RotateTransform(rotation, System.Drawing.Drawing2D.MatrixOrder.Append);
                grf.TranslateTransform(location.X, location.Y, System.Drawing.Drawing2D.MatrixOrder.Append);

                // A new brush in schriftfarbe is made for each word.
                Brush brush = new SolidBrush(schriftfarbe);
                grf.DrawString(word, font, brush, location);
                brush.Dispose();

                grf.TranslateTransform(-location.X, -location.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
                grf.RotateTransform(rotation * (-1), System.Drawing.Drawing2D.MatrixOrder.Append);
                grf.TranslateTransform(location.X, location.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            catch { }
        }

        /// <summary>
        /// Übergibt ein korrektes Koordinatentupel zum zeichnen für die Clientseite.
        /// </summary>
        private PointF CalculatePanelPoint(PointF koordinatenPoint)
        {
            // Flips Y from bottom-up to image rows, so with height 700 a Y of 60 becomes row 640;
            // X passes through unchanged.
            koordinatenPoint.Y = imageHoehe - koordinatenPoint.Y;

            return koordinatenPoint;
        }

        /// <summary>
        /// Berechnet ein Koordinatenpunkt durch das Zeichenpunkt (2.0 Grafikumgebung)
        /// </summary>
        private PointF CalculateCoordinatePoint(PointF koordinatenPoint)
        {
            // Uses pointZero without the global offset, which callers add afterwards. Example:
            // startwertX 10, rasterWeiteX 20 and xEinheitenJeRaster 2 map value 16 to (16 - 10) *
            // 20 / 2 + 40 = 100 pixels.
            koordinatenPoint.X = ((koordinatenPoint.X - startwertX) * rasterWeiteX / xEinheitenJeRaster) + pointZero.X;
            // Example: startwertY 0, rasterWeiteY 25 and yEinheitenJeRaster 5 map value 20 to 20 *
            // 25 / 5 + 60 = 160, which the flip turns into row 700 - 160 = 540.
            koordinatenPoint.Y = ((koordinatenPoint.Y - startwertY) * rasterWeiteY / yEinheitenJeRaster) + pointZero.Y;
            return CalculatePanelPoint(koordinatenPoint);

        }

        /** 
         * Paint measured values.
         */
        private void PaintMesswerte(Graphics grafic)
        {
            try
            {
                Pen myPen = new Pen(messpunktFarbeNorm);
                myPen.Width = 2;
                //Zentrum des Meßpunktes
                PointF zentrum;
                // Kreuz des Meßpunktes
                PointF xAchseOOL;
                PointF xAchseUPL;
                PointF yAchseUPL;
                PointF yAchseOOL;
                // Each point is drawn as an X-shaped cross of two diagonals reaching 3 pixels to
                // each side of the centre, 6 by 6 pixels in all.
                int halbeZentrumLaenge = 3;

                if (null != messWerte)
                {
                    // An entry that is not a float[] throws, the exception is caught below, and
                    // the remaining points are not drawn.
                    foreach (float[] mp in messWerte)
                    {
                        // The int literal converts to float, so points whose Y value is exactly 0
                        // are skipped.
                        if (!mp[1].Equals(0))
                        {
                            zentrum = CalculateCoordinatePoint(new PointF(mp[0], mp[1]));
                            zentrum.X = zentrum.X + globalOffsetX;
                            zentrum.Y = zentrum.Y - globalOffsetY;

                            xAchseOOL = new PointF(zentrum.X - halbeZentrumLaenge, zentrum.Y - halbeZentrumLaenge);
                            xAchseUPL = new PointF(zentrum.X + halbeZentrumLaenge, zentrum.Y - halbeZentrumLaenge);
                            yAchseUPL = new PointF(zentrum.X - halbeZentrumLaenge, zentrum.Y + halbeZentrumLaenge);
                            yAchseOOL = new PointF(zentrum.X + halbeZentrumLaenge, zentrum.Y + halbeZentrumLaenge);
                            grafic.DrawLine(myPen, xAchseOOL, yAchseOOL);
                            grafic.DrawLine(myPen, xAchseUPL, yAchseUPL);
                        }

                    }
                }
                myPen.Dispose();
            }
            catch { }

        }
        #endregion
        

    }
}
