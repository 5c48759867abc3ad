using System;

namespace DLL_DrawSheet.Strutture
{
    public enum MEASURE_UNIT
    {
        MM,
        POLL,
        POLL_FRAZ,
        POLL_TAIW
    }

    /// <summary>
    /// Cut data of one sheet; n_NumTagli counts the used entries of p_Taglio, which FindCoords
    /// reads in that range.
    /// </summary>
    public struct DatiTaglioT
    {
        public double d_XPrim;
        public double d_YPrim;
        public double d_SbordX;
        public double d_SbordY;
        public Int16 n_NumTagli;
        public Int16 n_NumSag;
        public TaglioSingoloT[] p_Taglio;
        public DimSagT[] p_Sagoma;
        public Int16 n_Cavalletto;
        public string s_DataName;
        public Int16 n_DataType;
        public Int16 n_OptBlock;
        public Int16 n_FirstBlock;
        public Int16 n_LastBlock;
        public Int16 n_NumeroBlocchi;
        public Int16 n_Modified;
        public Int16 n_OptMode;

        public double d_Thick;
        public double d_ThickOrig;
        public DataEstT[] p_DatiEstesi;

        public Int16 n_WorkMode;  //-1 non gestit0, 0 rettangolare, 1 specificato mola, 2 specificata sagoma	
        public double d_LenghtRett; //-1 non gestito specifica lunghezza sloscio dei rettangoli
        public double d_LenghtSag; //-1 non gestito specifica lunghezza sloscio delle sagoma
        public double d_ProfsSag; //-1 non gestito specifica lunghezza 

        public string s_codice_vetro;
        public string s_descrizione_vetro;
    }
}
