/*
 * Hosts a GW parametric shape editor inside a WinForms user control, passing settings, commands
 * and keyboard input to a GW_Interface instance created in the constructor. Most properties pass
 * through to that instance when it exists and the control is not in design mode, and keep a local
 * copy otherwise. Setting Active to true sets the path, message registration and parent window;
 * ShowShapes then opens the editor, and the editor's modify and select callbacks become the
 * ShapeModify and ShapeSelected events. Apply drives edits by sending text commands through
 * ExecuteAction and then rebuilds the parameter list in memory, and Save moves the saved file into
 * ShapeFolder.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.IO;
using System.Text;

namespace Priteno.Interop.GW
{
	public class PritenoGW : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set and read only by callers through ArgsApp; nothing in this class reads it.
		/// </summary>
		private GWEventArgs FArgsApp = null;
		private string FShapeFolder = "";
		private string FWorkingDirectory = "";
		private string FShapeName = "";

		/// <summary>
		/// The numeric value picks the shape kind, and its name is used as the file extension in
		/// Save; tNraw is another name for DAT, with the same value 1.
		/// </summary>
		public enum TShapeType : int
		{
			SAG = 0,
			DAT = 1,
			tNraw = DAT
		};
		private PritenoGW.TShapeType FShapeType = PritenoGW.TShapeType.SAG;
		/// <summary>
		/// Both colours are passed to NewParamShapeCreate each time ManageShapes opens the editor.
		/// </summary>
		private int FGroupShapeColor = Convert.ToInt32(GW_Interface.GWColors.clInfoBk);
		private int FShapeColor      = Convert.ToInt32(GW_Interface.GWColors.clWhite);
		private GW_Interface GWInstance;
		/// <summary>
		/// Box size handed to NewParamShapeCreate; xDimBoxAttivo and yDimBoxAttivo swap the two
		/// values when the shape is rotated.
		/// </summary>
		private double FxDimBox = 0;
		private double FyDimBox = 0;
		/// <summary>
		/// Each of these F fields caches the value of the matching property, so the property still
		/// returns something in design mode or when no GW instance exists.
		/// </summary>
		private bool FTaglioAperto = false;
		private double FRifiloMin = 0;
		private double FRifiloDef = 0;
		private int FDrawShapeSpeculare = 1;
		private int FRotateshape = 0;
		private double FAngInc = 0;
		private int FDelPrimOnBox = 0;
		private double FTOL = 0.001;
		private bool FInternalActive = false;
		private bool FActive = false;
		private PritenoMSG FMsgHandler = null;
		/// <summary>
		/// Set when the preview handler forwards Shift+Tab, so that PritenoGW_KeyDown does not send
		/// the same command a second time.
		/// </summary>
		private bool FShiftTabSent = false;

		/// <summary>
		/// Only the protected Shape setter writes this field; the Shape getter reads
		/// GWInstance.myShape instead.
		/// </summary>
		private GW_Interface.Shape FShape;

		public PritenoGW()
		{
			InitializeComponent();
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			GWInstance = new GW_Interface();
			// GW's view-change notification is routed through OnModViewChangeGW, which re-raises
			// it to this control's own ModViewChangedGW subscribers.
			GWInstance.OnModViewChanged += new GW_Interface.GWShEventHandler(this.OnModViewChangeGW);
 
		}


		public GW_Interface.GWView CurrentView
		{
			get 
			{
				return GWInstance.CurrentView;
			}
		}



		public event GWShapeEventHandler ShapeModify;
		public GWEventArgs ArgsApp
		{
			get { return FArgsApp; }
			set { FArgsApp = value; }
		}

		protected virtual void OnShapeModify(GWEventArgs e)
		{
			if (ShapeModify != null)
			{
				ShapeModify(this, e);
			}
		}

		public event GWShapeEventHandler ShapeSelected;
		protected virtual void OnShapeSelected(GWEventArgs e)
		{
			if (ShapeSelected != null)
			{
				ShapeSelected(this, e);
			}
		}


		public delegate void GWShEventHandler(object sender, GW_Interface.GWView CurrView);
		public event GW_Interface.GWShEventHandler ModViewChangedGW;
		/// <summary>
		/// The original sender from GW is passed on unchanged, not this control.
		/// </summary>
		protected virtual void OnModViewChangeGW(object sender, GW_Interface.GWView CurrView)
		{
			if (ModViewChangedGW != null)
				ModViewChangedGW(sender,CurrView);
		}

		public string ShapeFolder
		{
			get { return FShapeFolder; }
			set { FShapeFolder = value; }
		}

		public string WorkingDirectory
		{
			// When GW is reachable, the getter refreshes the cache from GW, so the value GW holds
			// wins over the last value set here.
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FWorkingDirectory = GWInstance.WorkingDirectory;
				return FWorkingDirectory;
				
			}
			set 
			{
				// The Active setter hands this path to GW.SetPath and ManageShapes builds file
				// paths from it, so set it before activating; the value is joined with folder
				// names without adding a separator, so it needs a trailing one.
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.WorkingDirectory = value;
				
				FWorkingDirectory = value;
			}
		}

		public string ShapeName
		{
			get { return FShapeName; }
			set { FShapeName = value; }
		}

		public PritenoGW.TShapeType ShapeType
		{
			get { return FShapeType; }
			set { FShapeType = value; }
		}


		public int GroupShapeColor
		{
			get { return FGroupShapeColor; }
			set { FGroupShapeColor = value; }
		}

		public int ShapeColor
		{
			get { return FShapeColor; }
			set { FShapeColor = value; }
		}

		public double xDimBox
		{
			get { return FxDimBox; }
			set { FxDimBox = value; }
		}

		public double yDimBox
		{
			get { return FyDimBox; }
			set { FyDimBox = value; }
		}

		/// <summary>
		/// With Rotateshape equal to 1 the sides swap: xDimBox 300 and yDimBox 200 give 200 here
		/// and 300 from yDimBoxAttivo; any other value leaves them as they are.
		/// </summary>
		public double xDimBoxAttivo
		{
			get 
			{
				if (this.Rotateshape == 1)
				    return yDimBox;
				else
					return xDimBox;
			}
		}

		public double yDimBoxAttivo
		{
			get 
			{
				if (this.Rotateshape == 1)
					return xDimBox;
				else
					return yDimBox;
			}
		}

		/// <summary>
		/// Unlike the properties around it, this one has no null or design-mode check and no cached
		/// copy.
		/// </summary>
		public string NameParametrica
		{
			get 
			{
				return GWInstance.NameParametrica;
			}

			set 
			{
				GWInstance.NameParametrica = value;
			}
		}

		public bool TaglioAperto
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FTaglioAperto = GWInstance.TaglioAperto;
				return FTaglioAperto;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.TaglioAperto = value;
				FTaglioAperto = value;
			}
		}

		public int ModeViewShape
		{
			// Unlike the cached properties, this one returns 0 rather than a stored value when GW
			// is unreachable or in design mode, and a value set in that state is dropped.
			get 
			{
				int CurrModeView = 0;
				if (!(GWInstance == null || this.DesignMode))
				   CurrModeView = GWInstance.ModeViewShape;
				return CurrModeView;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.ModeViewShape = value;
			}
		}

		public int CentraSagoma
		{
			get 
			{
				int CurrentCentra = 0;
				if (!(GWInstance == null || this.DesignMode))
					CurrentCentra = GWInstance.CentraSagoma;
				return CurrentCentra;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.CentraSagoma = value;
			}
		}

		public double RifiloMin
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FRifiloMin = GWInstance.RifiloMin;
				return FRifiloMin;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.RifiloMin = value;
				
				FRifiloMin = value;
			}
		}

		public double RifiloDef
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FRifiloDef = GWInstance.RifiloDef;
				return FRifiloDef;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.RifiloDef = value;
				FRifiloDef = value;
			}
		}

		public int DrawShapeSpeculare
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FDrawShapeSpeculare = GWInstance.DrawShapeSpeculare;
				return FDrawShapeSpeculare;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.DrawShapeSpeculare = value;
				FDrawShapeSpeculare = value;
			}
		}

		public int Rotateshape
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FRotateshape = GWInstance.Rotateshape;
				return FRotateshape;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.Rotateshape = value;
				FRotateshape = value;
			}
		}

		public double AngInc
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FAngInc = GWInstance.AngInc;
				return FAngInc;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.AngInc = value;
				FAngInc = value;
			}
		}

		public int DelPrimOnBox 
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FDelPrimOnBox= GWInstance.DelPrimOnBox;
				return FDelPrimOnBox;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.DelPrimOnBox = value;
				FDelPrimOnBox = value;
			}
		}

		public double TOL 
		{
			get 
			{
				if (!(GWInstance == null || this.DesignMode))
					FTOL = GWInstance.TOL;
				return FTOL;
			}
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
					GWInstance.TOL = value;
				FTOL = value;
			}
		}

		/// <summary>
		/// Returns null when there is no GW instance; assignments go to FShape, so reading the
		/// property after setting it still returns GW's current shape.
		/// </summary>
		public GW_Interface.Shape Shape
		{
			get
			{
				if (GWInstance != null)
					return GWInstance.myShape;
				return null;
			}
			protected set
			{
				FShape = value;
			}
		}

		public string ParametricName
		{
			// Takes the file name of the shape's NameOPS without folder or extension, or an empty
			// string when there is no shape.
			get
			{
				String value = "";
				if (Shape != null)
				{
					String nameShape = "";
					nameShape = Convert.ToString(Shape.NameOPS);
					value = Path.GetFileNameWithoutExtension(nameShape);
				}
				return value;
			}
		}

		public int ColorGridFam
		{
			// These grid, trim and lock properties check only for a GW instance, not design mode,
			// and report -1 when there is none.
			get 
			{
				int value = -1;
				if (GWInstance != null)
					value = GWInstance.ColorGridFam;
				return value;
			}
			set
			{
				if (GWInstance != null)
					GWInstance.ColorGridFam = value;				
			}

		}

		public int ColorGridPar
		{
			get 
			{
				int value = -1;
				if (GWInstance != null)
					value = GWInstance.ColorGridPar;
				return value;
			}
			set
			{
				if (GWInstance != null)
					GWInstance.ColorGridPar = value;				
			}

		}


		public double AutoTrimValue
		{
			get 
			{
				double value = -1;
				if (GWInstance != null)
					value = GWInstance.AutoTrimValue;
				return value;
			}
			set
			{
				if (GWInstance != null)
					GWInstance.AutoTrimValue = value;				
			}

		}

		public int AbilitaTrimSagoma
		{
			get 
			{
				int value = -1;
				if (GWInstance != null)
					value = GWInstance.AbilitaTrimSagoma;
				return value;
			}
			set
			{
				if (GWInstance != null)
					GWInstance.AbilitaTrimSagoma = value;				
			}

		}


		public int BloccaParametri
		{
			get 
			{
				int value = -1;
				if (GWInstance != null)
					value = GWInstance.BloccaParametri;
				return value;
			}
			set
			{
				if (GWInstance != null)
					GWInstance.BloccaParametri = value;				
			}

		}



		/// <summary>
		/// Passes through GW's result; Apply treats 1 as success, and 0 is returned when there is
		/// no GW instance.
		/// </summary>
		public int Adatta()
		{
			if (GWInstance != null)
			{
				return GWInstance.Adatta();
			}
			return 0;
		}

		public int CallCentraSagomaCmd()
		{
			if (GWInstance != null)
			{
				return GWInstance.CentraSagomaCmd();
			}
			return 0;
		}


		public int StatoRifili()
		{
			if (GWInstance != null)
			{
				return GWInstance.StatoRifili;
			}
			return 0;
		}

		protected bool IsActiveShapeManager()
		{
			if (GWInstance != null)
			{
				return GWInstance.IsActiveShapeManager();
			}
			return false;
		}

		/// <summary>
		/// The myShape argument is not read; the current Shape is passed to GW, the result is
		/// stored through the protected setter, and success means the shape read back from GW is
		/// not null.
		/// </summary>
		public bool SetParamValue(IntPtr Handle,GW_Interface.Shape myShape)
		{
			Shape = GWInstance.SetParamValue(Handle,Shape);
			return (!(Shape == null));
		}

		public bool SetRifiliValue(IntPtr Handle,GW_Interface.Shape myShape)
		{
			Shape = GWInstance.SetRifiliValue(Handle,Shape); 
			return (!(Shape == null));
		}

		/// <summary>
		/// Rebuilds GWInstance.myShape.Params from GW, first the parameters and then the trim
		/// values, so entries left from an earlier state do not survive; checkErr 1 also refreshes
		/// GW's error info.
		/// </summary>
		private void UpdateShapeInfoOut(int checkErr)
		{
			StringBuilder pvt_outParams=new System.Text.StringBuilder(256);
			// Both buffers start with a capacity of 256 and are filled by GW; the shape's NameSAG
			// names the shape to query.
			StringBuilder pvt_nameIn=new System.Text.StringBuilder(Shape.NameSAG.ToString(),256);
			GWInstance.AggiornaParam(pvt_nameIn,pvt_outParams);
			GWInstance.myShape.Params.Clear();  

			// GW returns "name=value" pairs separated by ';'; for example "L=100;H=50;" splits
			// into "L=100", "H=50" and an empty last piece, which the empty-name test below skips.
			string[] Parametri = pvt_outParams.ToString().Split(';');

			foreach (String str in Parametri)
			{
				string msgStr = str;
				GW_Interface.Param p = new GW_Interface.Param();
				p.NameParam = msgStr.Split('=')[0];
				if (p.NameParam.CompareTo("")!=0)
				{
					p.ValueParam = msgStr.Split('=')[1];
					GWInstance.myShape.Params.Add(p);
				}
			} 

			StringBuilder pvt_Rifili=new System.Text.StringBuilder(256);
			GWInstance.GetRifili(pvt_nameIn,pvt_Rifili);
			if (pvt_Rifili.ToString().CompareTo("")!=0)
			{
				// Each piece is split on '=' and its second part is read, so every piece here has
				// to contain '='.
				string[] Rifili = pvt_Rifili.ToString().Split(';');

				foreach (String str in Rifili)
				{
					string msgStr = str;
					GW_Interface.Param p = new GW_Interface.Param();
					p.NameParam = msgStr.Split('=')[0];
					p.ValueParam = msgStr.Split('=')[1];
					GWInstance.myShape.Params.Add(p);
				}
			}

			if (checkErr == 1)
				GWInstance.UpdateInfoErr(GWInstance.ShapeManagerInstance);

        
		}

		/// <summary>
		/// Runs one editing command against GW and returns true only when the shape manager is
		/// active, a shape exists and the single view is shown, whatever the commands themselves
		/// report. Keywords in CurrentValue pick an action: CENTRAINBOX, ADATTABOXRUOTATO,
		/// UPDATESHAPE, UPDATETRIM; an empty value only selects SelectedParam; otherwise
		/// SelectedParam is set to CurrentValue, as a trim value for the four trim names or as a
		/// plain parameter.
		/// </summary>
		public bool Apply(String SelectedParam, String CurrentValue)
		{

			StringBuilder ParCorrentName = new System.Text.StringBuilder(SelectedParam,256);
			StringBuilder ParCorrentValue = new System.Text.StringBuilder(CurrentValue,256);
			String dummy = "";
			String dummyout = "";
			String Msgout = "";

			//  Se lo Shape Manager e' attivo e lo stato della Sagoma (se Shape <> Nil) e' tale da permettere la chiamata da Applica
			if (IsActiveShapeManager())
			{
                
				if ((Shape != null) && (this.CurrentView == GW_Interface.GWView.ViewSingle)) // Non si chiama Applica in MultiView
				{
					// An unnamed shape gets the temporary name OPTYTMP, matching the OPTYTMP.SAG
					// file that the commands below point GW at.
					if (Shape.NameSAG.ToString().CompareTo("") == 0)
						Shape.NameSAG.Append("OPTYTMP");

					if (CurrentValue.ToString().CompareTo("CENTRAINBOX")==0)
					{
						if (CallCentraSagomaCmd()== 1)			// Applica ha invocato il CentraSagoma con
						{										// successo mentre lo shape manager
							UpdateShapeInfoOut(1);				// era attivo ==> ora devo aggiornare in memoria i parametri
							UpdatePreview();					// di lunghezza/altezza e rifili della nuova sagoma 
						}								
					}
					else
					{
						if (CurrentValue.ToString().CompareTo("ADATTABOXRUOTATO")==0)
						{
							if (Adatta() == 1)		// Applica* ha invocato l'Adatta() Box Ruotato con
							{						// successo mentre lo shape manager
								UpdateShapeInfoOut(1);				// era attivo ==> ora devo aggiornare in memoria i parametri
								UpdatePreview();					// di lunghezza/altezza e rifili della nuova sagoma
							}
						}
						else
						{
							if (CurrentValue.ToString().CompareTo("UPDATESHAPE")==0)
							{
								// The file is set to OPTYTMP.SAG first, then CheckShapeAct is run
								// on it and GW's error info is refreshed; the parameter list is
								// not rebuilt on this path.
								dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
								GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
								dummy.Remove(0);

								GWInstance.ExecuteAction("ShapeManager.ExportActList.CheckShapeAct",ref dummyout,ref Msgout);
								GWInstance.UpdateInfoErr(GWInstance.ShapeManagerInstance);
								UpdatePreview();
							} 
							else
							{
								if (CurrentValue.ToString().CompareTo("UPDATETRIM") == 0)
								{
									// Order matters: set the file, update the trims, set the file
									// again, then apply the edit, and only after that rebuild
									// parameters and errors from GW.
									dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
									GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
									dummy.Remove(0);

									dummy = "ShapeManager.ExportActList.UpdateTrimAct";
									GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
									dummy.Remove(0);

									dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
									GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
									dummy.Remove(0);

									dummy = "InputEditParamCadxForm.ChangeParFrm1_ExportActListFrm.EditChangeFrmAct";
									GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
									dummy.Remove(0);

									UpdateShapeInfoOut(1);
									UpdatePreview();
								}
								else
								{
									if (CurrentValue.ToString().CompareTo("") == 0)
									{
										// Selecting the parameter and firing ItemChangeFrmAct
										// changes no value; the parameterless Apply() comes here.
										dummy = "InputEditParamCadxForm.ChangeParFrm1_ParCorrExt=" + ParCorrentName;
										GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
										dummy.Remove(0);

										dummy = "InputEditParamCadxForm.ChangeParFrm1_ExportActListFrm.ItemChangeFrmAct";
										GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
										dummy.Remove(0);
									}
									else
									{
										// The names are compared exactly, trailing space included,
										// so "Rx1" without the space goes to the general parameter
										// branch below.
										if ((SelectedParam.CompareTo("Rx1 ") == 0) ||
											(SelectedParam.CompareTo("Rx2 ") == 0) ||
											(SelectedParam.CompareTo("Ry1 ") == 0) ||
											(SelectedParam.CompareTo("Ry2 ") == 0))

										{
											// Sono stati passati nuovi valori dei Parametri dell'ExportActList dalla UserForm

											// Provvedo al relativo aggiornamento di Myshape:

											if (SetRifiliValue(this.Handle,Shape))
											{
												if (SelectedParam.ToString().CompareTo("Rx1 ") == 0)
												{
													dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);

													dummy = "InputEditParamCadxForm.ChangeParFrm1_RifX1Ext=" + CurrentValue;
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);
												}
												else if (SelectedParam.ToString().CompareTo("Ry1 ") == 0)
												{
													dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);

													dummy = "InputEditParamCadxForm.ChangeParFrm1_RifY1Ext=" + CurrentValue;
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);
												}
												else if (SelectedParam.ToString().CompareTo("Rx2 ") == 0)
												{
													dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);

													dummy = "InputEditParamCadxForm.ChangeParFrm1_RifX2Ext=" + CurrentValue;
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);
												}
												else if (SelectedParam.ToString().CompareTo("Ry2 ") == 0)
												{
													dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);

													dummy = "InputEditParamCadxForm.ChangeParFrm1_RifY2Ext=" + CurrentValue;
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);
												}
												else
												{
													dummy = "InputEditParamCadxForm.ChangeParFrm1_ParCorrExt=" + ParCorrentName;
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);

													dummy =  "InputEditParamCadxForm.ChangeParFrm1_ParValueExt=" + CurrentValue;
													GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
													dummy.Remove(0);
												}
												// After the value is sent, EditChangeFrmAct applies
												// the edit, and the parameter list is rebuilt
												// without refreshing the error info.
												dummy = "InputEditParamCadxForm.ChangeParFrm1_ExportActListFrm.EditChangeFrmAct";
												GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
												dummy.Remove(0);

												UpdateShapeInfoOut(0);
											}
										}
										else if (SetParamValue(this.Handle,Shape))
										{
											if (CurrentValue.ToString().CompareTo("") == 0)
											{
												dummy = "InputEditParamCadxForm.ChangeParFrm1_ParCorrExt=" + ParCorrentName;
												GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
												dummy.Remove(0);

												dummy = "InputEditParamCadxForm.ChangeParFrm1_ExportActListFrm.ItemChangeFrmAct";
												GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
											}
											else
											{
												// Same order as the trim branch: set the file,
												// select the parameter, give the new value, apply
												// it, then rebuild the parameter list.
												dummy = "InputEditParamCadxForm.ChangeParFrm1_FileExt=OPTYTMP.SAG";
												GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
												dummy.Remove(0);
										
												dummy = "InputEditParamCadxForm.ChangeParFrm1_ParCorrExt=" + ParCorrentName;
												GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
												dummy.Remove(0);

												dummy =  "InputEditParamCadxForm.ChangeParFrm1_ParValueExt=" + CurrentValue;
												GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
												dummy.Remove(0);

												dummy = "InputEditParamCadxForm.ChangeParFrm1_ExportActListFrm.EditChangeFrmAct";
												GWInstance.ExecuteAction(dummy,ref dummyout,ref Msgout);
												dummy.Remove(0);

												UpdateShapeInfoOut(0);
											}
										}
									}
								}
							}
						}
					}
					return true;
				}
			}
			return false;
		} 

		public bool Apply()
		{
			return Apply("","");
		}

		/// <summary>
		/// Opens the GW editor in this control's window with the control's size, box size and
		/// colours, and hands GW the two callbacks; returns -1 without doing anything when inactive
		/// or in design mode.
		/// </summary>
		public int ManageShapes ()
		{
			int fGroupShapeColor;
			int fShapeColor;
			string filnam;

			if (!(!Active || this.DesignMode))
			{
				fGroupShapeColor = GroupShapeColor;
				fShapeColor      = ShapeColor;
				// With WorkingDirectory "W\\" this becomes "W\\SHAPE\\OPTYTMP.SAG"; deleting a
				// leftover copy makes each session start without the previous temporary shape.
				filnam = WorkingDirectory + "SHAPE\\OPTYTMP.SAG";
				if (System.IO.File.Exists(filnam))
					System.IO.File.Delete(filnam);
             
				return GWInstance.NewParamShapeCreate(this.Handle,this.Height,this.Width,xDimBox,yDimBox,
					fGroupShapeColor,fShapeColor,
					new GW_Interface.NotifyShapeModify(this.NotifyShapeModify),
					new GW_Interface.NotifyShapeSelected(this.NotifyShapeSelected));
			}
			return -1;
		}

		/// <summary>
		/// Frees the editor instance that GW holds; the return value is -1 in every case.
		/// </summary>
		public int CloseShapeManager()
		{
			GWInstance.NewParamShapeFree(GWInstance.ShapeManagerInstance);
			return -1;
		}

		/// <summary>
		/// Opens the editor only when GW has its libraries loaded and both this control and GW are
		/// active; otherwise -1.
		/// </summary>
		public int ShowShapes ()
		{
			if (GWInstance.LoadDlls)
			{
				if (Active && GWInstance.Active)
				{
					return ManageShapes();
				}
			}
			return -1;
		}

		public bool Active
		{
			get
			{
				return FActive;
			}
			// FActive changes only when GW ends up in the requested state, so a failed activation
			// leaves Active false. Set WorkingDirectory and MsgHandler first: both are read here,
			// and message registration happens only on this change.
			set
			{
				FInternalActive = false;
				if (FActive != value)
				{
					if (!this.DesignMode)
					{
						try
						{
							StringBuilder pvt_aux = new System.Text.StringBuilder(WorkingDirectory,256);
							GWInstance.SetPath(pvt_aux);
							if (MsgHandler != null)
							{
								if (value)
									GWInstance.OptiMSGLoad = MsgHandler.RegisterComponent(this);
								else
									MsgHandler.UnRegisterComponent(this);
							}
							// Errors from giving GW the parent window or its active state are
							// caught and dropped here; the check on GW's state below decides the
							// result.
							try
							{
								GWInstance.ParentWindow = this.Handle;
								GWInstance.Active = value;
							}
							catch (Exception SShapeManag)
							{
								string prova=SShapeManag.ToString();
							}
						}
						catch (Exception CurrenException)
						{
							string Proval=CurrenException.ToString();
							throw CurrenException;
						}

						// Puts the cursor back to normal when the editor is switched off.
						if (!value)
							this.Cursor = Cursors.Default;
					}

					// In design mode GW is not touched, so FActive changes only if GW already has
					// the requested state.
					if (GWInstance.Active == value)
					{
						FActive = value;
						FInternalActive = FActive;
					}
				}
			}
		}

		/// <summary>
		/// Called by GW when a shape is selected; Accept starts false, so the selection is refused
		/// unless a ShapeSelected handler sets it to true. A null shape only looks up an error text
		/// and returns true.
		/// </summary>
		private bool NotifyShapeSelected(int ShapeManagerInstance,GW_Interface.Shape GWShape)
		{
			string ErrStr = "";

			if (GWShape == null)
			{
				MsgHandler.Translate("ERROR","Errore NewParamShape",ref ErrStr);
			}
			else
			{
				GWEventArgs Args = new GWEventArgs();
				Args.ShapeManagerInstance = ShapeManagerInstance;
				Args.GWShape  = GWShape; 
				Args.Accept = false;
				OnShapeSelected(Args);
				return Args.Accept;
			}
			return true;
		}

		/// <summary>
		/// Called by GW when a shape changes; Accept starts true, so the change stands unless a
		/// ShapeModify handler clears it. The handler's choice is passed back to GW.
		/// </summary>
		private bool NotifyShapeModify(int ShapeManagerInstance,GW_Interface.Shape GWShape)
		{
			string ErrStr = "";

			if (GWShape == null)
			{
				MsgHandler.Translate("ERROR","Error NewParamShape",ref ErrStr);
			}
			else
			{
				GWEventArgs Args = new GWEventArgs();
				Args.ShapeManagerInstance = ShapeManagerInstance;
				Args.GWShape  = GWShape; 
				Args.Accept = true;
				OnShapeModify(Args);
				return Args.Accept;
			}
			return true;
		}

		public int Cancel()
		{
			return GWInstance.Cancel();
		}

		public int Delete()
		{
			return GWInstance.DeletePrototype();
		}

		public int Save(int TrimForce)
		{
			return Save(ShapeName,TrimForce);
		}

		/// <summary>
		/// GW saves under the name without its extension, writing to WorkingDirectory's OPTIOTH
		/// folder with the ShapeType name as extension; name "P1.xyz" with type SAG gives "P1.SAG".
		/// Returns GW's error code, or -1 with no shape or an empty name.
		/// </summary>
		public int Save(String nameShape,int TrimForce)
		{
			string nameProto;
			string extnameproto;
			int err;
			string newname;
			string pathname;

			if ((Shape != null) && (nameShape != ""))
			{
				nameProto = Path.GetFileNameWithoutExtension(nameShape);
				extnameproto = Path.GetExtension(nameShape);
				err = GWInstance.Save(nameProto,TrimForce);
				if (err ==0)
				{
					newname = WorkingDirectory + "OPTIOTH\\" + nameProto + "." + ShapeType.ToString();
					pathname =  ShapeFolder + nameProto + "." + ShapeType.ToString();
                
					// The comparison ignores case; when the paths differ, the target is deleted
					// first because File.Move fails when the destination exists.
					if (String.Compare(newname,pathname,true,System.Globalization.CultureInfo.CurrentCulture) != 0)
					{
						System.IO.File.Delete(pathname);
						System.IO.File.Move(newname,pathname);
					}
				}
				return err;
			}
			return -1;
		}

		public int SavePrototype()
		{
			return SavePrototype(ShapeName);
		}

		/// <summary>
		/// Same preconditions as Save: a shape must be loaded and the name must not be empty,
		/// otherwise -1.
		/// </summary>
		public int SavePrototype(String nameShape)
		{
			if ((Shape == null) || (nameShape == ""))
				return -1;

			return GWInstance.SavePrototype(nameShape);
		}

		public int ConvertDatToSag(string NameDat,int OverrideFile)
		{
			return GWInstance.ConvertDatToSag(NameDat,OverrideFile);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			
			// Activates the editor once the window handle exists, since the Active setter passes
			// that handle to GW as its parent window; skipped in design mode, when already active,
			// or when FInternalActive is false.
			if (!(this.DesignMode || Active || !FInternalActive))
			{
				this.Active = true ;
				FInternalActive = false;
			}
		}

		/// <summary>
		/// Keeps GW's editor the same size as the control: width, then height, then ResizeAct to
		/// apply them. Does nothing while inactive.
		/// </summary>
		private void PritenoGW_Resize(object sender, System.EventArgs e)
		{
			string Action = "";
			string ActionValue = "";
			string ActionMsg = "";

			if (Active)
			{
				Action = "InputEditParamCadxForm.WidthP=" + Convert.ToString(this.Width);
				GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
				Action.Remove(0);
					
				Action = "InputEditParamCadxForm.HeightP=" + Convert.ToString(this.Height);
				GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
				Action.Remove(0);

				Action = "InputEditParamCadxForm.ExportActList.ResizeAct";
				GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
			}
		}

		private void PritenoGW_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			string Action = "";
			string ActionValue = "";
			string ActionMsg = "";

			// Marking the key as an input key keeps WinForms from using Enter, arrows and Tab to
			// move focus, so they reach GW; any other key is set back to false at the end.
			e.IsInputKey = true;
			if (e.KeyCode == Keys.Return)
			{
				Action = "InputEditParamCadxForm.ExportActList.EnterAct";
				GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
			}
			else
			{
				// Each arrow sets its own direction flag in GW and then runs the shared ArrowsAct.
				if (e.KeyCode == Keys.Up)
				{
					Action = "InputEditParamCadxForm.ArrowUp=true";
					GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
					Action.Remove(0);

					Action = "InputEditParamCadxForm.ExportActList.ArrowsAct";
					GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
				}
				else
				{
					if (e.KeyCode == Keys.Down)
					{
						Action = "InputEditParamCadxForm.ArrowDw=true";
						Action.Remove(0);
						GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
						Action = "InputEditParamCadxForm.ExportActList.ArrowsAct";
						GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
					}
					else
					{
						if (e.KeyCode == Keys.Left)
						{
							Action = "InputEditParamCadxForm.ArrowL=true";
							GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
							Action.Remove(0);
							Action = "InputEditParamCadxForm.ExportActList.ArrowsAct";     
							GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
						}
						else
						{
							if (e.KeyCode == Keys.Right)
							{
								Action = "InputEditParamCadxForm.ArrowR=true";
								GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
								Action.Remove(0);
								Action = "InputEditParamCadxForm.ExportActList.ArrowsAct";     
								GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
							}
							else
							{
								if ((e.KeyCode == Keys.Tab) && (!e.Shift))
								{
									Action = "InputEditParamCadxForm.ExportActList.TabAct";
									GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
								}
								else
								{
									if ((e.Shift) && (e.KeyCode == Keys.Tab))
									{
										Action = "InputEditParamCadxForm.ExportActList.ShiftTabact";
										GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
										// Records that Shift+Tab has already been sent, so the
										// KeyDown handler skips it.
										FShiftTabSent = true;
									}
									else
										e.IsInputKey = false;
								}
							}
						}
					}
				}
			}
		}

		private void PritenoGW_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			string Action = "";
			string ActionValue = "";
			string ActionMsg = "";

			// Shift+Tab is also forwarded here, so it reaches the editor even when it arrives
			// through KeyDown without having been sent by the preview handler.
			bool sentByPreview = FShiftTabSent;
			// The flag is cleared on every key down, so it covers only the key press that set it.
			FShiftTabSent = false;
			if ((e.Shift) && (e.KeyCode == Keys.Tab) && !sentByPreview)
			{
				Action = "InputEditParamCadxForm.ExportActList.ShiftTabact";
				GWInstance.ExecuteAction(Action,ref ActionValue,ref ActionMsg);
			}
		
		}

		/// Gestione dei Messaggi
		public Priteno.Interop.PritenoMSG MsgHandler
		{
			get { return FMsgHandler; }
			// The Active setter uses this handler to register the control, so setting it after
			// activation does not register it.
			set 
			{
				if (!(GWInstance == null || this.DesignMode))
                    GWInstance.MsgHandler = value;
				FMsgHandler = value;
			}
		}

		public Priteno.Interop.PritenoPreview PreviewHandler
		{
			get 
			{
				if (GWInstance != null)
					return GWInstance.PreviewHandler;
				return null;
			}
			set
			{
				if (GWInstance != null)
					GWInstance.PreviewHandler = value;
			}
		}

		/// <summary>
		/// GW is asked to refresh only when a preview handler has been given.
		/// </summary>
		public void UpdatePreview()
		{
			if (PreviewHandler != null)
				GWInstance.PreviewHandler.Refresh();
		}




		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PritenoGW
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PritenoGW";
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PritenoGW_PreviewKeyDown);
			this.Resize += new System.EventHandler(this.PritenoGW_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PritenoGW_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			// Deactivating first unregisters from the message handler and switches GW off before
			// the container's components are disposed.
			if( disposing )
				this.Active = false;
			
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



	}
	/// <summary>
	/// Carries the GW instance number and shape to ShapeModify and ShapeSelected handlers; Accept
	/// is read back after the handlers run and returned to GW.
	/// </summary>
	public class GWEventArgs : EventArgs 
	{
		public int ShapeManagerInstance = 0;
		public GW_Interface.Shape GWShape = null;
		public bool Accept = true; 

		public GWEventArgs()
		{
		}

	}

}
