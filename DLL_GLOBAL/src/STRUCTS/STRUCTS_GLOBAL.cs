/*
 * Groups two plain data structs inside a class that has only an empty constructor and no members
 * of its own.
 */
using System.Drawing;

namespace DLL_GLOBAL.STRUCTS
{
    public class STRUCTS_GLOBAL
    {
        public STRUCTS_GLOBAL()
        { }
        /// <summary>
        /// Value type of mixed text, double and int fields; assigning it copies every field.
        /// </summary>
        public struct Thick
        {
            public string thickTestina;
            public string thickNome;
            public double thickMinRett;
            public double thickMaxRett;
            public double thickMinSag;
            public double thickMaxSag;
            public int thickVelSoglia;
            public int thickTDiscTest;
            public int thickVelRett;
            public int thickVelSag;
            public double thickPresApp;
            public double thickIncrPresTaglio;
            public string thickNote;
            public string thickCutTool;
        };

        public struct currInfoDGV
        {
            /// <summary>
            /// System.Drawing.Point, a value type holding integer X and Y.
            /// </summary>
            public System.Drawing.Point cellAddr;
            public int cellValue;
            public int indexCut;
        };        
    }

}
