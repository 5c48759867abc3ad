namespace OscilloControl
{
    /// <summary>
    /// Records exchanged between OscilloControl and its SceltaBytes dialog: one slot per series.
    /// </summary>
    public class Strutture
    {
        /// <summary>
        /// How a series is plotted: all its bytes as one curve (AllBytes, named Title), or up to
        /// eight byte ranges (SubBytes), each enabled by EnableBytesN, named TitleN, from byte
        /// StartByteN to EndByteN (base 0, low byte first) and scaled by RatioN. The range fields
        /// are the dialog's texts.
        /// </summary>
        public struct ItemsDetailsT
        {
            public bool AllBytes;
            public bool SubBytes;
            public bool EnableBytes1, EnableBytes2, EnableBytes3, EnableBytes4, EnableBytes5, EnableBytes6, EnableBytes7, EnableBytes8;
            public string Title;
            public string Title1, Title2, Title3, Title4, Title5, Title6, Title7, Title8;
            public string StartByte1, StartByte2, StartByte3, StartByte4, StartByte5, StartByte6, StartByte7, StartByte8;
            public string EndByte1, EndByte2, EndByte3, EndByte4, EndByte5, EndByte6, EndByte7, EndByte8;
            public string Ratio1, Ratio2, Ratio3, Ratio4, Ratio5, Ratio6, Ratio7, Ratio8;
        }

        /// <summary>
        /// A series found in the capture: its id and how many bytes one of its samples holds.
        /// </summary>
        public struct SontSeriesFindT
        {
            public string NumID;
            public int totBytes;
        }
    }
}
