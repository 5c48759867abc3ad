using System;

namespace PELLATRA
{
    /// <summary>
    /// The six reverse-axis flags of CutDiagramManipulation (X, Y, Z, W, Q, R in that order).
    /// </summary>
    public class CutDiagramManipulationEventArgs : EventArgs
    {
        public bool ReverseX;
        public bool ReverseY;
        public bool ReverseZ;
        public bool ReverseW;
        public bool ReverseQ;
        public bool ReverseR;

        public CutDiagramManipulationEventArgs(bool reverseX, bool reverseY, bool reverseZ, bool reverseW, bool reverseQ, bool reverseR)
        {
            ReverseX = reverseX;
            ReverseY = reverseY;
            ReverseZ = reverseZ;
            ReverseW = reverseW;
            ReverseQ = reverseQ;
            ReverseR = reverseR;
        }
    }
}
