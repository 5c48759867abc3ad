// OscilloControl: plots an oscilloscope capture and lets the operator group a series' bytes
// (SceltaBytes).
//
// Capture file (the controller writes programPath\Oscillo.smp; .wgp, .wgd and .txt files are
// read the same way): plain text, one record a line, fields separated by ';', numbers in the
// invariant culture ('.' as decimal point). Empty lines and lines starting with '#' are skipped.
//   first line:  TIME;<NumID>:<totBytes>;<NumID>:<totBytes>;...   one column per series
//   then:        <time in ms>;<value>;<value>;...                   one line per sample
// NumID names the series (POSn, ERRn, DACn, ADCn, CURn for axis or channel n, INn / OUTn for the
// n-th tagged I/O word); totBytes (1 to 8) is the width of one sample. A value is the sample as a
// number; an I/O word is written as its unsigned integer, so its bytes can be grouped (byte 0 is
// the low byte).
// Example:
//   TIME;POS0:4;IN0:2
//   0;10.5;513
//   2;10.75;1
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

namespace OscilloControl
{
    public partial class OscilloControl : UserControl
    {
        private Color[] curveColor = new Color[] { Color.Blue, Color.Red, Color.Magenta, Color.Cyan, Color.Black, Color.Green, Color.Maroon };
        private Color[] fillColors = new Color[0];
        private bool useMultipleYAxis;
        private string currentSampleFile = "";
        private Strutture.SontSeriesFindT[] sontSeries = new Strutture.SontSeriesFindT[0];
        private Strutture.ItemsDetailsT[] itemDetails = new Strutture.ItemsDetailsT[0];
        private double[] tempi = new double[0];
        private double[][] valori = new double[0][];

        public OscilloControl()
        {
            InitializeComponent();
            SetDefaultValues();
        }

        /// <summary>Colour of each curve, in series order (repeats when there are more curves).</summary>
        public Color[] CurveColor
        {
            get { return curveColor; }
            set { curveColor = value ?? new Color[0]; }
        }

        /// <summary>Fill under each curve, in series order; empty for no fill.</summary>
        public Color[] FillColors
        {
            get { return fillColors; }
            set { fillColors = value ?? new Color[0]; }
        }

        /// <summary>One Y axis for each curve instead of one shared Y axis.</summary>
        public bool UseMultipleYAxis
        {
            get { return useMultipleYAxis; }
            set { useMultipleYAxis = value; Disegna(); }
        }

        public string GetCurrentSampleFileName()
        {
            return currentSampleFile;
        }

        /// <summary>Empties the graph and sets its titles.</summary>
        public void SetDefaultValues()
        {
            GraphPane pane = zg_Grafico.GraphPane;
            pane.Title.Text = "Oscilloscope";
            pane.XAxis.Title.Text = "Time (ms)";
            pane.Legend.IsVisible = true;
            sontSeries = new Strutture.SontSeriesFindT[0];
            itemDetails = new Strutture.ItemsDetailsT[0];
            tempi = new double[0];
            valori = new double[0][];
            currentSampleFile = "";
            lbl_File.Text = "";
            btn_Bytes.Enabled = false;
            Disegna();
        }

        /// <summary>Reads a capture (format at the top of this file) and plots it.</summary>
        public void LoadSampleFile(string fileName)
        {
            List<string> righe = new List<string>();
            foreach (string riga in File.ReadAllLines(fileName))
            {
                if (riga.Trim() != "" && !riga.TrimStart().StartsWith("#")) righe.Add(riga.Trim());
            }
            if (righe.Count == 0) throw new FormatException(fileName + ": no header line");

            string[] intestazione = righe[0].Split(';');
            Strutture.SontSeriesFindT[] serie = new Strutture.SontSeriesFindT[intestazione.Length - 1];
            for (int s = 0; s < serie.Length; s++)
            {
                string[] campi = intestazione[s + 1].Split(':');
                serie[s].NumID = campi[0].Trim();
                serie[s].totBytes = campi.Length > 1 ? int.Parse(campi[1], CultureInfo.InvariantCulture) : 4;
            }
            double[] t = new double[righe.Count - 1];
            double[][] v = new double[serie.Length][];
            for (int s = 0; s < serie.Length; s++) v[s] = new double[t.Length];
            for (int r = 1; r < righe.Count; r++)
            {
                string[] campi = righe[r].Split(';');
                if (campi.Length != serie.Length + 1)
                    throw new FormatException(fileName + ": line " + (r + 1) + " has " + campi.Length + " fields, " + (serie.Length + 1) + " expected");
                t[r - 1] = double.Parse(campi[0], CultureInfo.InvariantCulture);
                for (int s = 0; s < serie.Length; s++) v[s][r - 1] = double.Parse(campi[s + 1], CultureInfo.InvariantCulture);
            }

            // A new capture of the same series keeps the byte grouping chosen before.
            bool stesseSerie = serie.Length == sontSeries.Length;
            for (int s = 0; stesseSerie && s < serie.Length; s++) stesseSerie = serie[s].NumID == sontSeries[s].NumID;
            if (!stesseSerie)
            {
                itemDetails = new Strutture.ItemsDetailsT[serie.Length];
                for (int s = 0; s < serie.Length; s++)
                {
                    itemDetails[s].AllBytes = true;
                    itemDetails[s].Title = serie[s].NumID;
                }
            }
            sontSeries = serie;
            tempi = t;
            valori = v;
            currentSampleFile = fileName;
            lbl_File.Text = fileName;
            btn_Bytes.Enabled = serie.Length > 0;
            Disegna();
        }

