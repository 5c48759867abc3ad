using System;

namespace DLL_DrawSheet.Strutture
{
   /// <summary>
   /// Struttura
   /// </summary>
   public struct DimSagT
   {
      /// <summary>
      /// Nome Sagoma
      /// </summary>
      public String s_Nome;
      /// <summary>
      /// Campioni Sagoma
      /// </summary>
      public int n_CampioniCut;
      /// <summary>
      /// Campioni Molatura
      /// </summary>
      public int n_CampioniMol;
      /// <summary>
      /// Punto Inizio
      /// </summary>
      public double d_XPrim;
      /// <summary>
      /// Punto Inizio
      /// </summary>
      public double d_YPrim;
      /// <summary>
      /// Punto Inizio
      /// </summary>
      public double d_Inizio_x;
      /// <summary>
      /// Punto Inizio
      /// </summary>
      public double d_Inizio_y;
      /// <summary>
      /// Punto Inizio
      /// </summary>
      public double d_Inizio_z;
      /// <summary>
      /// Punto Fine
      /// </summary>
      public double d_Fine_x;
      /// <summary>
      /// Punto Fine
      /// </summary>
      public double d_Fine_y;
      /// <summary>
      /// Punto Fine
      /// </summary>
      public double d_Fine_z;
      /// <summary>
      /// Dimensione minima su x
      /// </summary>
      public double d_XMin;
      /// <summary>
      /// Dimensione massima su x
      /// </summary>
      public double d_XMax;
      /// <summary>
      /// Dimensione minima su y
      /// </summary>
      public double d_YMin;
      /// <summary>
      /// Dimensione massima su y
      /// </summary>
      public double d_YMax;
      /// <summary>
      /// Lunghezza
      /// </summary>
      public double d_Lenght;
      /// <summary>
      /// Whether the shape data has been loaded.
      /// </summary>
      public double d_NumProf;
      public bool b_SagLoaded;
   }
}
