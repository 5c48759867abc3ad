/*
 * Wraps the native shapelib.dll so that a Windows Forms host can open, edit, draw and save shapes
 * through a numbered shape manager instance. Active turns the library on and off: it calls SetPath
 * and then InitGW on the way on, and CloseGW on the way off. NewParamShapeCreate creates or reuses
 * a manager, pushes the cached settings to it and registers two callbacks. Native code calls those
 * callbacks, which reload myShape and queue a message to a hidden GWNotifyForm, whose WndProc then
 * redraws, pumps events or refreshes the preview. Most settings are properties that cache a value
 * and, while a manager exists, forward it through ExecuteAction as a text command. The process
 * current directory and the file OptyWinPath\SHAPE\OPTYTMP.SAG are shared state, and several
 * methods use that file instead of myShape.NameOPS when it exists.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;

namespace Priteno.Interop.GW
{
	/// <summary>
	/// GW_Interop.
	/// </summary>
	public class GW_Interface : StartInteropClass
	{	private const int WM_USER = 0x0400;
		/// <summary>
		/// Message codes routed by GWNotifyForm.WndProc, offset from the Windows WM_USER base
		/// 0x0400: WM_USER1 is 0x040A and WM_CSHARP is 0x0414. WM_USER leads to a redraw, WM_USER1
		/// to Application.DoEvents, and WM_CSHARP to a reselect followed by a preview.
		/// </summary>
		private const int WM_USER1 = WM_USER+10;
		private const int WM_CSHARP = WM_USER + 20;
		/// <summary>
		/// Backing field for NameParametrica. NewParamShapeCreate and FreeParamsAndDrawParam treat
		/// null and "" the same, as "no parametric shape", which selects the fixed-shape path.
		/// </summary>
		private string FNameParametrica;

		/// <summary>
		/// Queues the message to the notify form that owns hWnd; its WndProc handles it after the
		/// current call has returned.
		/// </summary>
		public static IntPtr PostMessage( IntPtr hWnd, int msg, int wParam, int lParam)
		{	((GWNotifyForm)Control.FromHandle(hWnd)).PostMessage(msg, wParam, lParam);
			// The result is a constant zero whatever the queued handler later does, so it carries
			// no status.
			return IntPtr.Zero;
		}

		/// <summary>
		/// P/Invoke declarations for shapelib.dll, using the default ANSI marshalling. Each
		/// StringBuilder argument is passed as a writable character buffer, and its capacity is the
		/// room the native side gets to write into. That is why callers build output buffers with
		/// explicit capacities such as 256 or 5000.
		/// </summary>
		public class GW_Interop
		{	
			/// <summary>
			/// Callback signature that native code invokes with the manager instance number;
			/// ModifyParamActExecute and ScelgoParamActExecute match it.
			/// </summary>
			public delegate void TNotifyEventD2CS(int ShapeManagerInstance);

			/// <summary>
			/// The first call into shapelib.dll loads the DLL, so InitGW wraps this call in
			/// try/catch to turn a missing DLL or entry point into the -9999 return code.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="SetOptyLibDelphi")]
			public static extern int SetOptyLibDelphi(int op);

			[DllImport("shapelib.dll", EntryPoint="ShapeLibInit")]
			public static extern int ShapeLibInit(System.Text.StringBuilder WorkPath);

			[DllImport("shapelib.dll", EntryPoint="ShapeLibClose")]
			public static extern int ShapeLibClose();

			[DllImport("shapelib.dll", EntryPoint="ShapeLibSetOptyPath")]
			public static extern int ShapeLibSetOptyPath(System.Text.StringBuilder OptyWinPath);

			[DllImport("shapelib.dll", EntryPoint="ShapeLibNewParamExRC")]
			public static extern int ShapeLibNewParamExRC(int ShapeManagerInstance);

			/// <summary>
			/// The ref doubles and the ref int are filled by the native side, so the caller must
			/// pass variables rather than values.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="ShapeLibNewParamExCreate")]
			public static extern int ShapeLibNewParamExCreate(IntPtr hwnd, int ShapeManagerInstance, System.Text.StringBuilder Sagoma, int istepIni, int iTipoImport, 
				ref double x, ref double y, ref int nrParam,
				double RifMin, double Ang, int DelPrim, int DrawSpeculare,
				double tol, double Rotateshape, int height, int width, int ColorFamGrid, int ColorParamGrid);

			/// <summary>
			/// Fills the shape name into Sagoma, the origin size into x and y, the parameter count
			/// into nrParam, and a flag into PeekParam, and writes error text into Errori. Callers
			/// treat a return of -1 as failure.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="ShapeLibNewParamExGetInfoShape")]
			public static extern int ShapeLibNewParamExGetInfoShape(int ShapeManagerInstance, 
				System.Text.StringBuilder Sagoma,
				ref double x, ref double y, ref int nrParam, ref int PeekParam,
				System.Text.StringBuilder Errori);

			[DllImport("shapelib.dll", EntryPoint="ShapeLibNewParamExCreateAndDraw")]
			public static extern int ShapeLibNewParamExCreateAndDraw(IntPtr hwnd, int ShapeManagerInstance, System.Text.StringBuilder NameParam, int istepIni, int iTipoImport,
				ref double x, ref double y, ref int nrParam,
				double RifMin, double Ang, int DelPrim, int DrawSpeculare,
				double tol, double Rotateshape, int height, int width);

			[DllImport("shapelib.dll", EntryPoint="ShapeLibNewParamExFree")]
			public static extern int ShapeLibNewParamExFree(int ShapeManagerInstance);

			/// <summary>
			/// Registers two callbacks, the first for modify and the second for select. The
			/// delegates must stay referenced from managed code for as long as native code can call
			/// them.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="ShapeLibNewParamExSetTNotifyEventD2CS")]
			public static extern void ShapeLibNewParamExSetTNotifyEventD2CS(int ShapeManagerInstance, TNotifyEventD2CS delegateModifyTNotifyEventD2CS, TNotifyEventD2CS delegateSegliTNotifyEventD2CS);

			/// <summary>
			/// Generic text command channel used by ExecuteAction: names ending in "?" are read
			/// back through StrOut and StrType, and names of the form "Name=value" set a value.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="GlobalExecuteAction")]
			public static extern void GlobalExecuteAction(System.Text.StringBuilder ActionName,
				ref System.Text.StringBuilder StrOut, ref System.Text.StringBuilder StrType);

			/// <summary>
			/// Reads parameter number i of the named shape into three caller-supplied buffers:
			/// name, value and type.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="GetParamDelphi")]
			public static extern void GetParamDelphi(System.Text.StringBuilder NomeSAG,
				int i, System.Text.StringBuilder nameP, System.Text.StringBuilder valP, System.Text.StringBuilder tipoP);

			/// <summary>
			/// Fills Rifili with a ";"-separated list of "name=value" pairs, which the two callback
			/// handlers split apart.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="GetRifiliDelphi")]
			public static extern void GetRifiliDelphi(System.Text.StringBuilder NomeSAG, System.Text.StringBuilder Rifili);

			[DllImport("shapelib.dll", EntryPoint="AggiornaParamDelphi")]
			public static extern void AggiornaParamDelphi(int ShapeManagerInstance, System.Text.StringBuilder NomeSAG,
				System.Text.StringBuilder Param);


			/// <summary>
			/// Applies a "name=value;" parameter list to the shape and returns the recalculated box
			/// in x and y, with messages in Errori.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="SetParamValueDelphi")]
			public static extern int SetParamValueDelphi(int ShapeManagerInstance, IntPtr hwnd, 
				System.Text.StringBuilder NomeSAG,
				System.Text.StringBuilder NameSave,
				System.Text.StringBuilder Params,
				ref double x, ref double y,
				System.Text.StringBuilder Errori);

			[DllImport("shapelib.dll", EntryPoint="SetRifiliValueDelphi")]
			public static extern int SetRifiliValueDelphi(int ShapeManagerInstance, IntPtr hwnd, 
				System.Text.StringBuilder NomeSAG,
				System.Text.StringBuilder NameSave,
				System.Text.StringBuilder Params,
				ref double x, ref double y,
				System.Text.StringBuilder Errori);

			[DllImport("shapelib.dll", EntryPoint="ShapeLibDrawParamShape")]
			public static extern int ShapeLibDrawParamShape(int ShapeManagerInstance, System.Text.StringBuilder Sagoma);

			[DllImport("shapelib.dll", EntryPoint="SaveAll")]
			public static extern int SaveAll(int ShapeManagerInstance, System.Text.StringBuilder ExtNameSag, System.Text.StringBuilder FileApp);

			[DllImport("shapelib.dll", EntryPoint="SavePrototypeDelphi")]
			public static extern int SavePrototypeDelphi(int ShapeManagerInstance, System.Text.StringBuilder ExtNameSag, System.Text.StringBuilder FileApp);

			[DllImport("shapelib.dll", EntryPoint="DeletePrototypeDelphi")]
			public static extern int DeletePrototypeDelphi(System.Text.StringBuilder NameOps);

			[DllImport("shapelib.dll", EntryPoint="CancelModif")]
			public static extern int CancelModif();

			[DllImport("shapelib.dll", EntryPoint="ShapeLibConvertFile")]
			public static extern int ShapeLibConvertFile(System.Text.StringBuilder NameFileShape, System.Text.StringBuilder NewExt, int OverrideFile);

			/// <summary>
			/// Gets the new instance both through the ref argument and as the return value;
			/// NewParamShapeCreate stores the return value.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="CreateShapeManager")]
			public static extern int CreateShapeManager(IntPtr hwnd, ref int ExtShapeManagerInstance, int height, int width, int BoxFixMode);

			[DllImport("shapelib.dll", EntryPoint="UseActualShapeManager")]
			public static extern int UseActualShapeManager(IntPtr hwnd, int ExtShapeManagerInstance, int BoxFixMode, int UseMode, int iStepIni, System.Text.StringBuilder Sagoma);

			/// <summary>
			/// GoOn is an output: NewParamShapeCreate frees the manager again when it comes back as
			/// 0.
			/// </summary>
			[DllImport("shapelib.dll", EntryPoint="InitShapeManager")]
			public static extern int InitShapeManager(IntPtr hwnd, int ExtShapeManagerInstance, int UseMode, int iStepIni, System.Text.StringBuilder Sagoma, double exttol, double xbox, double ybox, double RifiloMin, double Ang, int DelPrim, int DrawSpeculare, ref int GoOn);

			[DllImport("shapelib.dll", EntryPoint="StartShapeManager")]
			public static extern int StartShapeManager(IntPtr hwnd, int ExtShapeManagerInstance);	

			[DllImport("shapelib.dll", EntryPoint="ShapeLibDrawShape")]
			public static extern int ShapeLibDrawShape(IntPtr hwnd, System.Text.StringBuilder NameFileShape, UInt32 Mode);

		}

		/// <summary>
		/// Integer codes passed to shapelib.dll as three groups that share one enum: file/drawing
		/// kinds (0–23), use modes (for example 52, 61 and -1), and bit flags for drawing. Several
		/// members have equal values, so Enum.ToString and switch statements over this type cannot
		/// tell them apart.
		/// </summary>
		public enum GWOptions
		{
			NO_DISEGNO             = 0,
			DISEGNO_OPS            = 1,
			DISEGNO_ODF            = 2,
			DISEGNO_MDF            = 3,
			DISEGNO_DXF            = 4,
			DISEGNO_SAG            = 5,
			DISEGNO_IGES           = 6,
			DISEGNO_DAT            = 7,
			DISEGNO_DAT_OLD        = 8,
			DISEGNO_CAL            = 9,
			DISEGNO_DEF            = 10,
			DISEGNO_DRW            = 11,
			DISEGNO_AWCUT          = 12,
			DISEGNO_LISEC          = 13,
			DISEGNO_COPMESSAG      = 14,
			DISEGNO_PAP            = 15,
			DISEGNO_PPP            = 16,
			DISEGNO_ANZ            = 17,
			DISEGNO_WMF            = 18,
			DISEGNO_ISO            = 19,
			DISEGNO_LIBSAG         = 20,
			DISEGNO_SKCAM          = 21,
			DISEGNO_XOP            = 22,
			DISEGNO_XDT            = 23,
			/// <summary>
			/// Equals DISEGNO_XDT and marks the upper end of the drawing-kind range.
			/// </summary>
			DISEGNO_ULTIMO         = 23,
			/// <summary>
			/// This use-mode group reuses small values that also occur in the drawing-kind group,
			/// for example 1 and 11.
			/// </summary>
			IMPORT_SHAPE           = 1,
			INPUT_SHAPE            = 11,
			INPUT_PARAMETRICA      = 12,
			INPUT_SHAPE_LIST       = 13,
			EDITOR_PARAMETRICA     = 21,
			EDITOR_SHAPE           = 31,
			UPDATE_SHAPE           = 41,
			PRINT_SHAPE            = 51,
			DRAW_SHAPE_PAR         = 52,
			LOAD_SHAPE             = 61,
			FINE_SHAPE             = -1,
			/// <summary>
			/// From here on the members are single-bit flags meant to be combined with |. For
			/// example, InitGW builds Mode as DRAW_QUOTE_VALUE | DISEGNO_ODF, which is 0x200000 | 2
			/// = 0x200002.
			/// </summary>
			DRAW_SHAPE_BOX         = 0x00000001,
			DRAW_SHAPE_QUOTE       = 0x00000002,
			DRAW_SHAPE_NUM         = 0x00000004,
			DRAW_SHAPE_MARKER      = 0x00000008,
			DRAW_SHAPE_HIGHLIGHT   = 0x00000010,
			DRAW_SHAPE_PRINT       = 0x00000020,
			DRAW_SHAPE_GRAFPNT     = 0x00000040,
			DRAW_SHAPE_ELAB        = 0x00000080,
			DRAW_SHAPE_ELAB_NUM    = 0x00000100,
			DRAW_SHAPE_DESCR       = 0x00000200,
			DRAW_SHAPE_RX1         = 0x00000400,
			DRAW_SHAPE_RY1         = 0x00000800,
			DRAW_SHAPE_RX2         = 0x00001000,
			DRAW_SHAPE_RY2         = 0x00002000,
			DRAW_SHAPE_QUOTEBOX    = 0x00004000,
			/// <summary>
			/// A compound value: the DRAW_SHAPE_PRINT bit 0x20 plus 0x8000.
			/// </summary>
			DRAW_SHAPE_PRINT_QR    = 0x00008020,
			DRAW_SHAPE_FILTER_NUM  = 0x00010000,
			DRAW_SHAPE_FILL        = 0x00020000,
			DRAW_SHAPE_AREA_NUM    = 0x00040000,
			DRAW_VIEW_NONE         = 0x00080000,
			/// <summary>
			/// Bitwise complement of one flag: 0xFFF7FFFF, which is -524289 as an int, so every bit
			/// except 0x00080000 is set.
			/// </summary>
			DRAW_VIEW_ALL          = ~DRAW_VIEW_NONE,
			DRAW_QUOTE_NO_TEXT     = 0x00100000,
			DRAW_QUOTE_VALUE       = 0x00200000,
			DRAW_NO_QUOTA_ATTIVA   = 0x00400000,
			DRAW_PRIM_EVIDENCE     = 0x00800000,
			DRAW_SHAPE_POSIZ_CNC   = 0x01000000,
			DRAW_QUOTA_PRIM_EVIDENCE    = 0x02000000,
			DRAW_PRIM_WORK              = 0x04000000,
			DRAW_PRIM_WORK_SEL          = 0x08000000,
			DRAW_QUOTE_SMALL            = 0x10000000,
			DRAW_QUOTE_LARGE            = 0x20000000,
			DRAW_MONOCROMATIC           = 0x40000000
		}

		/// <summary>
		/// Colour values sent to the native grids through ColorGridFam and ColorGridPar. Positive
		/// values pack the colour as 0x00BBGGRR, so red is 0x0000FF (255) and blue is 0xFF0000
		/// (16711680). Negative values have the top bit set, and the trailing comments show their
		/// hex form.
		/// </summary>
		public enum GWColors
		{
			clBlack                      = 0,
			clMaroon                     = 128,
			clGreen                      = 32768,
			clOlive                      = 32896,
			clNavy                       = 8388608,
			clPurple                     = 8388736,
			clTeal                       = 8421376,
			clGray                       = 8421504,
			clSilver                     = 12632256,
			clRed                        = 255,
			clLime                       = 65280,
			clYelow                      = 65535,
			clBlue                       = 16711680,
			clFuchsia                    = 16711935,
			clAqua                       = 104320,
			clWhite                      = 16777215,
			clMoneyGreen                 = 12639424,
			clSkyBlue                    = 15780518,
			clCream                      = 15793151,
			clMedGray                    = 10789024,
			clActiveBorder               = -16777206, //0x8000000A,
			clActiveCaption              = -16777214, //0x80000002,
			clAppWorkSpace               = -16777204, //0x8000000C,
			clBackground                 = -16777215, //0x80000001,
			clBtnFace                    = -16777201, //0x8000000F,
			clBtnHighlight               = -16777201,
			clBtnShadow                  = -16777200, //0x80000010,
			clBtnText                    = -16777198, //0x80000012,
			clCaptionText                = -16777207, //0x80000009,
			/// <summary>
			/// unchecked is needed because the hex literal is written as an int constant inside the
			/// enum.
			/// </summary>
			clDefault                    = unchecked((int)0x20000000), // 536870912,
			clGradientActiveCaption      = -16777189, //0x8000001B,
			clGradientInactiveCaption    = -16777188, //0x8000001C,
			clGrayText                   = -16777199, //0x80000011,
			clHighlight                  = -16777203, //0x8000000D,
			clHighlightText              = -16777202, //0x8000000E,
			clhotLight                   = -16777190, //0x8000001A,
			clInactiveBorder             = -16777205, //0x8000000B,
			clInactiveCaption            = -16777213, //0x80000003,
			clInactiveCaptionText        = -16777197, //0x80000013,
			clInfoBk                     = -16777192, //0x80000018,
			clInfoText                   = -16777193, //0x80000017,
			clMenu                       = -16777212, //0x80000004,
			clMenuBar                    = -16777186, //0x8000001E,
			clMenuHighlight              = -16777187, //0x8000001D,
			clMenuText                   = -16777209, //0x80000007,
			clNone                       = unchecked((int)0x1FFFFFFF), // 536870911,
			clScrollBar                  = -16777216, //0x80000000,
			cl3DDKShadow                 = -16777195, //0x80000015,
			cl3DLight                    = -16777194, //0x80000016,
			clWindow                     = -16777211, //0x80000005,
			clWindowFrame                = -16777210, //0x80000006,
			clWindowText                 = -16777208  //0x80000008
		}
		
		/// <summary>
		/// Raised by ModViewChange with the view that has just become current.
		/// </summary>
		public delegate void GWShEventHandler(object sender, GWView CurrView);
		/// <summary>
		/// Both notify delegates return whether the interface should go on and post its follow-up
		/// message: false suppresses the view change and the message.
		/// </summary>
		public delegate bool NotifyShapeModify(int ShapeManagerInstance, GW_Interface.Shape GWShape);
		public delegate bool NotifyShapeSelected(int ShapeManagerInstance, GW_Interface.Shape GWShape);
		/// <summary>
		/// A manager counts as active only when its instance number is positive. Zero means none,
		/// and a negative return from the native create, init or start calls is treated as inactive
		/// too.
		/// </summary>
		public bool IsActiveShapeManager()
		{
			if (ShapeManagerInstance > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// A value type stored in ArrayList Params, so each entry is boxed. Changing a Param taken
		/// out of the list changes a copy unless it is stored back.
		/// </summary>
		public struct Param
		{	private string _NameParam;
			private string _ValueParam;



			public Param(string NameParam, string ValueParam)
			{	_NameParam   = NameParam;
				_ValueParam  = ValueParam;
			}

			public string NameParam
			{	get{	return _NameParam;}
				set{ _NameParam = value;}
			}
			public string ValueParam
			{	get{	return _ValueParam;}
				set{ _ValueParam = value;}
			}
		}

		/// <summary>
		/// Snapshot of the current shape as filled by the callback handlers and by
		/// SetParamValue/SetRifiliValue, with names held in StringBuilders so they can be passed
		/// straight to native calls.
		/// </summary>
		public class Shape
		{	
			protected StringBuilder	_NameOPS			= new StringBuilder(256); 
			protected StringBuilder	_NameSAG			= new StringBuilder(256); 
			protected double		_DimOrigX			= 0.000; 
			protected double		_DimOrigY			= 0.000; 
			protected double		_DimX				= 0.000; 
			protected double		_DimY				= 0.000; 
			/// <summary>
			/// Error text buffer with room for 5000 characters, matching the buffer
			/// ModifyParamActExecute hands to the native info call.
			/// </summary>
			protected StringBuilder	_Errori				= new StringBuilder(5000); 
			/// <summary>
			/// Set to 1 by the callback handlers when a shape is loaded and to 0 by
			/// NewParamShapeCreate after the manager starts; Init leaves it untouched.
			/// </summary>
			protected int			_IsSelected			= 0; 

			/// <summary>
			/// Stays null until Init or the Params setter runs, so SetParamValue and SetRifiliValue
			/// need one of those first.
			/// </summary>
			private ArrayList ParamsArray;
			public StringBuilder NameOPS
			{	get{	return _NameOPS;}
				set{ _NameOPS = value;}
			}
			public StringBuilder NameSAG
			{	get{	return _NameSAG;}
				// The name "Shape01" is stored as an empty builder instead of as itself; every
				// other value, including null, is stored as given.
				set
				{	if ( value.ToString().CompareTo("Shape01") == 0 )
					{
						_NameSAG = new StringBuilder("", 256);
					}
					else
					{
						_NameSAG = value;
					}
				}
			}
			public double DimOrigX
			{	get{	return _DimOrigX;}
				set{ _DimOrigX = value;}
			}
			public double DimOrigY
			{	get
				{	
					return _DimOrigY;
				}
				set{ _DimOrigY = value;}
			}
			public double DimX
			{	get{	return _DimX;}
				set{ _DimX = value;}
			}
			public double DimY
			{	get{	return _DimY;}
				set{ _DimY = value;}
			}
			public int IsSelected
			{	get{	return _IsSelected;}
				set{	_IsSelected = value;}
			}


			/// <summary>
			/// Resets names, sizes, error buffer and the parameter list but not IsSelected, and
			/// always returns 1. NewParamShapeCreate calls it before each new session.
			/// </summary>
			public int Init()
			{
				NameOPS  = new System.Text.StringBuilder(256);
				NameSAG  = new System.Text.StringBuilder(256);
				DimOrigX = 0.000;
				DimOrigY = 0.000;
				DimX     = 0.000;
				DimY     = 0.000;
				Errori   = new System.Text.StringBuilder(5000);
				ParamsArray = new ArrayList();
				return 1;
			}
			public ArrayList Params
			{	get{	return ParamsArray;}
				set{ ParamsArray = value;}
			}
			public StringBuilder Errori
			{	get{	return _Errori;}
				set{ _Errori = value;}
			}
		}
		/// <summary>
		/// ViewFamily is the default view and the one selection returns to; ViewSingle is set when
		/// a single shape is drawn. GW_NORMAL is another name for ViewSingle.
		/// </summary>
		public enum GWView
		{	
			ViewFamily,
			ViewSingle,
			GW_NORMAL = ViewSingle
		}

		//**********************************************************************************
		// per la gestionedel RECORD SHAPE
		//************************************************
		//Variabili Locali
		public Shape myShape = new Shape();
		public GWView CurrentView
		{
			get { return FCurrentView; }
		}
		/// <summary>
		/// Changed only inside this class: by DrawShape, the callback handlers,
		/// FreeParamsAndDrawParam and NewParamShapeCreate.
		/// </summary>
		private GWView FCurrentView = GWView.ViewFamily;
		private IntPtr FParentWindow = IntPtr.Zero;
		public string NameParametrica
		{
			get { return FNameParametrica; }
		    set { FNameParametrica = value; }
		}
		/// <summary>
		/// Set by SetPath; used as the base folder for the SHAPE\OPTYTMP.SAG checks and passed to
		/// ShapeLibSetOptyPath, so SetPath must run before InitGW.
		/// </summary>
		public StringBuilder OptyWinPath;
		public StringBuilder OptyWinData;
		/// <summary>
		/// Flag written by the native info call. With 1, the callback handlers take the modify
		/// route and FreeParamsAndDrawParam draws the shape; any other value means selection.
		/// </summary>
		private int		PeekParam		= 0;
		/// <summary>
		/// Re-entry guard: while a handler is loading the shape, a nested callback or UpdateInfoErr
		/// call does nothing.
		/// </summary>
		private bool	InLoadShape		= false;
		/// <summary>
		/// Drawing mode built by InitGW from GWOptions flags.
		/// </summary>
		public int		Mode;
	
		//Callback per la gestione dei Notify
		public NotifyShapeModify	OnNotifyShapeModify;
		/// <summary>
		/// Both notify callbacks are replaced by each call to NewParamShapeCreate with the
		/// arguments it receives; null means "always proceed".
		/// </summary>
		public NotifyShapeSelected	OnNotifyShapeSelected;

		/// <summary>
		/// Native shape manager handle; 0 means no manager. Many setters and commands do nothing
		/// unless it is positive.
		/// </summary>
		public int ShapeManagerInstance = 0;
		/// <summary>
		/// Kept in fields so that the delegates handed to shapelib.dll stay reachable. A delegate
		/// referenced only from a local variable could be collected while native code still holds
		/// its pointer.
		/// </summary>
		public GW_Interop.TNotifyEventD2CS OnModifyParamActExecute;
		public GW_Interop.TNotifyEventD2CS OnScelgoParamActExecute;
		/// <summary>
		/// Created anew by each NewParamShapeCreate call; the callback handlers post to the latest
		/// one, so they must not run before that method.
		/// </summary>
		private GWNotifyForm FGWNotifyForm = null;

		public IntPtr ParentWindow
		{
			get { return FParentWindow; }
		    set 
			{	FParentWindow = value; 
			}
		}
		private string FWorkingDirectory = "";
		public string WorkingDirectory
		{
			get { return FWorkingDirectory; }
			set { FWorkingDirectory = value; }
		}
		private bool FTaglioAperto = false;
		/* no da shapemanager e' stato settato a true l'uso interno al sagomatore*/
		private int noFromShapemanager = 1;
		/// <summary>
		/// The settings below share one pattern. The getter asks the manager with "Name?" only when
		/// an instance exists and noFromShapemanager is 0; otherwise it returns the cached field,
		/// which is what happens with the field's initial value of 1. The setter always caches the
		/// value and forwards "Name=value" when an instance exists.
		/// </summary>
		public bool TaglioAperto
		{	
			get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.TaglioAperto?",ref sVal,ref sType);
					// Only the exact pair type "BOOL" and value "TRUE" counts as true; any other
					// reply, including an empty one, sets the cache to false.
					if ((sType.ToString().CompareTo("BOOL") == 0) && (sVal.ToString().CompareTo("TRUE") == 0) )
						FTaglioAperto = true;
					else
						FTaglioAperto = false;
				}
				return FTaglioAperto; 
			}
			set
			{	FTaglioAperto = value;
				string sVal,sType;
				if (ShapeManagerInstance > 0) 
				{	sVal="";
					sType="";
					if (FTaglioAperto == true)
						ExecuteAction ("ShapeManager.TaglioAperto=true",ref sVal,ref sType);
					else
						ExecuteAction ("ShapeManager.TaglioAperto=false",ref sVal,ref sType);
				}
			}
		}
		/// <summary>
		/// Starts at 1, so the first manager created gets 1 for this setting unless the host
		/// changes it.
		/// </summary>
		private int FDrawShapeSpeculare = 1;
		public int DrawShapeSpeculare
		{	
			get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.DrawShapeSpeculare?",ref sVal,ref sType);
					// Convert.ToInt32 throws FormatException if the reply typed INTEGER is not a
					// whole number; a reply of any other type leaves the cache unchanged.
					if (sType.ToString().CompareTo("INTEGER") == 0)
						FDrawShapeSpeculare = Convert.ToInt32(sVal); 
				}
				return FDrawShapeSpeculare; 
			}
			set
			{	FDrawShapeSpeculare = value;
				if (ShapeManagerInstance > 0) 
				{	string sVal = "";
					string sType = "";
					// String concatenation formats the number with ToString, so a value of 2 sends
					// "ShapeManager.DrawShapeSpeculare=2".
					ExecuteAction("ShapeManager.DrawShapeSpeculare="+ FDrawShapeSpeculare, ref sVal,ref sType);
				}
			}
		}
		/// <summary>
		/// An int flag: the getter maps a BOOL "TRUE" reply to 1, and the setter sends true for 1
		/// and false for any other value, so 2 behaves like 0.
		/// </summary>
		private int	FRotateshape = 0;
		public int Rotateshape
		{	get
				{	string sVal,sType;
					if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
					{	sVal="";
						sType="";
						ExecuteAction ("ShapeManager.Rotateshape?",ref sVal,ref sType);
						if ((sType.ToString().CompareTo("BOOL") == 0) && (sVal.ToString().CompareTo("TRUE") == 0) )
							FRotateshape = 1;
						else
							FRotateshape = 0;
					}
					return FRotateshape; 
				}
			set
			{	FRotateshape = value;
				string sVal,sType;
				if (ShapeManagerInstance > 0) 
				{	sVal="";
					sType="";
					if (FRotateshape == 1)
						ExecuteAction ("ShapeManager.Rotateshape=true",ref sVal,ref sType);
					else
						ExecuteAction ("ShapeManager.Rotateshape=false",ref sVal,ref sType);
				}
			}
		}
		private double FRifiloMin = 0.000;
		public double RifiloMin
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.RifiloMinExtUM?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("FLOAT") == 0)
						FRifiloMin = Convert.ToDouble (sVal); 
				}
				return FRifiloMin; 
			}
			set
			{	string sVal = "";
				string sType = "";
				FRifiloMin = value;
				if (ShapeManagerInstance > 0) 
				{	ExecuteAction ("ShapeManager.RifiloMinExtUM="+FRifiloMin,ref sVal,ref sType);
				}
			}
		}

		private double FRifiloDef = 0.000;
		public double RifiloDef
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.RifiloDefExtUM?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("FLOAT") == 0)
						FRifiloDef = Convert.ToDouble (sVal); 
				}
				return FRifiloDef; 
			}
			set
			{	string sVal = "";
				string sType = "";
				FRifiloDef = value;
				if (ShapeManagerInstance > 0) 
				{	ExecuteAction ("ShapeManager.RifiloDefExtUM="+FRifiloDef,ref sVal,ref sType);
				}
			}
		}

		/// <summary>
		/// Sent under the action name AngMinRif; SetAutoRifiliOption sends the same cached value
		/// again under that name.
		/// </summary>
		private double FAngInc = 0.000;
		public double AngInc
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.AngMinRif?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("FLOAT") == 0)
						FAngInc = Convert.ToDouble (sVal); 
				}
				return FAngInc; 
			}
			set
			{	string sVal = "";
				string sType = "";
				FAngInc = value;
				if (ShapeManagerInstance > 0) 
				{	ExecuteAction ("ShapeManager.AngMinRif="+FAngInc,ref sVal,ref sType);
				}
			}
		}
		/// <summary>
		/// Sends the command without a value and ignores the reply; it does nothing when no manager
		/// exists.
		/// </summary>
		public void AttivaDatiRifili()
		{	string sVal = "";
			string sType = "";
			if (ShapeManagerInstance > 0) 
			{	ExecuteAction ("ShapeManager.ExportActList.SetDatiAutoRifAct", ref sVal,ref sType);
			}
		}
		private int FDelPrimOnBox = 0;
		public int DelPrimOnBox
		{	
			get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.EnableDelPrim?",ref sVal,ref sType);
					if ((sType.ToString().CompareTo("BOOL") == 0) && (sVal.ToString().CompareTo("TRUE") == 0) )
						FDelPrimOnBox = 1;
					else
						FDelPrimOnBox = 0;
				}
				return FDelPrimOnBox;
			}
			set
			{	string sVal = "";
				string sType = "";
				FDelPrimOnBox = value;
				if (ShapeManagerInstance > 0) 
				{	if (FDelPrimOnBox == 1)
						ExecuteAction ("ShapeManager.EnableDelPrim=true",ref sVal,ref sType);
					else
						ExecuteAction ("ShapeManager.EnableDelPrim=false",ref sVal,ref sType);
				}
			}
		}
		private int FColorGridFam = 0;
		public int ColorGridFam
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.ColorFam?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("INTEGER") == 0)
						FColorGridFam = Convert.ToInt32(sVal); 
				}
				return FColorGridFam; 
			}
			set
			{	FColorGridFam = value;
				if (ShapeManagerInstance > 0) 
				{	string sVal = "";
					string sType = "";
					ExecuteAction ("ShapeManager.ColorFam="+ FColorGridFam,ref sVal,ref sType);
				}
			}
		}

		private int FColorGridPar = 0;
		public int ColorGridPar
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.ColorParam?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("INTEGER") == 0)
						FColorGridPar = Convert.ToInt32(sVal); 
				}
				return FColorGridPar; 
			}
			set
			{	FColorGridPar = value;
				if (ShapeManagerInstance > 0) 
				{	string sVal = "";
					string sType = "";
					ExecuteAction ("ShapeManager.ColorParam="+ FColorGridPar,ref sVal,ref sType);
				}
			}
		}

		/// <summary>
		/// Defaults to 0.001 and is passed to InitShapeManager as the tolerance when a new manager
		/// is set up.
		/// </summary>
		private double FTOL = 0.001;
		public double TOL
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.TOLCSharp?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("FLOAT") == 0)
						FTOL = Convert.ToDouble(sVal); 
				}
				return FTOL; 
			}
			set
			{	FTOL = value;
				if (ShapeManagerInstance > 0) 
				{	string sVal = "";
					string sType = "";
					ExecuteAction ("ShapeManager.TOLCSharp="+ FTOL,ref sVal,ref sType);
				}
			}
		}

		/// <summary>
		/// Defaults to 10.0; NewParamShapeCreate re-sends it to a freshly created manager by
		/// assigning the property to itself.
		/// </summary>
		private double FAutoTrimValue = 10.0;
		public double AutoTrimValue
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.ValTrimExtUM?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("FLOAT") == 0)
						FAutoTrimValue = Convert.ToDouble(sVal); 
				}
				return FAutoTrimValue; 
			}
			set
			{	FAutoTrimValue = value;
				if (ShapeManagerInstance > 0) 
				{	string sVal = "";
					string sType = "";
					ExecuteAction ("ShapeManager.ValTrimExtUM="+ FAutoTrimValue,ref sVal,ref sType);
				}
			}
		}

		private int FAbilitaTrimSagoma = 0;
		public int AbilitaTrimSagoma
		{	
		get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.AbilitaTrimSagoma?",ref sVal,ref sType);
					if ((sType.ToString().CompareTo("BOOL") == 0) && (sVal.ToString().CompareTo("TRUE") == 0) )
						FAbilitaTrimSagoma = 1;
					else
						FAbilitaTrimSagoma = 0;
				}
				return FAbilitaTrimSagoma;
			}
			set
			{	FAbilitaTrimSagoma = value;
				string sVal,sType;
				if (ShapeManagerInstance > 0) 
				{	sVal="";
					sType="";
					if (FAbilitaTrimSagoma == 1)
						ExecuteAction ("ShapeManager.AbilitaTrimSagoma=true",ref sVal,ref sType);
					else
						ExecuteAction ("ShapeManager.AbilitaTrimSagoma=false",ref sVal,ref sType);
				}
			}
		}
		/// <summary>
		/// Defaults to 1, so a new manager is told "BloccaParametri=true" unless the host changes
		/// the value first.
		/// </summary>
		private int FBloccaParametri = 1;
		public int BloccaParametri
		{	get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.BloccaParametri?",ref sVal,ref sType);
					if ((sType.ToString().CompareTo("BOOL") == 0) && (sVal.ToString().CompareTo("TRUE") == 0) )
						FBloccaParametri = 1;
					else
						FBloccaParametri = 0;
				}
				return FBloccaParametri;
			}
			set
			{	FBloccaParametri = value;
				string sVal,sType;
				if (ShapeManagerInstance > 0) 
				{	sVal="";
					sType="";
					if (FBloccaParametri == 1)
						ExecuteAction ("ShapeManager.BloccaParametri=true",ref sVal,ref sType);
					else
						ExecuteAction ("ShapeManager.BloccaParametri=false",ref sVal,ref sType);
				}
			}
		}
		private int FModeViewShapeSingle	= 1;
		public int ModeViewShape
		{
			get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.ModeViewShape?",ref sVal,ref sType);
					if (sType.ToString().CompareTo("INTEGER") == 0)
					{	FModeViewShapeSingle = Convert.ToInt32(sVal); 
					}
				}
				return FModeViewShapeSingle; 
			}
			set
			{	FModeViewShapeSingle = value; 
				if (ShapeManagerInstance > 0) 
				{	string sVal = "";
					string sType = "";
					ExecuteAction ("ShapeManager.ModeViewShape="+ FModeViewShapeSingle,ref sVal,ref sType);
				}
			}
		}
		/// <summary>
		/// Cached copy of the native trim state. It is refreshed by the two callback handlers and
		/// UpdateInfoErr; GetStatoRifili asks the manager directly.
		/// </summary>
		private int FStatoRifili = 0;
		public int StatoRifili
		{	
			get
			{	return FStatoRifili;
			}
		}
		/// <summary>
		/// Returns 0 when no manager exists or when the reply is not typed INTEGER; otherwise it
		/// returns the parsed value without updating FStatoRifili.
		/// </summary>
		public int GetStatoRifili()
		{
			int stato = 0;
			string sVal,sType;
			if (ShapeManagerInstance > 0) 
			{	sVal="";
				sType="";
				ExecuteAction ("ShapeManager.RifiliNecessari?",ref sVal,ref sType);
				if (sType.ToString().CompareTo("INTEGER") == 0)
					stato = Convert.ToInt32(sVal); 
			}
			return stato;
		}
		private int FCentraSagoma = 0;
		public int CentraSagoma
		{	
			get
			{	string sVal,sType;
				if ((ShapeManagerInstance > 0) && (noFromShapemanager == 0))
				{	sVal="";
					sType="";
					ExecuteAction ("ShapeManager.SagomaCentrata?",ref sVal,ref sType);
					if ((sType.ToString().CompareTo("BOOL") == 0) && (sVal.ToString().CompareTo("TRUE") == 0) )
						FCentraSagoma = 1;
					else
						FCentraSagoma = 0;
				}
				return FCentraSagoma;
			}
			set
			{	FCentraSagoma = value;
				string sVal,sType;
				if (ShapeManagerInstance > 0) 
				{	sVal="";
					sType="";
					// Tests the incoming value rather than the field, which gives the same result
					// since the field has just been set: 1 sends true and anything else sends
					// false.
					if (value == 1)
						ExecuteAction ("ShapeManager.SagomaCentrata=true",ref sVal,ref sType);
					else
						ExecuteAction ("ShapeManager.SagomaCentrata=false",ref sVal,ref sType);
				}
			}
		}
		/// <summary>
		/// Used to show translated error messages. Active, InitGW, CloseGW, DrawShape and
		/// FreeParamsAndDrawParam call it on failure, so it must be set before those.
		/// </summary>
		private PritenoMSG FMsgHandler = null;
		public PritenoMSG	MsgHandler
		{
			get 
			{	return FMsgHandler; 
			}
			set
			{	FMsgHandler = value; 
			}
		}
		/// <summary>
		/// Set to true only after InitGW succeeds from the Active setter, and cleared when Active
		/// is turned off and CloseGW has cleared FActive.
		/// </summary>
		private bool FLoadDlls = false;
		public bool LoadDlls
		{	get
			{	return FLoadDlls;
			}
		}
		/// <summary>
		/// The value -9999 makes the Active setter show its alternative error text when InitGW
		/// fails.
		/// </summary>
		private int FOptiMSGLoad = 0;
		public int OptiMSGLoad
		{
			set { FOptiMSGLoad = value; }
			get { return FOptiMSGLoad; }
		}
		/// <summary>
		/// Runs three commands in a fixed order and ignores their replies; returns 1 if they were
		/// sent and 0 without a manager.
		/// </summary>
		public int Adatta ()
		{
			if (ShapeManagerInstance > 0)
			{	string sVal,sType;
				sVal="";
				sType="";
				ExecuteAction ("ShapeManager.ExportActList.AdattaParamToPrimAct",ref sVal,ref sType);
				ExecuteAction ("InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG",ref sVal,ref sType);
				ExecuteAction ("InputEditParamCadxForm.ChangeParFrm1_ExportActListFrm.EditChangeFrmAct",ref sVal,ref sType);
				return 1;
			}
			else return 0;
		}
		/// <summary>
		/// Sets the FileExt command both before and after CentraShapeAct and then sends
		/// EditChangeFrmAct; returns 1 if sent and 0 without a manager.
		/// </summary>
		public int CentraSagomaCmd ()
		{
			if (ShapeManagerInstance > 0)
			{	string sVal,sType;
				sVal="";
				sType="";
				ExecuteAction ("InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG",ref sVal,ref sType);
				ExecuteAction ("ShapeManager.ExportActList.CentraShapeAct",ref sVal,ref sType);
				ExecuteAction ("InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG",ref sVal,ref sType);
				ExecuteAction ("InputEditParamCadxForm.ChangeParFrm1_ExportActListFrm.EditChangeFrmAct",ref sVal,ref sType);
				return 1;
			}
			else return 0;
		}

		#region GWShEventHandler
		public event GWShEventHandler OnModViewChanged;
		/// <summary>
		/// Virtual so that subclasses can react to view changes; the base version raises
		/// OnModViewChanged only when a handler is attached.
		/// </summary>
		public virtual void ModViewChange(GWView CurrView)
		{
			if((OnModViewChanged !=null)) OnModViewChanged(this,CurrView); 
		}
		#endregion
		
		~GW_Interface() {}

		private PritenoPreview FPreviewHandler = null;
		public PritenoPreview PreviewHandler
		{
			get 
			{	return FPreviewHandler; 
			}
			set 
			{	FPreviewHandler = value; 
			}
		}
	
		/// <summary>
		/// Draws the preview only when a preview handler is set, a manager is active and the family
		/// view is current; WM_CSHARP handling calls it after reselecting.
		/// </summary>
		public void DoPreview()
		{
			if ((FPreviewHandler != null) && IsActiveShapeManager() && (CurrentView == GWView.ViewFamily))
			{	PreviewHandler.DrawPreview(this);
			}
		}



		//**********************************************************************************
		// per la gestion del SHAPE MANAGER
		//************************************************
		#region ActiveShapeManager
		/// <summary>
		/// Attiva/disattiva la libreria GraWin
		/// </summary>
		private bool FActive = false;
		/// <summary>
		/// Switching on calls SetPath with FWorkingDirectory first, because InitGW passes
		/// OptyWinPath to the library; an empty working directory makes SetPath fall back to the
		/// config setting.
		/// </summary>
		public bool Active
		{	
			get { return FActive; }
		    set
		    {	int ret = -9999;
				// Setting the value it already has does nothing, so repeated assignments do not
				// re-init or re-close the library.
				if (FActive != value)
				{	try 
					{   
						if (value)
						{	SetPath(new StringBuilder(FWorkingDirectory,256));
							// The DLLs are loaded once per activation; a successful close clears
							// FLoadDlls, so turning Active on again calls InitGW.
							if (!LoadDlls)
							{
								ret = InitGW(ParentWindow, new StringBuilder(FWorkingDirectory,256));
								// InitGW sets FActive itself on success; this setter never assigns
								// FActive directly.
								if(ret < 0)
								{	string lpErrMsg="";
									FLoadDlls = false;
									if ((ret == -9999) || (OptiMSGLoad == -9999) )
										MsgHandler.Translate("ERROR", "PRITENO KEY SUPERVISOR!!!", ref lpErrMsg);
									else
										MsgHandler.Translate("ERROR", "ERRORE INIT_GW!!!", ref lpErrMsg);
								}
								else
								{	FLoadDlls = true ;
								}
							}
						}
						else
						{	CloseGW();
							// CloseGW clears FActive only when ShapeLibClose succeeds, so after a
							// failed close the library is still considered active and loaded.
							if (!FActive)
								FLoadDlls = false;
						}
					}
					catch (Exception ex)
					{   
						// Any exception in either branch is caught and discarded, leaving FActive
						// and FLoadDlls as they were at the point of the throw.
						string errText = ex.ToString();
					}
				}
			}
		}
		
		/// <summary>
		/// Pushes the cached angle and minimum trim, then the save command. The trim goes out as
		/// "RifiloMin=", while the RifiloMin property setter uses "RifiloMinExtUM=".
		/// </summary>
		public int SetAutoRifiliOption ()
		{
			if (ShapeManagerInstance > 0)
			{	string sVal,sType;
				sVal="";
				sType="";
				ExecuteAction ("ShapeManager.AngMinRif="+FAngInc,ref sVal,ref sType);
				ExecuteAction ("ShapeManager.RifiloMin="+FRifiloMin,ref sVal,ref sType);
				ExecuteAction ("ShapeManager.ExportActList.SetDatiAutoRifAct", ref sVal,ref sType); //salva le impostazioni dell'auto rifiloe
				return 1;
			}
			else return 0;
		}
		/// <summary>
		/// Native modify callback. It reads the shape info, rebuilds myShape.Params from the
		/// numbered parameters and the trim list, then lets OnNotifyShapeModify or
		/// OnNotifyShapeSelected veto. If allowed, it posts WM_USER (which leads to a redraw) or
		/// WM_USER1 to the notify form. Posting rather than drawing here means the work runs after
		/// the native call has returned.
		/// </summary>
		private void ModifyParamActExecute(int ShapeManagerInstance)
		{	bool SendEvent = false;
			int ret=-9999;
			int nrParam		= 0;
			double DimOrigX	= 0.000;
			double DimOrigY	= 0.000;
			string Nom;
			int n=-1;
			Param myParam;
			StringBuilder Nome = new StringBuilder(256);
			StringBuilder nameP = new StringBuilder(256);
			StringBuilder tipoP = new StringBuilder(256);
			StringBuilder errori= new StringBuilder(5000);
			StringBuilder valP = new StringBuilder(256);


			// If a load is already in progress the whole call, including the notify and post, is
			// skipped.
			if (!InLoadShape)
			{	PeekParam = 0;
				InLoadShape = true;
				errori.Append("");
				if ( ShapeManagerInstance > 0 )
				{
					// Writes the shape name directly into myShape.NameOPS, and the PeekParam field
					// decides the route taken below.
					ret = GW_Interop.ShapeLibNewParamExGetInfoShape(ShapeManagerInstance, myShape.NameOPS, ref DimOrigX, ref DimOrigY,
						ref nrParam, ref PeekParam, errori);
					SendEvent = false;
					if (ret != -1)
					{	myShape.DimOrigX= DimOrigX;
						myShape.DimOrigY= DimOrigY;
						// The current size starts out equal to the origin size; SetParamValue
						// later replaces it with the recalculated box.
						myShape.DimX	= DimOrigX;
						myShape.DimY	= DimOrigY;
						myShape.IsSelected = 1;
						myShape.Errori  = errori;
				
						myShape.Params = new ArrayList();

						FStatoRifili = GetStatoRifili();
						// When OPTYTMP.SAG exists under OptyWinPath\SHAPE, parameters are read
						// from that file name instead of the shape's own name.
						if (File.Exists(OptyWinPath + @"\SHAPE\OPTYTMP.SAG"))
							Nome = new StringBuilder("OPTYTMP.SAG",256);
						else
							Nome = new StringBuilder(myShape.NameOPS.ToString(),256);
						if (nrParam > 0)
						{	for (int i = 0; i < nrParam; i++) 
							{	nameP = new StringBuilder(256);
								tipoP = new StringBuilder(256);
								valP = new StringBuilder(256);
								GetParam(Nome, i ,nameP, valP, tipoP);
								// Entries with an empty name are skipped, which also covers
								// GetParam doing nothing when no manager is active.
								if (nameP.ToString().CompareTo("") != 0)
								{	Nom = Convert.ToString(nameP);
									n = myShape.Params.IndexOf(Nom);
									if ((n >= 0) && (n < myShape.Params.Count))
									{	myShape.Params.RemoveAt(n);
									}
								
									myParam = new Param( Convert.ToString(nameP), Convert.ToString(valP));
									myShape.Params.Add(myParam);
								}
							}
							StringBuilder AuRifili = new StringBuilder(256);
							GetRifili(Nome, AuRifili);
							if (AuRifili.ToString().CompareTo("") != 0)
							{	foreach( string rr in AuRifili.ToString().Split(';'))
								{	string r = rr;
									// Each ";"-separated entry must contain "=": "A=1;B=2" adds
									// Params A/1 and B/2, but an entry without "=", such as an
									// empty one after a trailing ";", throws
									// IndexOutOfRangeException.
									myParam = new Param(
										r.Split('=')[0], r.Split('=')[1]);
									myShape.Params.Add(myParam);
								}
							}
						}
					}
				}
				// Cleared before the notify callbacks run, so a callback that triggers another
				// load is not blocked.
				InLoadShape = false;
				if (PeekParam == 1)
				{	//modifica
					SendEvent = true;
					if (OnNotifyShapeModify != null)
						SendEvent = OnNotifyShapeModify(ShapeManagerInstance, myShape);
					if ( SendEvent )
					{
						// The view changes to single only when the modify notify allows it; the
						// WM_USER post then leads to FreeParamsAndDrawParam.
						FCurrentView = GW_Interface.GWView.ViewSingle;
						PostMessage( FGWNotifyForm.Handle, WM_USER, ShapeManagerInstance, 0); 
					}
				}
				else
				{	//selezione
					SendEvent = true;
					if (OnNotifyShapeSelected != null)
						SendEvent = OnNotifyShapeSelected(ShapeManagerInstance, myShape);
					if ( SendEvent )
					{
						// On the selection route the family view is restored and WM_USER1 only
						// pumps pending window messages.
						FCurrentView = GW_Interface.GWView.ViewFamily;
						PostMessage( FGWNotifyForm.Handle, WM_USER1, ShapeManagerInstance, 0); 
					}
				}
			}
		}
		/// <summary>
		/// Native select callback, also called directly by NewParamShapeCreate and on WM_CSHARP. It
		/// follows the same steps as ModifyParamActExecute, except that it does not reset PeekParam
		/// before the native call and it uses a 256-character error buffer. It clears Params before
		/// copying the sizes, and it chooses the file name only when parameters exist.
		/// </summary>
		private void ScelgoParamActExecute(int ShapeManagerInstance)
		{	bool SendEvent = false;
			int ret=-9999;
			int nrParam		= 0;
			double DimOrigX	= 0.000;
			double DimOrigY	= 0.000;
			StringBuilder Nome = new StringBuilder(256);
			StringBuilder nameP = new StringBuilder(256);
			StringBuilder tipoP = new StringBuilder(256);
			StringBuilder errori= new StringBuilder(256);
			StringBuilder valP = new StringBuilder(256);
			if (!InLoadShape)
			{
				InLoadShape = true;
				errori.Append("");
				if ( ShapeManagerInstance > 0 )
				{
					ret = GW_Interop.ShapeLibNewParamExGetInfoShape(ShapeManagerInstance, myShape.NameOPS, ref DimOrigX, ref DimOrigY,
						ref nrParam, ref PeekParam, errori);
					SendEvent = false;
					if (ret != -1)
					{	myShape.Params = new ArrayList();
						myShape.DimOrigX= DimOrigX;
						myShape.DimOrigY= DimOrigY;
						myShape.DimX	= DimOrigX;
						myShape.DimY	= DimOrigY;
						myShape.IsSelected = 1;
						myShape.Errori  = errori;

						FStatoRifili = GetStatoRifili();
						if (nrParam > 0)
						{
							if (File.Exists(OptyWinPath + @"\SHAPE\OPTYTMP.SAG"))
								Nome = new StringBuilder("OPTYTMP.SAG",256);
							else
								Nome = new StringBuilder(myShape.NameOPS.ToString(),256);

							for (int i = 0; i < nrParam; i++) 
							{	nameP = new StringBuilder(256);
								tipoP = new StringBuilder(256);
								valP = new StringBuilder(256);
								GetParam(Nome, i ,nameP, valP, tipoP);
								if (nameP.ToString().CompareTo("") != 0)
								{	Param myParam = new Param( Convert.ToString(nameP), Convert.ToString(valP));
									myShape.Params.Add(myParam);
								}
							}
							StringBuilder AuRifili = new StringBuilder(256);
							GetRifili(Nome, AuRifili);
							if (AuRifili.ToString().CompareTo("") != 0)
							{	foreach( string rr in AuRifili.ToString().Split(';'))
								{	string r = rr;
									Param myParam = new Param(
										r.Split('=')[0], r.Split('=')[1]);
									myShape.Params.Add(myParam);
								}
							}
						}
					}
				}
				InLoadShape = false;
				if (PeekParam == 1)
				{	//modifica
					SendEvent = true;
					if (OnNotifyShapeModify != null)
						SendEvent = OnNotifyShapeModify(ShapeManagerInstance, myShape);
					if ( SendEvent )
					{
						FCurrentView = GW_Interface.GWView.ViewSingle;
						PostMessage( FGWNotifyForm.Handle, WM_USER, ShapeManagerInstance, 0); 
					}
				}
				else
				{	//selezione
					SendEvent = true;
					if (OnNotifyShapeSelected != null)
						SendEvent = OnNotifyShapeSelected(ShapeManagerInstance, myShape);
					if ( SendEvent )
					{
						FCurrentView = GW_Interface.GWView.ViewFamily;
						PostMessage( FGWNotifyForm.Handle, WM_USER1, ShapeManagerInstance, 0); 
					}
				}
			}
		}
		/// <summary>
		/// Runs from WM_USER after a modify. It draws the shape only when no parametric name is set
		/// and PeekParam is 1, then raises ModViewChange with the single view. It always returns
		/// true, including when myShape is null.
		/// </summary>
		private bool FreeParamsAndDrawParam()
		{	string lpErrMsg		 = "";
			bool DisegnaParam	 = false;
			if (myShape == null)
			{	MsgHandler.Translate("ERROR", "Error NewParamShape", ref lpErrMsg);
				return true;
			}
			FCurrentView = GW_Interface.GWView.ViewSingle;
			// Null and "" both mean the fixed-shape case, where drawing is allowed.
			if (NameParametrica == null)
				DisegnaParam = true;
			else if (NameParametrica.ToString().CompareTo("") == 0)
				DisegnaParam = true;

			if ( DisegnaParam )
			{	if (PeekParam == 1)
				{
					StringBuilder NameS = new StringBuilder(256);
					// This path inserts "\SHAPE\" after OptyWinPath, as the other OPTYTMP.SAG
					// checks do.
					if (File.Exists(OptyWinPath + @"\SHAPE\OPTYTMP.SAG"))
						DrawShape( FHwndCntrl, OptyWinPath + @"\SHAPE\OPTYTMP.SAG");
					else
						DrawShape( FHwndCntrl, Convert.ToString(myShape.NameOPS));
					// Raised only when a drawing was attempted, whatever DrawShape returned.
					ModViewChange(FCurrentView);
				}
			}
			return true;
		}
		/// <summary>
		/// Refreshes only myShape.Errori and FStatoRifili. The local PeekParam hides the field, so
		/// the modify/select state is untouched, and the name is read into a throwaway buffer so
		/// myShape.NameOPS keeps its value.
		/// </summary>
		public bool UpdateInfoErr(int ShapeManagerInstance)
		{	bool Ret = false;
			int ret=-9999;
			int nrParam		= 0;
			double DimOrigX	= 0.000;
			double DimOrigY	= 0.000;
			StringBuilder errori= new StringBuilder(5000);
			StringBuilder NameS = new StringBuilder(256);
			// Declared locally, so this method's native call cannot change the PeekParam field
			// used by the callback handlers.
			int PeekParam = 0;
			if (!InLoadShape)
			{	PeekParam = 0;
				InLoadShape = true;
				errori.Append("");
				if ( ShapeManagerInstance > 0 )
				{
					ret = GW_Interop.ShapeLibNewParamExGetInfoShape(ShapeManagerInstance, NameS, ref DimOrigX, ref DimOrigY,
						ref nrParam, ref PeekParam, errori);
					if (ret != -1)
					{	myShape.Errori  = errori;
						FStatoRifili = GetStatoRifili();
						Ret = true;
					}
					
				}
				InLoadShape = false;
			}
			
			return Ret;
		}
		#endregion

		#region Path
		/// <summary>
		/// Rebuilds both path buffers. An empty Path takes the WorkingFolder entry from the
		/// application settings, which must then exist. The chosen folder also becomes the process
		/// current directory, which relative File.Exists calls such as ConvertDatToSag depend on.
		/// </summary>
		public void SetPath(StringBuilder Path)
		{	OptyWinPath = new StringBuilder (256);
			OptyWinData = new StringBuilder (256);
			OptyWinPath.Length = 0;
			OptyWinData.Length = 0;
			if (Path.ToString().CompareTo("") == 0)
			{	OptyWinPath.EnsureCapacity(System.Configuration.ConfigurationSettings.AppSettings["WorkingFolder"].Length+1);
				OptyWinPath.Append(System.Configuration.ConfigurationSettings.AppSettings["WorkingFolder"]);
			}
			else
			{	OptyWinPath.EnsureCapacity(Path.Length+1);
				OptyWinPath.Append(Path);
			}
			System.IO.Directory.SetCurrentDirectory(Convert.ToString(OptyWinPath));
		}
		/// <summary>
		/// Returns the same builder instance that the class keeps, not a copy, so changes by the
		/// caller affect later path checks.
		/// </summary>
		public StringBuilder GetPath()
		{	return OptyWinPath;
		}

		private void ResetPath()
		{
			string currentPath = System.IO.Directory.GetCurrentDirectory();

			System.IO.Directory.SetCurrentDirectory(currentPath);
		}

		#endregion
		#region Funzioni GraWin (shapelib.dll)
		private IntPtr FHwndCntrl;
		/// <summary>
		/// Reads Active, which is still false while the Active setter runs, so the body executes.
		/// The result is -9999 if the DLL cannot be called, the ShapeLibInit code if that is
		/// negative, and otherwise the ShapeLibSetOptyPath code.
		/// </summary>
		public int InitGW( IntPtr hwnd, StringBuilder WorkPath)
		{
			int rc=-9999;
			string lpErrMsg="";

			InLoadShape			= false;
			// Does nothing and returns -9999 when the library is already active.
			if (!Active)
			{	ShapeManagerInstance = 0;
				try
				{	GW_Interop.SetOptyLibDelphi(1);
				}
				catch(Exception)
				{	return rc;
				}
				
				rc = GW_Interop.ShapeLibInit(WorkPath);
				if (rc < 0)
				{	MsgHandler.Translate("ERROR", "ERROR INIT_GW!!!", ref lpErrMsg);
				}
				else
				{	FActive = true;
					// DRAW_QUOTE_VALUE (0x200000) | DISEGNO_ODF (2) gives Mode = 0x200002.
					Mode = Convert.ToInt32(GWOptions.DRAW_QUOTE_VALUE) | Convert.ToInt32(GWOptions.DISEGNO_ODF);
					// Requires OptyWinPath, so SetPath must have been called; the Active setter
					// does that just before this.
					rc = GW_Interop.ShapeLibSetOptyPath(OptyWinPath);
				}
			}
			return rc;
		}
		/// <summary>
		/// Frees the current manager first and sets the instance to 0, then closes the library;
		/// FActive becomes false only if ShapeLibClose returns 0 or more. Returns -9999 when the
		/// library is not active.
		/// </summary>
		public int CloseGW()
		{	int rc=-9999;
			string lpErrMsg="";

			if (Active)
			{
				if (ShapeManagerInstance != 0)
				{	GW_Interop.ShapeLibNewParamExFree(ShapeManagerInstance);
					ShapeManagerInstance	= 0;
				}
				GW_Interop.SetOptyLibDelphi(0);
				rc = GW_Interop.ShapeLibClose();
				if (rc < 0)
				{	MsgHandler.Translate("ERROR", "ERROR SHAPE_LIB_CLOSE!!!", ref lpErrMsg);
				}
				else
				{	FActive = false;
				}
			}
			return rc;
		}

		/// <summary>
		/// Draws into the current manager, not into hwnd, which is not passed on; the result is
		/// -9999 with an error message when no manager is active.
		/// </summary>
		public int DrawShape(IntPtr hwnd, string NameShape)
		{	
			int rc = -9999;
			int indi=0;
			bool estensione = true;
			StringBuilder SH = new StringBuilder(NameShape,256);
			string lpErrMsg="";
			//	devo disegnare l'intero o la selezionata?
			if(IsActiveShapeManager()) 
			{	FCurrentView = GW_Interface.GWView.ViewSingle ;
				indi= SH.ToString().IndexOf( ".", 0, System.StringComparison.OrdinalIgnoreCase );
				// A non-empty name without a dot is looked up as a .dat file under SHAPE; for
				// example "ARCO1" becomes OptyWinPath\SHAPE\ARCO1.dat, and if that file is missing
				// OPTYTMP.SAG is drawn instead.
				if (((indi == -1) || (SH.ToString().CompareTo("") == 0)) && !(SH.ToString().CompareTo("") == 0) ) 
				{	SH= new StringBuilder(OptyWinPath+@"\SHAPE\"+NameShape+".dat",256);
					if (!File.Exists(Convert.ToString(SH)))
					{	estensione = false;					
					}
				}
				// An empty name falls back to the current shape's NameOPS.
				if (SH.ToString().CompareTo("") == 0 )
				{	SH.EnsureCapacity( myShape.NameOPS.Length+1);
					SH.Append(myShape.NameOPS);
				}
				if (estensione)
					rc = GW_Interop.ShapeLibDrawParamShape(ShapeManagerInstance, SH);
				else
				{	SH= new StringBuilder("OPTYTMP.SAG",256);
					rc = GW_Interop.ShapeLibDrawParamShape(ShapeManagerInstance, SH);
				}
			}

			if (rc < 0)
			{	MsgHandler.Translate("ERROR", "Error ShapeLibDrawParamShape", ref lpErrMsg);
			}
			return rc;
		}
		/*
		Per la creazione del Param
			se i valori dell'X e Y IsNullOrEmpty e NameParametrica non lo è
			Parametrica del Preview
			
			se i valori dell'X e Y sono definiti
			apre la Parametrica con i valori dell'X Y Banco
			
			se NameParametrica e' vuoto
			apre lo Shape fisso
		*/
		public int NewParamShapeCreate(IntPtr HwndCntrl, int height, int width, double xDimBox, double yDimBox, int colorf, int colorp, NotifyShapeModify OnNotifyShapeModify, NotifyShapeSelected OnNotifyShapeSelected)
		{	
			// Returns the resulting manager instance: positive when the manager started, and 0
			// when the native init reported GoOn as 0. The sequence is create (or reuse), init,
			// push cached settings, start, and then, if ShapeLibNewParamExRC returns -1, register
			// callbacks and load the shape once.
			int RC					= -9999;
			double DimOrigX			= 0.000;
			double DimOrigY			= 0.000;
			int BoxFixMode			= 0;
			int PeekParam			= 0;
			int AllowSetDim			= 0;
			int usemode				= 0;
			StringBuilder NameS = new StringBuilder(256);
			StringBuilder errori = new StringBuilder(256);
			StringBuilder NameParam = new StringBuilder(NameParametrica, 256);
			string sVal="";
			string sType="";
			FCurrentView = GW_Interface.GWView.ViewFamily;
			this.OnNotifyShapeSelected		= OnNotifyShapeSelected;
			this.OnNotifyShapeModify		= OnNotifyShapeModify;
			FHwndCntrl = HwndCntrl;
			// A new hidden form receives the messages that the callbacks post; its Handle is read
			// later in this method, which creates the window handle that BeginInvoke needs.
			FGWNotifyForm = new GWNotifyForm();
			FGWNotifyForm.GWInterfaceParent = this;

			myShape.Init();
			myShape.NameOPS.Append("");
			// Either positive box dimension switches on AllowSetDim, and both values are then
			// passed as the origin size.
			if ((xDimBox > 0) || (yDimBox > 0))
			{	AllowSetDim = 1; //possiamo settare le dipensioni della sagoma
				DimOrigX	= xDimBox;
				DimOrigY	= yDimBox;
			}
			// A parametric name selects use mode DRAW_SHAPE_PAR (52) with that name; otherwise use
			// mode DISEGNO_AWCUT (12) is used with the empty NameOPS.
			if (NameParam.ToString().CompareTo("") != 0)
			{	BoxFixMode	= 1; //il box può cambiare nel legno
				usemode		= Convert.ToInt32(GWOptions.DRAW_SHAPE_PAR);
				NameS.Append(NameParam);
			}
			else
			{	BoxFixMode	= 0;
				usemode		= Convert.ToInt32(GWOptions.DISEGNO_AWCUT );
				NameS.Append(myShape.NameOPS);
			}

			//questi dati mi servono poi anche per il preview
			if (ShapeManagerInstance <= 0)
			{	ShapeManagerInstance = GW_Interop.CreateShapeManager(FHwndCntrl, ref ShapeManagerInstance, height, width, AllowSetDim);
				if (ShapeManagerInstance > 0)
				{	ShapeManagerInstance = GW_Interop.InitShapeManager(FHwndCntrl, ShapeManagerInstance, BoxFixMode, usemode, NameS, 
					TOL, DimOrigX, DimOrigY, RifiloMin, AngInc, DelPrimOnBox, DrawShapeSpeculare, ref PeekParam);
					// These assignments run after init, so they reach the new manager; the
					// self-assignments re-send the cached values because the getters return the
					// cache here.
					ColorGridFam = colorf;
					ColorGridPar = colorp;
					Rotateshape = 0;
					//cambio queste impostazioni perchè le ho dimenticate
					AutoTrimValue = AutoTrimValue;
					AbilitaTrimSagoma		= AbilitaTrimSagoma;
					BloccaParametri			= BloccaParametri;
					ModeViewShape			= ModeViewShape;
					RifiloDef				= RifiloDef;
				}
			}
			else	//caso di shapemanager richiamato da sagomatore
			{	PeekParam = 1;
				// An existing instance is reused, and PeekParam was forced to 1 above so that it
				// is never freed below.
				ShapeManagerInstance = GW_Interop.UseActualShapeManager(FHwndCntrl, ShapeManagerInstance, AllowSetDim, BoxFixMode, usemode, NameS);							
				Rotateshape				= 0;
				ModeViewShape			= ModeViewShape;//dalla win form
				RifiloDef				= RifiloDef;
				AttivaDatiRifili ();
			}
			// GoOn of 0 from InitShapeManager frees the manager and returns 0 without starting it.
			if (PeekParam == 0)	
			{	GW_Interop.ShapeLibNewParamExFree(ShapeManagerInstance);
				ShapeManagerInstance = 0;
			}
			else
			{
				if (ShapeManagerInstance > 0)
				{	ShapeManagerInstance = GW_Interop.StartShapeManager(FHwndCntrl, ShapeManagerInstance);
					// Callbacks are registered only when the start result code is -1.
					RC=GW_Interop.ShapeLibNewParamExRC(ShapeManagerInstance);
					myShape.IsSelected = 0;
					if (RC == -1)
					{	OnScelgoParamActExecute = new GW_Interop.TNotifyEventD2CS(ScelgoParamActExecute);
						OnModifyParamActExecute = new GW_Interop.TNotifyEventD2CS(ModifyParamActExecute);
						GW_Interop.ShapeLibNewParamExSetTNotifyEventD2CS(ShapeManagerInstance, OnModifyParamActExecute, OnScelgoParamActExecute);
						// Loads myShape at once, because otherwise it would stay empty until the
						// first native callback.
						ScelgoParamActExecute(ShapeManagerInstance); //x fare in modo che sia inizializzato il myShape
						// Sends the notify form's window handle to the manager as a number in the
						// command text.
						ExecuteAction ("ShapeManager.HandlePost="+FGWNotifyForm.Handle, ref sVal,ref sType);
					}
				}
			}
			
			return ShapeManagerInstance;
		}

		/// <summary>
		/// Frees the given instance, or the current one when 0 is passed, and always resets
		/// ShapeManagerInstance to 0, even when a different instance was freed.
		/// </summary>
		public void NewParamShapeFree(int SelectedShapeManagerInstance)
		{
			if (SelectedShapeManagerInstance!=0)
				GW_Interop.ShapeLibNewParamExFree(SelectedShapeManagerInstance);
			else if (ShapeManagerInstance!=0)
				GW_Interop.ShapeLibNewParamExFree(ShapeManagerInstance);
			ShapeManagerInstance	= 0;
		}

		/// <summary>
		/// Wraps the strings in 256-character buffers, runs the native command and copies both
		/// results back. For example, a "?" query can come back with StrType "INTEGER" and StrOut
		/// holding the number as text.
		/// </summary>
		public void ExecuteAction(string ActionName,ref string StrOut, ref string StrType)
		{
			StringBuilder aa = new StringBuilder (ActionName,256);
			StringBuilder StrO = new StringBuilder (StrOut,256);
			StringBuilder StrT = new StringBuilder (StrType,256);
			GW_Interop.GlobalExecuteAction (aa, ref StrO ,ref StrT);
			StrOut = StrO.ToString();
			StrType = StrT.ToString();
		}
		/// <summary>
		/// Leaves the buffers untouched when no manager is active, so callers see an empty name.
		/// </summary>
		public void GetParam(StringBuilder NomeSAG, int i ,StringBuilder nameP, StringBuilder valP, StringBuilder tipoP)
		{
			if(IsActiveShapeManager())
				GW_Interop.GetParamDelphi(NomeSAG, i ,nameP, valP, tipoP);
		}
		public void GetRifili(StringBuilder NomeSAG,StringBuilder Rifili)
		{
			if(IsActiveShapeManager())
				GW_Interop.GetRifiliDelphi(NomeSAG, Rifili);
		}
		public void AggiornaParam(StringBuilder NomeSAG, StringBuilder Param)
		{	if ( ShapeManagerInstance > 0 )
				GW_Interop.AggiornaParamDelphi(ShapeManagerInstance, NomeSAG, Param);
		}

		/// <summary>
		/// Returns the same object it was given. When a manager is active, it sends the parameters
		/// as "name=value;" text (for example L=100 and H=50 become "L=100;H=50;"), then stores the
		/// recalculated box in DimX/DimY and the native messages in Errori.
		/// </summary>
		public Shape SetParamValue (IntPtr hwnd,  Shape mySh)
		{	
			if (IsActiveShapeManager())
			{
				int nrParametri=0;
				StringBuilder Params		= new StringBuilder(256); 
				StringBuilder NameSave		= new StringBuilder(5000); 
				StringBuilder NomeSAG		= new StringBuilder("OPTYTMP.SAG", 256); 
				double DimX = 0.000;
				double DimY = 0.000;
				StringBuilder NameP = new StringBuilder("", 256); 
				StringBuilder ValueP= new StringBuilder("", 256); 
				StringBuilder TypeP = new StringBuilder("", 256); 
				nrParametri = 0;
				// Both name and value of each entry must be non-null, because Trim is called on
				// them.
				for (int i = 0; i < mySh.Params.Count; i ++)
				{		Param p = (Param)mySh.Params[i];
					Params.Append(p.NameParam.Trim() + "=" + p.ValueParam.Trim() + ";");
				}
				NameSave.Append("");
				GW_Interop.SetParamValueDelphi(	ShapeManagerInstance, hwnd, mySh.NameOPS, NomeSAG, Params, ref DimX, ref DimY, NameSave);
					//RICALCOLO IL BOX
				mySh.DimX		= DimX;
				mySh.DimY		= DimY;
				mySh.Errori		= NameSave;
			}
			return mySh;
		}

		/// <summary>
		/// Same flow as SetParamValue, but it sends NameSAG instead of NameOPS and uses a
		/// 2048-character message buffer.
		/// </summary>
		public Shape SetRifiliValue  (IntPtr hwnd,  Shape mySh)
		{	
			if (IsActiveShapeManager())
			{
				int nrParametri=0;
				StringBuilder Params		= new StringBuilder(256); 
				StringBuilder NameSave		= new StringBuilder(2048); 
				StringBuilder NomeSAG		= new StringBuilder("OPTYTMP.SAG", 256); 
				StringBuilder SagRif		= new StringBuilder(mySh.NameSAG.ToString(), 256); 
				double DimX = 0.000;
				double DimY = 0.000;
				
				for (int i = 0; i < mySh.Params.Count; i ++)
				{	Param p = (Param)mySh.Params[i];
					Params.Append(p.NameParam.Trim() + "=" + p.ValueParam.Trim() + ";");
				}
				NameSave.Append("");
				GW_Interop.SetRifiliValueDelphi(ShapeManagerInstance, hwnd, SagRif, NomeSAG, Params, ref DimX, ref DimY, NameSave);
				//RICALCOLO IL BOX
				mySh.DimX		= DimX;
				mySh.DimY		= DimY;
				mySh.Errori		= NameSave;
			}
			return mySh;
		}
		/// <summary>
		/// Calls the native side with no manager check and returns its code as is.
		/// </summary>
		public int Cancel()
		{
			int RC					= 9999;
			RC = GW_Interop.CancelModif();
			return RC;
		}


		public int DeletePrototype()
		{
			int RC					= 9999;
			RC = GW_Interop.DeletePrototypeDelphi(myShape.NameOPS);
			return RC;
		}

		/// <summary>
		/// Returns 9999 without a manager, otherwise the SaveAll code. Before saving, it applies
		/// the cached TaglioAperto and DelPrimOnBox fields directly, without their getters.
		/// </summary>
		public int Save(string ExtNameShape, int ForceTrim)
		{	int RC					= 9999;
			string siVal,sType;
			int trimSagParam=0;
			if (IsActiveShapeManager())
			{	siVal="";
				sType="";
				StringBuilder NameOPS = new StringBuilder("OPTYTMP.SAG", 256); 
				StringBuilder ExtNameSag = new StringBuilder(ExtNameShape, 256); 
				if (FTaglioAperto == true)
					ExecuteAction ("ShapeManager.TaglioAperto=true",ref siVal,ref sType);
				else
					ExecuteAction ("ShapeManager.TaglioAperto=false",ref siVal,ref sType);
				if ( FDelPrimOnBox == 1 )
					ExecuteAction ("ShapeManager.EnableDelPrim=true",ref siVal,ref sType);
				else
					ExecuteAction ("ShapeManager.EnableDelPrim=false",ref siVal,ref sType);
				// With ForceTrim 1, trimming is switched on for the save. trimSagParam becomes 1
				// only if it was off before, so the end of the method switches it back off; if it
				// was already on, it stays on.
				if (ForceTrim == 1 )
				{	//SALVO LO STATO ATTUALE
					ExecuteAction ("ShapeManager.AbilitaTrimSagoma?",ref siVal,ref sType);
					if ((sType.ToString().CompareTo("BOOL") == 0) && (siVal.ToString().CompareTo("TRUE") == 0) )
						trimSagParam=0;
					else
						trimSagParam=1;
					//e SETTO FORZO A TRIM SAGOMA
					ExecuteAction ("ShapeManager.AbilitaTrimSagoma=true",ref siVal,ref sType);
						
				}
				ExecuteAction ("ShapeManager.ExportActList.TaglioApertoAct",ref siVal,ref sType);
				// Saves from OPTYTMP.SAG when that file exists under OptyWinPath\SHAPE, otherwise
				// from the current shape's NameOPS.
				if (File.Exists(OptyWinPath + @"\SHAPE\"+NameOPS))
					RC = GW_Interop.SaveAll(ShapeManagerInstance, ExtNameSag, NameOPS);
				else
					RC  = GW_Interop.SaveAll(ShapeManagerInstance, ExtNameSag, myShape.NameOPS);

				if (trimSagParam==1)
				{	ExecuteAction ("ShapeManager.AbilitaTrimSagoma=false",ref siVal,ref sType);
				}
			}
			return RC;
		}

		/// <summary>
		/// Returns 9999 without a manager; otherwise chooses the source file the same way as Save.
		/// </summary>
		public int SavePrototype(string ExtNameShape)
		{	StringBuilder NameOPS = new StringBuilder("OPTYTMP.SAG", 256); 
			StringBuilder ExtNameSag = new StringBuilder(ExtNameShape, 256); 
			int RC					= 9999;
			if (IsActiveShapeManager())
			{	if (File.Exists(OptyWinPath + @"\SHAPE\"+NameOPS))
					RC = GW_Interop.SavePrototypeDelphi(ShapeManagerInstance, ExtNameSag, NameOPS);
				else
					RC  = GW_Interop.SavePrototypeDelphi(ShapeManagerInstance, ExtNameSag, myShape.NameOPS);
			}
			return RC;
		}
		/// <summary>
		/// Returns 9999 when the file is not found. A relative name is resolved against the current
		/// directory that SetPath set; the new extension is always ".SAG".
		/// </summary>
		public int ConvertDatToSag(string NameDat, int OverrideFile)
		{	
			StringBuilder NewExt = new StringBuilder(".SAG", 256);
			System.Text.StringBuilder  NameFileShape = new System.Text.StringBuilder(NameDat, 256);
			int RC = 9999;
			if (File.Exists(NameDat))
				RC = GW_Interop.ShapeLibConvertFile( NameFileShape, NewExt, OverrideFile);
			
			return RC;
		}
		#endregion
		
		/// <summary>
		/// Hidden form whose message handler runs the follow-up work of the callbacks on the UI
		/// thread. As a nested class it can call the outer class's private members.
		/// </summary>
		private class GWNotifyForm : System.Windows.Forms.Form
		{
			public GW_Interface GWInterfaceParent;
			/// <summary>
			/// Not a Win32 post: BeginInvoke queues a delegate that builds a Message and calls
			/// WndProc directly, so it runs once the UI thread next processes its queue, after the
			/// current call returns.
			/// </summary>
			public void PostMessage(int msg, int wParam, int lParam)
			{	BeginInvoke(new MethodInvoker(delegate
				{	Message m = Message.Create(Handle, msg, new IntPtr(wParam), new IntPtr(lParam));
					WndProc(ref m);
				}));
			}
			protected override void WndProc( ref Message m )
			{	switch ( m.Msg )
				{
					// Redraw after a modify that the notify delegate allowed.
					case WM_USER:
						GWInterfaceParent.FreeParamsAndDrawParam();
						break;
					// After a selection, pending window messages are pumped so that the host can
					// repaint.
					case WM_USER1:
						Application.DoEvents();
						break;
					// Reloads myShape for the current manager and then refreshes the preview, in
					// that order, so the preview sees the new data.
					case WM_CSHARP:
						GWInterfaceParent.ScelgoParamActExecute(GWInterfaceParent.ShapeManagerInstance); 
						GWInterfaceParent.DoPreview();
						break;
				}
				// nessun controllo viene ignorato, deve essere sempre aggiunto anche quando si effettua l'override
				base.WndProc( ref m );
			}
		}

	}
}