        /// <summary>Opens SceltaBytes on the loaded series and plots the grouping chosen.</summary>
        private void btn_Bytes_Click(object sender, EventArgs e)
        {
            SceltaBytes scelta = new SceltaBytes();
            // SceltaBytes holds 100 slots and pairs list position i with slot i: the series fill
            // the leading slots in order.
            for (int s = 0; s < sontSeries.Length && s < 100; s++)
            {
                scelta.in_sontSeries[s] = sontSeries[s];
                scelta.out_itemDetails[s] = itemDetails[s];
            }
            if (scelta.ShowDialog(this) == DialogResult.OK)
            {
                for (int s = 0; s < sontSeries.Length && s < 100; s++) itemDetails[s] = scelta.out_itemDetails[s];
                Disegna();
            }
        }

        /// <summary>
        /// The curves to plot: one per series in all-bytes mode, one per enabled byte range in
        /// separated mode.
        /// </summary>
        private List<KeyValuePair<string, double[]>> Curve()
        {
            List<KeyValuePair<string, double[]>> curve = new List<KeyValuePair<string, double[]>>();
            for (int s = 0; s < sontSeries.Length; s++)
            {
                Strutture.ItemsDetailsT d = itemDetails[s];
                if (!d.SubBytes)
                {
                    curve.Add(new KeyValuePair<string, double[]>(d.Title == null || d.Title == "" ? sontSeries[s].NumID : d.Title, valori[s]));
                    continue;
                }
                bool[] abilita = { d.EnableBytes1, d.EnableBytes2, d.EnableBytes3, d.EnableBytes4, d.EnableBytes5, d.EnableBytes6, d.EnableBytes7, d.EnableBytes8 };
                string[] titoli = { d.Title1, d.Title2, d.Title3, d.Title4, d.Title5, d.Title6, d.Title7, d.Title8 };
                string[] inizi = { d.StartByte1, d.StartByte2, d.StartByte3, d.StartByte4, d.StartByte5, d.StartByte6, d.StartByte7, d.StartByte8 };
                string[] fini = { d.EndByte1, d.EndByte2, d.EndByte3, d.EndByte4, d.EndByte5, d.EndByte6, d.EndByte7, d.EndByte8 };
                string[] ratio = { d.Ratio1, d.Ratio2, d.Ratio3, d.Ratio4, d.Ratio5, d.Ratio6, d.Ratio7, d.Ratio8 };
                for (int k = 0; k < 8; k++)
                {
                    if (!abilita[k]) continue;
                    int primo = int.Parse(inizi[k], CultureInfo.InvariantCulture);
                    int ultimo = int.Parse(fini[k], CultureInfo.InvariantCulture);
                    double fattore = ratio[k] == null || ratio[k].Trim() == "" ? 1.0 : double.Parse(ratio[k], CultureInfo.InvariantCulture);
                    int nBit = 8 * (ultimo - primo + 1);
                    ulong maschera = nBit >= 64 ? ulong.MaxValue : (1UL << nBit) - 1;
                    double[] y = new double[valori[s].Length];
                    for (int i = 0; i < y.Length; i++)
                    {
                        ulong grezzo = unchecked((ulong)(long)valori[s][i]);
                        y[i] = (primo >= 8 ? 0 : (grezzo >> (8 * primo)) & maschera) * fattore;
                    }
                    string titolo = titoli[k] == null || titoli[k] == "" ? sontSeries[s].NumID + "[" + primo + "-" + ultimo + "]" : titoli[k];
                    curve.Add(new KeyValuePair<string, double[]>(titolo, y));
                }
            }
            return curve;
        }

        private void Disegna()
        {
            GraphPane pane = zg_Grafico.GraphPane;
            pane.CurveList.Clear();
            pane.YAxisList.Clear();
            int n = 0;
            foreach (KeyValuePair<string, double[]> curva in Curve())
            {
                Color colore = curveColor.Length > 0 ? curveColor[n % curveColor.Length] : Color.Blue;
                int asse = 0;
                if (useMultipleYAxis || pane.YAxisList.Count == 0)
                {
                    asse = pane.AddYAxis(useMultipleYAxis ? curva.Key : "Value");
                    if (useMultipleYAxis)
                    {
                        pane.YAxisList[asse].Color = colore;
                        pane.YAxisList[asse].Title.FontSpec.FontColor = colore;
                        pane.YAxisList[asse].Scale.FontSpec.FontColor = colore;
                    }
                }
                LineItem linea = pane.AddCurve(curva.Key, tempi, curva.Value, colore, SymbolType.None);
                linea.YAxisIndex = asse;
                if (fillColors.Length > 0) linea.Line.Fill = new Fill(fillColors[n % fillColors.Length]);
                n++;
            }
            if (pane.YAxisList.Count == 0) pane.AddYAxis("Value");
            zg_Grafico.AxisChange();
            zg_Grafico.Invalidate();
        }
    }
}
