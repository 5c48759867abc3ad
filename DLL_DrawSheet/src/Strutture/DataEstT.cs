/*
 * Extended per-piece record: size, quantity, shape index, order, position, customer, rack number,
 * edge position and description, held as plain fields.
 */
using System;

namespace DLL_DrawSheet.Strutture
{
    public struct DataEstT
    {
        public Int16 n_Cnt;
        public double d_Length;
        public double d_Height;
        public Int16 n_Quant;
        public Int16 n_ShapeIndex;
        public string s_Order;
        public Int16 n_Position;
        public string s_Customer;
        public string s_RackNumber;
        public Int16 n_PositionEdge;
        public string s_Descr;
    }
}
