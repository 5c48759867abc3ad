#region Usings

using System.Drawing.Drawing2D;

#endregion

namespace DLL_DrawSheet {
    /// <summary>
    /// Plain holder of the outlines for one sheet preview; it creates no paths itself, so every
    /// property stays null until the drawing code assigns one.
    /// </summary>
    internal class OptiGraphicsPathsT {
        #region Fields

        /// <summary>
        /// The six cut fields are separate so each level of cut lines can be stroked with its own
        /// pen.
        /// </summary>
        private GraphicsPath _xCut;

        private GraphicsPath _yCut;

        private GraphicsPath _zCut;

        private GraphicsPath _wCut;

        private GraphicsPath _qCut;

        private GraphicsPath _rCut;

        /// <summary>
        /// Open and normal cut shapes are kept apart so that open outlines are never closed or
        /// filled together with normal ones.
        /// </summary>
        private GraphicsPath _openCutShapes;

        private GraphicsPath _normalCutShapes;

        private GraphicsPath _grinding;

        private GraphicsPath _xTrim;

        private GraphicsPath _yTrim;

        #endregion


        #region Public Properties

        /// <summary>
        /// X cut lines list of lines
        /// </summary>

        public GraphicsPath XCut {
            // The getter returns the stored instance itself, so callers that add figures change
            // the path this object holds.
            get { return _xCut; }
            // Setting a new path does not dispose the old one; whoever assigned it still owns it.
            set { _xCut = value; }
        }

        /// <summary>
        /// Y lines list of lines
        /// </summary>

        public GraphicsPath YCut {
            get { return _yCut; }
            set { _yCut = value; }
        }

        /// <summary>
        /// Z cut lines list of lines
        /// </summary>
        public GraphicsPath ZCut {
            get { return _zCut; }
            set { _zCut = value; }
        }

        /// <summary>
        /// W cut lines list of lines
        /// </summary>
        public GraphicsPath WCut {
            get { return _wCut; }
            set { _wCut = value; }
        }

        /// <summary>
        /// Q cut lines list of lines
        /// </summary>
        public GraphicsPath QCut {
            get { return _qCut; }
            set { _qCut = value; }
        }

        /// <summary>
        /// R cut lines list of lines
        /// </summary>

        public GraphicsPath RCut {
            get { return _rCut; }
            set { _rCut = value; }
        }

        /// <summary>
        /// lines list of cut shapes
        /// </summary>
        public GraphicsPath OpenCutShapes {
            get { return _openCutShapes; }
            set { _openCutShapes = value; }
        }

        /// <summary>
        /// Normal cut shapes, stored separately from the open ones.
        /// </summary>
        public GraphicsPath NormalCutShapes {
            get { return _normalCutShapes; }
            set { _normalCutShapes = value; }
        }

        /// <summary>
        /// lines list of grinding shapes
        /// </summary>
        public GraphicsPath Grinding {
            get { return _grinding; }
            set { _grinding = value; }
        }

        /// <summary>
        /// path of x trim lines
        /// </summary>
        public GraphicsPath XTrim {
            get { return _xTrim; }
            set { _xTrim = value; }
        }

        /// <summary>
        /// path of y trim lines
        /// </summary>
        public GraphicsPath YTrim {
            get { return _yTrim; }
            set { _yTrim = value; }
        }

        #endregion


    }
}
