/*
 * Fills the fields of TheBigOneCfg from a Hashtable of text entries, one key at a time, in a fixed
 * order. For each key, getValue (always called with index argument 0) either returns a non-null
 * string or null. A non-null string is converted with int.Parse, converted with ConvertiInDouble,
 * or stored as plain text. A null makes the code convert a literal default instead. There is no
 * try/catch, so a malformed entry throws out of the method, leaving the fields before it updated
 * and the ones after it holding whatever they held before. Every field touched here is assigned on
 * each call, whether or not its key is present.
 */
using System;
using System.Collections;
using DLL_MessageDialog;

namespace DLL_RTXManager
{
	/// <summary>
	/// Descrizione di riepilogo per Structures.
	/// </summary>
	public partial class Structures
	{
		/// <summary>
		/// Takes the loaded key/value table and returns nothing; its only lasting effect is the
		/// assignments to TheBigOneCfg. Each block calls getValue twice for the same key: once to
		/// test for null and once to fetch the text. The table therefore must not be changed by
		/// another thread while this runs, because the second call could then see a different value
		/// from the one that passed the test. Keys are passed as exact literals, so a key spelled
		/// differently in the table is treated as absent and its default is used without any
		/// message.
		/// </summary>
		public void CollectionToStruct(Hashtable Collection)
		{
		
			string decSep=System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;			
			
			// Every block has this shape. The null test is the only presence test, so any non-null
			// text, including blank text, goes on to the converter rather than to the default.
			// Worked example: a table entry "Quadrante" → "2" gives Quadrante = 2; with no such
			// entry the else branch gives int.Parse("1") = 1.
			if(getValue(Collection, "Quadrante", 0)!=null)
				TheBigOneCfg.Quadrante=int.Parse(getValue(Collection, "Quadrante",0));
			else
				TheBigOneCfg.Quadrante=int.Parse("1");

			// TipoTavolo falls back to 128. Like every integer key here, it gets no range check,
			// so any Int32 the table holds, including negatives and zero, reaches the field
			// unchanged.
			if(getValue(Collection, "TipoTavolo", 0)!=null)
				TheBigOneCfg.TipoTavolo=int.Parse(getValue(Collection, "TipoTavolo",0));
			else
				TheBigOneCfg.TipoTavolo=int.Parse("128");

			// AsseZ, TipoCarico and TipoTroncaggio all fall back to 1. Nothing links them, so
			// setting one in the table leaves the others at their own stored text or at 1.
			if(getValue(Collection, "AsseZ", 0)!=null)
				TheBigOneCfg.AsseZ=int.Parse(getValue(Collection, "AsseZ",0));
			else
				TheBigOneCfg.AsseZ=int.Parse("1");

			if(getValue(Collection, "TipoCarico", 0)!=null)
				TheBigOneCfg.TipoCarico=int.Parse(getValue(Collection, "TipoCarico",0));
			else
				TheBigOneCfg.TipoCarico=int.Parse("1");

			if(getValue(Collection, "TipoTroncaggio", 0)!=null)
				TheBigOneCfg.TipoTroncaggio=int.Parse(getValue(Collection, "TipoTroncaggio",0));
			else
				TheBigOneCfg.TipoTroncaggio=int.Parse("1");

			// Accessori falls back to 41411, which is stored as a single integer. The method does
			// nothing with the number beyond parsing it, so any meaning carried by its value is
			// handled by the code that reads the field.
			if(getValue(Collection, "Accessori", 0)!=null)
				TheBigOneCfg.Accessori=int.Parse(getValue(Collection, "Accessori",0));
			else
				TheBigOneCfg.Accessori=int.Parse("41411");

			// Optional2009 falls back to 0, so a table written without this key produces the same
			// field value as one that stores "0" explicitly.
			if(getValue(Collection, "Optional2009", 0)!=null)
				TheBigOneCfg.Optional2009=int.Parse(getValue(Collection, "Optional2009",0));
			else
				TheBigOneCfg.Optional2009=int.Parse("0");

			// The two channel baud-rate keys are read independently and both fall back to 1. A
			// table that sets only channel 1 leaves channel 2 at 1 rather than copying channel 1's
			// value.
			if(getValue(Collection, "canCardChan1BaudRate", 0)!=null)
				TheBigOneCfg.canCardChan1BaudRate=int.Parse(getValue(Collection, "canCardChan1BaudRate",0));
			else
				TheBigOneCfg.canCardChan1BaudRate=int.Parse("1");

			if(getValue(Collection, "canCardChan2BaudRate", 0)!=null)
				TheBigOneCfg.canCardChan2BaudRate=int.Parse(getValue(Collection, "canCardChan2BaudRate",0));
			else
				TheBigOneCfg.canCardChan2BaudRate=int.Parse("1");


			// DimXTavolo is the first key that goes through ConvertiInDouble instead of int.Parse.
			// Its default is also passed as text ("6100"), so the present and absent branches go
			// through the same conversion routine and produce the same kind of value. DimYTavolo
			// below follows the same pattern with "3210".
			if(getValue(Collection, "DimXTavolo", 0)!=null)
				TheBigOneCfg.DimXTavolo=ConvertiInDouble(getValue(Collection, "DimXTavolo",0));
			else
				TheBigOneCfg.DimXTavolo=ConvertiInDouble("6100");

			if(getValue(Collection, "DimYTavolo", 0)!=null)
				TheBigOneCfg.DimYTavolo=ConvertiInDouble(getValue(Collection, "DimYTavolo",0));
			else
				TheBigOneCfg.DimYTavolo=ConvertiInDouble("3210");

			// InterpAct and AsseXS are integers; AsseXS falls back to 4 rather than 1, so a
			// missing key does not give the two the same value.
			if(getValue(Collection, "InterpAct", 0)!=null)
				TheBigOneCfg.InterpAct=int.Parse(getValue(Collection, "InterpAct",0));
			else
				TheBigOneCfg.InterpAct=int.Parse("1");

			if(getValue(Collection, "AsseXS", 0)!=null)
				TheBigOneCfg.AsseXS=int.Parse(getValue(Collection, "AsseXS", 0));
			else
				TheBigOneCfg.AsseXS=int.Parse("4");

			// DisableAxeAlignment falls back to 0. The field is an integer parse, so text such as
			// "true" or "false" in the table throws FormatException instead of being read as a
			// boolean.
			if(getValue(Collection, "DisableAxeAlignment", 0)!=null)
				TheBigOneCfg.DisableAxeAlignment=int.Parse(getValue(Collection, "DisableAxeAlignment", 0));			
			else
				TheBigOneCfg.DisableAxeAlignment=int.Parse("0");

			// MaxNumIdent falls back to 1000. Because int.Parse rejects group separators, the
			// table must hold plain digits: "1000" gives 1000, while "1.000" or "1,000" throws
			// FormatException and stops the rest of the method.
			if(getValue(Collection, "MaxNumIdent", 0)!=null)
				TheBigOneCfg.MaxNumIdent=int.Parse(getValue(Collection, "MaxNumIdent", 0));			
			else
				TheBigOneCfg.MaxNumIdent=int.Parse("1000");

			// MaxNumSag (default 50) and MaxNumPrimitivi (default 1000) are read as two separate
			// integers; this method enforces no relation between them and MaxNumIdent.
			if(getValue(Collection, "MaxNumSag", 0)!=null)
				TheBigOneCfg.MaxNumSag=int.Parse(getValue(Collection, "MaxNumSag", 0));
			else
				TheBigOneCfg.MaxNumSag=int.Parse("50");

			if(getValue(Collection, "MaxNumPrimitivi", 0)!=null)
				TheBigOneCfg.MaxNumPrimitivi=int.Parse(getValue(Collection, "MaxNumPrimitivi", 0));
			else
				TheBigOneCfg.MaxNumPrimitivi=int.Parse("1000");

			// CfgPrestaz falls back to 8, and EvaquaBasc and GestCarScar, which follow it, fall
			// back to 1.
			if(getValue(Collection, "CfgPrestaz", 0)!=null)
				TheBigOneCfg.CfgPrestaz=int.Parse(getValue(Collection, "CfgPrestaz", 0));
			else
				TheBigOneCfg.CfgPrestaz=int.Parse("8");

			if(getValue(Collection, "EvaquaBasc", 0)!=null)
				TheBigOneCfg.EvaquaBasc=int.Parse(getValue(Collection, "EvaquaBasc", 0));
			else
				TheBigOneCfg.EvaquaBasc=int.Parse("1");

			if(getValue(Collection, "GestCarScar", 0)!=null)
				TheBigOneCfg.GestCarScar=int.Parse(getValue(Collection, "GestCarScar", 0));
			else
				TheBigOneCfg.GestCarScar=int.Parse("1");


			// BeltBack and beltBackMode, read much later, are two different keys with two
			// different fields. Both fall back to 1, and a value in one does not affect the other.
			if(getValue(Collection, "BeltBack", 0)!=null)
				TheBigOneCfg.BeltBack=int.Parse(getValue(Collection, "BeltBack", 0));
			else
				TheBigOneCfg.BeltBack=int.Parse("1");

			if(getValue(Collection, "Modalita", 0)!=null)
				TheBigOneCfg.Modalita=int.Parse(getValue(Collection, "Modalita", 0));
			else
				TheBigOneCfg.Modalita=int.Parse("1");

			if(getValue(Collection, "TimeTiroFineCiclo", 0)!=null)
				TheBigOneCfg.TimeTiroFineCiclo=int.Parse(getValue(Collection, "TimeTiroFineCiclo", 0));
			else
				TheBigOneCfg.TimeTiroFineCiclo=int.Parse("0");

			if(getValue(Collection, "TipoProp", 0)!=null)
				TheBigOneCfg.TipoProp=int.Parse(getValue(Collection, "TipoProp", 0));
			else
				TheBigOneCfg.TipoProp=int.Parse("1");

			// SquarTypeMachine falls back to 16 and is stored as a plain integer, like the other
			// type selectors in this method.
			if(getValue(Collection, "SquarTypeMachine", 0)!=null)
				TheBigOneCfg.SquarTypeMachine=int.Parse(getValue(Collection, "SquarTypeMachine", 0));
			else
				TheBigOneCfg.SquarTypeMachine=int.Parse("16");

			// abilitaOrtogMachine and abilitaOrtogMolaMachine both fall back to 63, and
			// abilitaAltriMachine and abilitaAltriMolaMachine both fall back to 31. Each of the
			// four is its own key, so the paired defaults match only when the table omits both
			// members of a pair.
			if(getValue(Collection, "abilitaOrtogMachine", 0)!=null)
				TheBigOneCfg.abilitaOrtogMachine=int.Parse(getValue(Collection, "abilitaOrtogMachine", 0));
			else
				TheBigOneCfg.abilitaOrtogMachine=int.Parse("63");

			if(getValue(Collection, "abilitaAltriMachine", 0)!=null)
				TheBigOneCfg.abilitaAltriMachine=int.Parse(getValue(Collection, "abilitaAltriMachine", 0));
			else
				TheBigOneCfg.abilitaAltriMachine=int.Parse("31");

			if(getValue(Collection, "abilitaOrtogMolaMachine", 0)!=null)
				TheBigOneCfg.abilitaOrtogMolaMachine=int.Parse(getValue(Collection, "abilitaOrtogMolaMachine", 0));
			else
				TheBigOneCfg.abilitaOrtogMolaMachine=int.Parse("63");

			if(getValue(Collection, "abilitaAltriMolaMachine", 0)!=null)
				TheBigOneCfg.abilitaAltriMolaMachine=int.Parse(getValue(Collection, "abilitaAltriMolaMachine", 0));
			else
				TheBigOneCfg.abilitaAltriMolaMachine=int.Parse("31");

			// cicliTraRavviva falls back to 1 and contaCicliRavv to 0. Both are read from the
			// table like any other setting, so whatever count the table holds is copied into the
			// field, and a missing entry starts it at 0.
			if(getValue(Collection, "cicliTraRavviva", 0)!=null)
				TheBigOneCfg.cicliTraRavviva=int.Parse(getValue(Collection, "cicliTraRavviva", 0));
			else
				TheBigOneCfg.cicliTraRavviva=int.Parse("1");

			if(getValue(Collection, "contaCicliRavv", 0)!=null)
				TheBigOneCfg.contaCicliRavv=int.Parse(getValue(Collection, "contaCicliRavv", 0));
			else
				TheBigOneCfg.contaCicliRavv=int.Parse("0");

			// posTassSquadrFondo and quotaSpeculare share the default text "1004" and are both
			// converted with ConvertiInDouble.
			if(getValue(Collection, "posTassSquadrFondo", 0)!=null)
				TheBigOneCfg.posTassSquadrFondo=ConvertiInDouble(getValue(Collection, "posTassSquadrFondo",0));
			else
				TheBigOneCfg.posTassSquadrFondo=ConvertiInDouble("1004");

			if(getValue(Collection, "quotaSpeculare", 0)!=null)
				TheBigOneCfg.quotaSpeculare=ConvertiInDouble(getValue(Collection, "quotaSpeculare",0));
			else
				TheBigOneCfg.quotaSpeculare=ConvertiInDouble("1004");

			// distTassTrasp falls back to 131 and distTassTraspInd to 153; they are separate keys
			// with no shared fallback.
			if(getValue(Collection, "distTassTrasp", 0)!=null)
				TheBigOneCfg.distTassTrasp=ConvertiInDouble(getValue(Collection, "distTassTrasp",0));
			else
				TheBigOneCfg.distTassTrasp=ConvertiInDouble("131");

			if(getValue(Collection, "distTassTraspInd", 0)!=null)
				TheBigOneCfg.distTassTraspInd=ConvertiInDouble(getValue(Collection, "distTassTraspInd",0));
			else
				TheBigOneCfg.distTassTraspInd=ConvertiInDouble("153");

			// yTassTrasp1 falls back to 460 and yTassTrasp2 to 1000. Each is converted on its own,
			// so the pair keeps no ordering beyond what the table itself stores.
			if(getValue(Collection, "yTassTrasp1", 0)!=null)
				TheBigOneCfg.yTassTrasp1=ConvertiInDouble(getValue(Collection, "yTassTrasp1",0));
			else
				TheBigOneCfg.yTassTrasp1=ConvertiInDouble("460");

			if(getValue(Collection, "yTassTrasp2", 0)!=null)
				TheBigOneCfg.yTassTrasp2=ConvertiInDouble(getValue(Collection, "yTassTrasp2",0));
			else
				TheBigOneCfg.yTassTrasp2=ConvertiInDouble("1000");

			if(getValue(Collection, "anticfineTrasp", 0)!=null)
				TheBigOneCfg.anticfineTrasp=ConvertiInDouble(getValue(Collection, "anticfineTrasp",0));
			else
				TheBigOneCfg.anticfineTrasp=ConvertiInDouble("100");

			// tHeadEmerg is one of the defaults written with '.' as the decimal mark. How that
			// text becomes a number is decided inside ConvertiInDouble, not here. Any change to
			// decimal handling in that routine therefore changes the fallback values of every
			// fractional default in this method, for example "0.04", "0.064103" and "2.49".
			if(getValue(Collection, "tHeadEmerg", 0)!=null)
				TheBigOneCfg.tHeadEmerg=ConvertiInDouble(getValue(Collection, "tHeadEmerg",0));
			else
				TheBigOneCfg.tHeadEmerg=ConvertiInDouble("0.04");

			// ReadThickMode falls back to 1. The separate key ReadThickFromFile, read much later,
			// falls back to 0; the two are independent.
			if(getValue(Collection, "ReadThickMode", 0)!=null)
				TheBigOneCfg.ReadThickMode=int.Parse(getValue(Collection, "ReadThickMode",0));
			else
				TheBigOneCfg.ReadThickMode=int.Parse("1");

			if(getValue(Collection, "TranspFans", 0)!=null)
				TheBigOneCfg.TranspFans=int.Parse(getValue(Collection, "TranspFans",0));
			else
				TheBigOneCfg.TranspFans=int.Parse("1");

			// adviceLen falls back to 30 and is parsed as an integer, so a fractional value like
			// "30.5" throws.
			if(getValue(Collection, "adviceLen", 0)!=null)
				TheBigOneCfg.adviceLen=int.Parse(getValue(Collection, "adviceLen",0));
			else
				TheBigOneCfg.adviceLen=int.Parse("30");

			if(getValue(Collection, "MaterialAct", 0)!=null)
				TheBigOneCfg.MaterialAct=int.Parse(getValue(Collection, "MaterialAct",0));
			else
				TheBigOneCfg.MaterialAct=int.Parse("1");

			if(getValue(Collection, "BascAutoFans", 0)!=null)
				TheBigOneCfg.BascAutoFans=int.Parse(getValue(Collection, "BascAutoFans",0));
			else
				TheBigOneCfg.BascAutoFans=int.Parse("1");

			// Op805 falls back to 0. The key basc805Ext, read later, is independent of it and also
			// falls back to 0.
			if(getValue(Collection, "Op805", 0)!=null)
				TheBigOneCfg.Op805=int.Parse(getValue(Collection, "Op805",0));
			else
				TheBigOneCfg.Op805=int.Parse("0");


			if(getValue(Collection, "WorkModeMachine", 0)!=null)
				TheBigOneCfg.WorkModeMachine=int.Parse(getValue(Collection, "WorkModeMachine",0));
			else
				TheBigOneCfg.WorkModeMachine=int.Parse("1");

			if(getValue(Collection, "plasticUp", 0)!=null)
				TheBigOneCfg.plasticUp=int.Parse(getValue(Collection, "plasticUp",0));
			else
				TheBigOneCfg.plasticUp=int.Parse("0");

			if(getValue(Collection, "ignoreEtnErr", 0)!=null)
				TheBigOneCfg.ignoreEtnErr=int.Parse(getValue(Collection, "ignoreEtnErr",0));
			else
				TheBigOneCfg.ignoreEtnErr=int.Parse("0");

			if(getValue(Collection, "MeasureDim", 0)!=null)
				TheBigOneCfg.MeasureDim=int.Parse(getValue(Collection, "MeasureDim",0));
			else
				TheBigOneCfg.MeasureDim=int.Parse("1");

			if(getValue(Collection, "beltBackMode", 0)!=null)
				TheBigOneCfg.beltBackMode=int.Parse(getValue(Collection, "beltBackMode",0));
			else
				TheBigOneCfg.beltBackMode=int.Parse("1");

			// The lubrication timer keys form a group: lubrTmrTon falls back to 1, and
			// lubrTmrToffMin and lubrTmrToffMax both fall back to 0. All three are parsed as
			// integers.
			if(getValue(Collection, "lubrTmrTon", 0)!=null)
				TheBigOneCfg.lubrTmrTon=int.Parse(getValue(Collection, "lubrTmrTon",0));
			else
				TheBigOneCfg.lubrTmrTon=int.Parse("1");

			if(getValue(Collection, "lubrTmrToffMin", 0)!=null)
				TheBigOneCfg.lubrTmrToffMin=int.Parse(getValue(Collection, "lubrTmrToffMin",0));
			else
				TheBigOneCfg.lubrTmrToffMin=int.Parse("0");

			if(getValue(Collection, "lubrTmrToffMax", 0)!=null)
				TheBigOneCfg.lubrTmrToffMax=int.Parse(getValue(Collection, "lubrTmrToffMax",0));
			else
				TheBigOneCfg.lubrTmrToffMax=int.Parse("0");

			// lubrVelMax is the only key of this lubrication group converted with
			// ConvertiInDouble; its neighbours are integers, so a fractional value is accepted
			// here but would throw for lubrRitSoffio or lubrAntSoffio.
			if(getValue(Collection, "lubrVelMax", 0)!=null)
				TheBigOneCfg.lubrVelMax=ConvertiInDouble(getValue(Collection, "lubrVelMax",0));
			else
				TheBigOneCfg.lubrVelMax=ConvertiInDouble("1");

			if(getValue(Collection, "lubrRitSoffio", 0)!=null)
				TheBigOneCfg.lubrRitSoffio=int.Parse(getValue(Collection, "lubrRitSoffio",0));
			else
				TheBigOneCfg.lubrRitSoffio=int.Parse("0");

			if(getValue(Collection, "lubrAntSoffio", 0)!=null)
				TheBigOneCfg.lubrAntSoffio=int.Parse(getValue(Collection, "lubrAntSoffio",0));
			else
				TheBigOneCfg.lubrAntSoffio=int.Parse("0");

			// LubrType falls back to 0. The further lubrication keys LubrAbilitata, rit_lub,
			// ant_lub and tLubrMin are read much further down, so a parse failure here leaves
			// those fields unchanged.
			if(getValue(Collection, "LubrType", 0)!=null)
				TheBigOneCfg.LubrType=int.Parse(getValue(Collection, "LubrType",0));
			else
				TheBigOneCfg.LubrType=int.Parse("0");

			// grindToolType, wheelGrindingType and grindCleaningType, read below, all fall back to
			// 1 and are integers.
			if(getValue(Collection, "grindToolType", 0)!=null)
				TheBigOneCfg.grindToolType=int.Parse(getValue(Collection, "grindToolType",0));
			else
				TheBigOneCfg.grindToolType=int.Parse("1");

			// grindingMeters falls back to 0 and metersBetweenCleaning to 10. Both are converted
			// with ConvertiInDouble, so fractional meter values are accepted as far as that
			// routine allows.
			if(getValue(Collection, "grindingMeters", 0)!=null)
				TheBigOneCfg.grindingMeters=ConvertiInDouble(getValue(Collection, "grindingMeters",0));
			else
				TheBigOneCfg.grindingMeters=ConvertiInDouble("0");

			if(getValue(Collection, "metersBetweenCleaning", 0)!=null)
				TheBigOneCfg.metersBetweenCleaning=ConvertiInDouble(getValue(Collection, "metersBetweenCleaning",0));
			else
				TheBigOneCfg.metersBetweenCleaning=ConvertiInDouble("10");


			if(getValue(Collection, "wheelGrindingType", 0)!=null)
				TheBigOneCfg.wheelGrindingType=int.Parse(getValue(Collection, "wheelGrindingType",0));
			else
				TheBigOneCfg.wheelGrindingType=int.Parse("1");

			if(getValue(Collection, "grindCleaningType", 0)!=null)
				TheBigOneCfg.grindCleaningType=int.Parse(getValue(Collection, "grindCleaningType",0));
			else
				TheBigOneCfg.grindCleaningType=int.Parse("1");

			// QuotaMinima (default 1) and QuotaMassima (default 5000) are read independently. If
			// only one is in the table, the other takes its default: for example, QuotaMinima "10"
			// with QuotaMassima absent gives 10 and 5000.
			if(getValue(Collection, "QuotaMinima", 0)!=null)
				TheBigOneCfg.QuotaMinima=ConvertiInDouble(getValue(Collection, "QuotaMinima",0));
			else
				TheBigOneCfg.QuotaMinima=ConvertiInDouble("1");

			if(getValue(Collection, "QuotaMassima", 0)!=null)
				TheBigOneCfg.QuotaMassima=ConvertiInDouble(getValue(Collection, "QuotaMassima",0));
			else
				TheBigOneCfg.QuotaMassima=ConvertiInDouble("5000");

			// OpBkm falls back to 3, one of the few integer defaults above 2 among the option
			// selectors.
			if(getValue(Collection, "OpBkm", 0)!=null)
				TheBigOneCfg.OpBkm=int.Parse(getValue(Collection, "OpBkm",0));
			else
				TheBigOneCfg.OpBkm=int.Parse("3");


			// The optimisation-type keys TipoOttimizzSag (default 2), TipoOttimizzMolBord,
			// TipoOttimizzazione and TipoOttimizzazioneMolature (default 1 each) are each read
			// under their own key; none inherits another's value.
			if(getValue(Collection, "TipoOttimizzSag", 0)!=null)
				TheBigOneCfg.TipoOttimizzSag=int.Parse(getValue(Collection, "TipoOttimizzSag",0));
			else
				TheBigOneCfg.TipoOttimizzSag=int.Parse("2");

			if(getValue(Collection, "TipoOttimizzMolBord", 0)!=null)
				TheBigOneCfg.TipoOttimizzMolBord=int.Parse(getValue(Collection, "TipoOttimizzMolBord",0));
			else				
				TheBigOneCfg.TipoOttimizzMolBord=int.Parse("1");

			if(getValue(Collection, "TipoOttimizzazione", 0)!=null)
				TheBigOneCfg.TipoOttimizzazione=int.Parse(getValue(Collection, "TipoOttimizzazione",0));
			else
				TheBigOneCfg.TipoOttimizzazione=int.Parse("1");

			if(getValue(Collection, "TipoOttimizzazioneMolature", 0)!=null)
				TheBigOneCfg.TipoOttimizzazioneMolature=int.Parse(getValue(Collection, "TipoOttimizzazioneMolature",0));
			else
				TheBigOneCfg.TipoOttimizzazioneMolature=int.Parse("1");

			if(getValue(Collection, "MolaBordo", 0)!=null)
				TheBigOneCfg.MolaBordo=int.Parse(getValue(Collection, "MolaBordo",0));
			else
				TheBigOneCfg.MolaBordo=int.Parse("1");

			if(getValue(Collection, "MolaQualiPass", 0)!=null)
				TheBigOneCfg.MolaQualiPass=int.Parse(getValue(Collection, "MolaQualiPass",0));
			else
				TheBigOneCfg.MolaQualiPass=int.Parse("1");

			// thickDef falls back to "8" through ConvertiInDouble, and thickCilPre further down
			// uses the same default text. useFileThick, which follows, is a separate integer with
			// default 1.
			if(getValue(Collection, "thickDef", 0)!=null)
				TheBigOneCfg.thickDef=ConvertiInDouble(getValue(Collection, "thickDef",0));
			else
				TheBigOneCfg.thickDef=ConvertiInDouble("8");

			if(getValue(Collection, "useFileThick", 0)!=null)
				TheBigOneCfg.useFileThick=int.Parse(getValue(Collection, "useFileThick",0));
			else
				TheBigOneCfg.useFileThick=int.Parse("1");

			// optNFmt falls back to 2, while fileOptType and useEntSpeedMax, which follow, fall
			// back to 0.
			if(getValue(Collection, "optNFmt", 0)!=null)
				TheBigOneCfg.optNFmt=int.Parse(getValue(Collection, "optNFmt",0));
			else
				TheBigOneCfg.optNFmt=int.Parse("2");

			if(getValue(Collection, "fileOptType", 0)!=null)
				TheBigOneCfg.fileOptType=int.Parse(getValue(Collection, "fileOptType",0));
			else
				TheBigOneCfg.fileOptType=int.Parse("0");

			if(getValue(Collection, "useEntSpeedMax", 0)!=null)
				TheBigOneCfg.useEntSpeedMax=int.Parse(getValue(Collection, "useEntSpeedMax",0));
			else
				TheBigOneCfg.useEntSpeedMax=int.Parse("0");

			if(getValue(Collection, "fastSh", 0)!=null)
				TheBigOneCfg.fastSh=int.Parse(getValue(Collection, "fastSh",0));
			else
				TheBigOneCfg.fastSh=int.Parse("1");

			// The three timing keys TimeRitStop, TimeRitStart and TimeRif0 fall back to 30, 100
			// and 30. All are integers, so the table must hold whole numbers for them.
			if(getValue(Collection, "TimeRitStop", 0)!=null)
				TheBigOneCfg.TimeRitStop=int.Parse(getValue(Collection, "TimeRitStop",0));
			else
				TheBigOneCfg.TimeRitStop=int.Parse("30");

			if(getValue(Collection, "TimeRitStart", 0)!=null)
				TheBigOneCfg.TimeRitStart=int.Parse(getValue(Collection, "TimeRitStart",0));
			else
				TheBigOneCfg.TimeRitStart=int.Parse("100");

			if(getValue(Collection, "TimeRif0", 0)!=null)
				TheBigOneCfg.TimeRif0=int.Parse(getValue(Collection, "TimeRif0",0));
			else
				TheBigOneCfg.TimeRif0=int.Parse("30");

			// XPulizia falls back to 100 and YOffPulizia to 0. Both go through ConvertiInDouble,
			// unlike VelocitaPeriferica and GiriMola10V just below.
			if(getValue(Collection, "XPulizia", 0)!=null)
				TheBigOneCfg.XPulizia=ConvertiInDouble(getValue(Collection, "XPulizia",0));
			else
				TheBigOneCfg.XPulizia=ConvertiInDouble("100");

			if(getValue(Collection, "YOffPulizia", 0)!=null)
				TheBigOneCfg.YOffPulizia=ConvertiInDouble(getValue(Collection, "YOffPulizia",0));
			else
				TheBigOneCfg.YOffPulizia=ConvertiInDouble("0");

			// VelocitaPeriferica (default 30) and GiriMola10V (default 3400) are parsed with
			// int.Parse, so a value like "30.5" throws FormatException even though neighbouring
			// speed-like keys accept fractions.
			if(getValue(Collection, "VelocitaPeriferica", 0)!=null)
				TheBigOneCfg.VelocitaPeriferica=int.Parse(getValue(Collection, "VelocitaPeriferica",0));
			else
				TheBigOneCfg.VelocitaPeriferica=int.Parse("30");

			if(getValue(Collection, "GiriMola10V", 0)!=null)
				TheBigOneCfg.GiriMola10V=int.Parse(getValue(Collection, "GiriMola10V",0));
			else
				TheBigOneCfg.GiriMola10V=int.Parse("3400");

			// LarghezzaUtile falls back to 20 via ConvertiInDouble; PassateSovrapposte, which
			// follows, is an integer with default 1.
			if(getValue(Collection, "LarghezzaUtile", 0)!=null)
				TheBigOneCfg.LarghezzaUtile=ConvertiInDouble(getValue(Collection, "LarghezzaUtile",0));
			else
				TheBigOneCfg.LarghezzaUtile=ConvertiInDouble("20");

			if(getValue(Collection, "PassateSovrapposte", 0)!=null)
				TheBigOneCfg.PassateSovrapposte=int.Parse(getValue(Collection, "PassateSovrapposte",0));
			else
				TheBigOneCfg.PassateSovrapposte=int.Parse("1");

			// OffsetDiametro falls back to "1840" and kDiametro to "0.064103". Both are converted
			// by the same routine, and the six-decimal default is handed over as text exactly as
			// written.
			if(getValue(Collection, "OffsetDiametro", 0)!=null)
				TheBigOneCfg.OffsetDiametro=ConvertiInDouble(getValue(Collection, "OffsetDiametro",0));
			else			
				TheBigOneCfg.OffsetDiametro=ConvertiInDouble("1840");

			if(getValue(Collection, "kDiametro", 0)!=null)
				TheBigOneCfg.kDiametro=ConvertiInDouble(getValue(Collection, "kDiametro",0));
			else
				TheBigOneCfg.kDiametro=ConvertiInDouble("0.064103");

			// tDiscesaMolaTot falls back to 0 and TempoDiscesaParz to 120; both are integers.
			if(getValue(Collection, "tDiscesaMolaTot", 0)!=null)
				TheBigOneCfg.tDiscesaMolaTot=int.Parse(getValue(Collection, "tDiscesaMolaTot",0));
			else
				TheBigOneCfg.tDiscesaMolaTot=int.Parse("0");

			if(getValue(Collection, "TempoDiscesaParz", 0)!=null)
				TheBigOneCfg.TempoDiscesaParz=int.Parse(getValue(Collection, "TempoDiscesaParz",0));
			else
				TheBigOneCfg.TempoDiscesaParz=int.Parse("120");

			// posLock is one of the defaults that is negative ("-45.7"), so the conversion routine
			// must accept a leading minus sign for this fallback. The later key offPosLock is a
			// separate integer with default 0.
			if(getValue(Collection, "posLock", 0)!=null)
				TheBigOneCfg.posLock=ConvertiInDouble(getValue(Collection, "posLock",0));
			else
				TheBigOneCfg.posLock=ConvertiInDouble("-45.7");

			if(getValue(Collection, "distXTestMola", 0)!=null)
				TheBigOneCfg.distXTestMola=ConvertiInDouble(getValue(Collection, "distXTestMola",0));
			else
				TheBigOneCfg.distXTestMola=ConvertiInDouble("196");

			if(getValue(Collection, "distYTestMola", 0)!=null)
				TheBigOneCfg.distYTestMola=ConvertiInDouble(getValue(Collection, "distYTestMola",0));
			else
				TheBigOneCfg.distYTestMola=ConvertiInDouble("175");

			if(getValue(Collection, "velocMola", 0)!=null)
				TheBigOneCfg.velocMola=ConvertiInDouble(getValue(Collection, "velocMola",0));
			else
				TheBigOneCfg.velocMola=ConvertiInDouble("100");

			if(getValue(Collection, "velYMaxMola", 0)!=null)
				TheBigOneCfg.velYMaxMola=ConvertiInDouble(getValue(Collection, "velYMaxMola",0));
			else
				TheBigOneCfg.velYMaxMola=ConvertiInDouble("40");

			// accelMolaX and accelMolaY fall back to 4000 and 1350, the same numbers used later
			// for accX, accY, accVuotoX and accVuotoY. Each key is still read separately, so
			// changing one in the table does not move the others.
			if(getValue(Collection, "accelMolaX", 0)!=null)
				TheBigOneCfg.accelMolaX=ConvertiInDouble(getValue(Collection, "accelMolaX",0));
			else
				TheBigOneCfg.accelMolaX=ConvertiInDouble("4000");

			if(getValue(Collection, "accelMolaY", 0)!=null)
				TheBigOneCfg.accelMolaY=ConvertiInDouble(getValue(Collection, "accelMolaY",0));
			else
				TheBigOneCfg.accelMolaY=ConvertiInDouble("1350");

			// velRotMola falls back to 2546 and is parsed as an integer, so it takes whole numbers
			// only.
			if(getValue(Collection, "velRotMola", 0)!=null)
				TheBigOneCfg.velRotMola=int.Parse(getValue(Collection, "velRotMola",0));
			else
				TheBigOneCfg.velRotMola=int.Parse("2546");

			if(getValue(Collection, "kpYMol", 0)!=null)
				TheBigOneCfg.kpYMol=ConvertiInDouble(getValue(Collection, "kpYMol",0));
			else
				TheBigOneCfg.kpYMol=ConvertiInDouble("0.24");

			// controPress falls back to "1.75" and controPressSag to "1.45"; presAppr20, read much
			// later, also falls back to "1.75" under its own key.
			if(getValue(Collection, "controPress", 0)!=null)
				TheBigOneCfg.controPress=ConvertiInDouble(getValue(Collection, "controPress",0));
			else
				TheBigOneCfg.controPress=ConvertiInDouble("1.75");

			if(getValue(Collection, "controPressSag", 0)!=null)
				TheBigOneCfg.controPressSag=ConvertiInDouble(getValue(Collection, "controPressSag",0));
			else
				TheBigOneCfg.controPressSag=ConvertiInDouble("1.45");

			if(getValue(Collection, "xRettifMola", 0)!=null)
				TheBigOneCfg.xRettifMola=ConvertiInDouble(getValue(Collection, "xRettifMola",0));
			else
				TheBigOneCfg.xRettifMola=ConvertiInDouble("100");

			if(getValue(Collection, "yRettifMola", 0)!=null)
				TheBigOneCfg.yRettifMola=ConvertiInDouble(getValue(Collection, "yRettifMola",0));
			else
				TheBigOneCfg.yRettifMola=ConvertiInDouble("100");

			// tRettif falls back to 800 and is an integer, while the neighbouring rectification
			// keys (pressRettif, diamMov, rettifDy) go through ConvertiInDouble.
			if(getValue(Collection, "tRettif", 0)!=null)
				TheBigOneCfg.tRettif=int.Parse(getValue(Collection, "tRettif",0));
			else
				TheBigOneCfg.tRettif=int.Parse("800");

			if(getValue(Collection, "pressRettif", 0)!=null)
				TheBigOneCfg.pressRettif=ConvertiInDouble(getValue(Collection, "pressRettif",0));
			else
				TheBigOneCfg.pressRettif=ConvertiInDouble("1.9");

			if(getValue(Collection, "diamMov", 0)!=null)
				TheBigOneCfg.diamMov=ConvertiInDouble(getValue(Collection, "diamMov",0));
			else
				TheBigOneCfg.diamMov=ConvertiInDouble("220");

			if(getValue(Collection, "rettifDy", 0)!=null)
				TheBigOneCfg.rettifDy=ConvertiInDouble(getValue(Collection, "rettifDy",0));
			else
				TheBigOneCfg.rettifDy=ConvertiInDouble("25");

			// minLoweThick falls back to 2.5 and maxLoweThick to 25. They are read separately, and
			// the method does not compare them.
			if(getValue(Collection, "minLoweThick", 0)!=null)
				TheBigOneCfg.minLoweThick=ConvertiInDouble(getValue(Collection, "minLoweThick",0));
			else
				TheBigOneCfg.minLoweThick=ConvertiInDouble("2.5");

			if(getValue(Collection, "maxLoweThick", 0)!=null)
				TheBigOneCfg.maxLoweThick=ConvertiInDouble(getValue(Collection, "maxLoweThick",0));
			else
				TheBigOneCfg.maxLoweThick=ConvertiInDouble("25");

			if(getValue(Collection, "xRettifMisMola", 0)!=null)
				TheBigOneCfg.xRettifMisMola=ConvertiInDouble(getValue(Collection, "xRettifMisMola",0));
			else
				TheBigOneCfg.xRettifMisMola=ConvertiInDouble("100");

			if(getValue(Collection, "yRettifMisMola", 0)!=null)
				TheBigOneCfg.yRettifMisMola=ConvertiInDouble(getValue(Collection, "yRettifMisMola",0));
			else
				TheBigOneCfg.yRettifMisMola=ConvertiInDouble("100");

			if(getValue(Collection, "xCheckGlassRettif", 0)!=null)
				TheBigOneCfg.xCheckGlassRettif=ConvertiInDouble(getValue(Collection, "xCheckGlassRettif",0));
			else
				TheBigOneCfg.xCheckGlassRettif=ConvertiInDouble("100");

			if(getValue(Collection, "yCheckGlassRettif", 0)!=null)
				TheBigOneCfg.yCheckGlassRettif=ConvertiInDouble(getValue(Collection, "yCheckGlassRettif",0));
			else
				TheBigOneCfg.yCheckGlassRettif=ConvertiInDouble("100");

			if(getValue(Collection, "hDiam", 0)!=null)
				TheBigOneCfg.hDiam=ConvertiInDouble(getValue(Collection, "hDiam",0));
			else
				TheBigOneCfg.hDiam=ConvertiInDouble("0");

			if(getValue(Collection, "cleanOnce", 0)!=null)
				TheBigOneCfg.cleanOnce=int.Parse(getValue(Collection, "cleanOnce",0));
			else
				TheBigOneCfg.cleanOnce=int.Parse("1");

			if(getValue(Collection, "thickCilPre", 0)!=null)
				TheBigOneCfg.thickCilPre=ConvertiInDouble(getValue(Collection, "thickCilPre",0));
			else
				TheBigOneCfg.thickCilPre=ConvertiInDouble("8");

			// guardType falls back to 1 as an integer, and thickLimitGuardPos, which follows,
			// falls back to 4.5 through ConvertiInDouble.
			if(getValue(Collection, "guardType", 0)!=null)
				TheBigOneCfg.guardType=int.Parse(getValue(Collection, "guardType",0));
			else
				TheBigOneCfg.guardType=int.Parse("1");

			if(getValue(Collection, "thickLimitGuardPos", 0)!=null)
				TheBigOneCfg.thickLimitGuardPos=ConvertiInDouble(getValue(Collection, "thickLimitGuardPos",0));
			else
				TheBigOneCfg.thickLimitGuardPos=ConvertiInDouble("4.5");

			if(getValue(Collection, "pressPulMolVert", 0)!=null)
				TheBigOneCfg.pressPulMolVert=ConvertiInDouble(getValue(Collection, "pressPulMolVert",0));
			else
				TheBigOneCfg.pressPulMolVert=ConvertiInDouble("0");

			if(getValue(Collection, "autoCleaningMode", 0)!=null)
				TheBigOneCfg.autoCleaningMode=int.Parse(getValue(Collection, "autoCleaningMode",0));
			else
				TheBigOneCfg.autoCleaningMode=int.Parse("0");

			// molaNode falls back to 7 and is parsed as a plain integer.
			if(getValue(Collection, "molaNode", 0)!=null)
				TheBigOneCfg.molaNode=int.Parse(getValue(Collection, "molaNode",0));
			else
				TheBigOneCfg.molaNode=int.Parse("7");

			// distMolaHighToFeltro is parsed with int.Parse, unlike most keys with "dist" in their
			// name, which go through ConvertiInDouble. A fractional value such as "12.5" throws
			// here.
			if(getValue(Collection, "distMolaHighToFeltro", 0)!=null)
				TheBigOneCfg.distMolaHighToFeltro=int.Parse(getValue(Collection, "distMolaHighToFeltro",0));
			else
				TheBigOneCfg.distMolaHighToFeltro=int.Parse("0");

			// molaEncRes falls back to 0 through ConvertiInDouble. The similarly named molaEncStr,
			// further down, is stored as raw text.
			if(getValue(Collection, "molaEncRes", 0)!=null)
				TheBigOneCfg.molaEncRes=ConvertiInDouble(getValue(Collection, "molaEncRes",0));
			else
				TheBigOneCfg.molaEncRes=ConvertiInDouble("0");

			if(getValue(Collection, "dirRettifOnX", 0)!=null)
				TheBigOneCfg.dirRettifOnX=int.Parse(getValue(Collection, "dirRettifOnX",0));
			else
				TheBigOneCfg.dirRettifOnX=int.Parse("0");

			if(getValue(Collection, "velRettifica", 0)!=null)
				TheBigOneCfg.velRettifica=ConvertiInDouble(getValue(Collection, "velRettifica",0));
			else
				TheBigOneCfg.velRettifica=ConvertiInDouble("0");

			if(getValue(Collection, "deltaMisuratoreFeltro", 0)!=null)
				TheBigOneCfg.deltaMisuratoreFeltro=ConvertiInDouble(getValue(Collection, "deltaMisuratoreFeltro",0));
			else
				TheBigOneCfg.deltaMisuratoreFeltro=ConvertiInDouble("0");

			if(getValue(Collection, "lastDiamRead", 0)!=null)
				TheBigOneCfg.lastDiamRead=ConvertiInDouble(getValue(Collection, "lastDiamRead",0));
			else
				TheBigOneCfg.lastDiamRead=ConvertiInDouble("0");

			if(getValue(Collection, "deltaRiposCarter", 0)!=null)
				TheBigOneCfg.deltaRiposCarter=ConvertiInDouble(getValue(Collection, "deltaRiposCarter",0));
			else
				TheBigOneCfg.deltaRiposCarter=ConvertiInDouble("0");

			if(getValue(Collection, "timeFromEnToStart", 0)!=null)
				TheBigOneCfg.timeFromEnToStart=int.Parse(getValue(Collection, "timeFromEnToStart",0));
			else
				TheBigOneCfg.timeFromEnToStart=int.Parse("0");

			if(getValue(Collection, "abilPulCarter", 0)!=null)
				TheBigOneCfg.abilPulCarter=int.Parse(getValue(Collection, "abilPulCarter",0));
			else
				TheBigOneCfg.abilPulCarter=int.Parse("0");

			if(getValue(Collection, "timeBefStopRot", 0)!=null)
				TheBigOneCfg.timeBefStopRot=int.Parse(getValue(Collection, "timeBefStopRot",0));
			else
				TheBigOneCfg.timeBefStopRot=int.Parse("0");

			if(getValue(Collection, "DimBordMol", 0)!=null)
				TheBigOneCfg.DimBordMol=ConvertiInDouble(getValue(Collection, "DimBordMol",0));
			else
				TheBigOneCfg.DimBordMol=ConvertiInDouble("12");

			// flagMolaErgon falls back to 1 (integer) and scartoMinMolaErgon to 10 (via
			// ConvertiInDouble).
			if(getValue(Collection, "flagMolaErgon", 0)!=null)
				TheBigOneCfg.flagMolaErgon=int.Parse(getValue(Collection, "flagMolaErgon",0));
			else
				TheBigOneCfg.flagMolaErgon=int.Parse("1");

			if(getValue(Collection, "scartoMinMolaErgon", 0)!=null)
				TheBigOneCfg.scartoMinMolaErgon=ConvertiInDouble(getValue(Collection, "scartoMinMolaErgon",0));
			else
				TheBigOneCfg.scartoMinMolaErgon=ConvertiInDouble("10");

			// velAllineamento (default 20) and deltaAllineamento (default 0) are both integers, so
			// fractional alignment values are rejected by int.Parse.
			if(getValue(Collection, "velAllineamento", 0)!=null)
				TheBigOneCfg.velAllineamento=int.Parse(getValue(Collection, "velAllineamento",0));
			else
				TheBigOneCfg.velAllineamento=int.Parse("20");


			if(getValue(Collection, "deltaAllineamento", 0)!=null)
				TheBigOneCfg.deltaAllineamento=int.Parse(getValue(Collection, "deltaAllineamento",0));
			else
				TheBigOneCfg.deltaAllineamento=int.Parse("0");

			// maxDisassamentoPonte3V falls back to 1 and maxDisassamentoPonte1V to 3;
			// maxSpeedToCheckAxisStop and maxRilascioPonte, which follow, fall back to 2 and 6.
			// All are integers.
			if(getValue(Collection, "maxDisassamentoPonte3V", 0)!=null)
				TheBigOneCfg.maxDisassamentoPonte3V=int.Parse(getValue(Collection, "maxDisassamentoPonte3V",0));
			else
				TheBigOneCfg.maxDisassamentoPonte3V=int.Parse("1");

			if(getValue(Collection, "maxDisassamentoPonte1V", 0)!=null)
				TheBigOneCfg.maxDisassamentoPonte1V=int.Parse(getValue(Collection, "maxDisassamentoPonte1V",0));
			else
				TheBigOneCfg.maxDisassamentoPonte1V=int.Parse("3");

			if(getValue(Collection, "maxSpeedToCheckAxisStop", 0)!=null)
				TheBigOneCfg.maxSpeedToCheckAxisStop=int.Parse(getValue(Collection, "maxSpeedToCheckAxisStop",0));
			else
				TheBigOneCfg.maxSpeedToCheckAxisStop=int.Parse("2");

			if(getValue(Collection, "maxRilascioPonte", 0)!=null)
				TheBigOneCfg.maxRilascioPonte=int.Parse(getValue(Collection, "maxRilascioPonte",0));
			else
				TheBigOneCfg.maxRilascioPonte=int.Parse("6");

			// A run of integer timings begins here: tRitAbbassPlancia 600, tPresaLastra 400,
			// tStaccoLastra 150, tAttesaDopoStacco 400, tRitardoRilascio 600, tArresto95 200 and
			// tArrestoBasso 300 when absent.
			if(getValue(Collection, "tRitAbbassPlancia", 0)!=null)
				TheBigOneCfg.tRitAbbassPlancia=int.Parse(getValue(Collection, "tRitAbbassPlancia",0));
			else
				TheBigOneCfg.tRitAbbassPlancia=int.Parse("600");

			if(getValue(Collection, "tPresaLastra", 0)!=null)
				TheBigOneCfg.tPresaLastra=int.Parse(getValue(Collection, "tPresaLastra",0));
			else
				TheBigOneCfg.tPresaLastra=int.Parse("400");

			if(getValue(Collection, "tStaccoLastra", 0)!=null)
				TheBigOneCfg.tStaccoLastra=int.Parse(getValue(Collection, "tStaccoLastra",0));
			else
				TheBigOneCfg.tStaccoLastra=int.Parse("150");

			if(getValue(Collection, "tAttesaDopoStacco", 0)!=null)
				TheBigOneCfg.tAttesaDopoStacco=int.Parse(getValue(Collection, "tAttesaDopoStacco",0));
			else
				TheBigOneCfg.tAttesaDopoStacco=int.Parse("400");

			if(getValue(Collection, "tRitardoRilascio", 0)!=null)
				TheBigOneCfg.tRitardoRilascio=int.Parse(getValue(Collection, "tRitardoRilascio",0));
			else
				TheBigOneCfg.tRitardoRilascio=int.Parse("600");

			if(getValue(Collection, "tArresto95", 0)!=null)
				TheBigOneCfg.tArresto95=int.Parse(getValue(Collection, "tArresto95",0));
			else
				TheBigOneCfg.tArresto95=int.Parse("200");

			if(getValue(Collection, "tArrestoBasso", 0)!=null)
				TheBigOneCfg.tArrestoBasso=int.Parse(getValue(Collection, "tArrestoBasso",0));
			else
				TheBigOneCfg.tArrestoBasso=int.Parse("300");

			// The timeout keys tOutVentose, tOutPlancia, tOutBasam and tOutBloccoCarr fall back to
			// 3000, 4500, 3000 and 50, all as integers.
			if(getValue(Collection, "tOutVentose", 0)!=null)
				TheBigOneCfg.tOutVentose=int.Parse(getValue(Collection, "tOutVentose",0));
			else
				TheBigOneCfg.tOutVentose=int.Parse("3000");

			if(getValue(Collection, "tOutPlancia", 0)!=null)
				TheBigOneCfg.tOutPlancia=int.Parse(getValue(Collection, "tOutPlancia",0));
			else
				TheBigOneCfg.tOutPlancia=int.Parse("4500");

			if(getValue(Collection, "tOutBasam", 0)!=null)
				TheBigOneCfg.tOutBasam=int.Parse(getValue(Collection, "tOutBasam",0));
			else
				TheBigOneCfg.tOutBasam=int.Parse("3000");

			if(getValue(Collection, "tOutBloccoCarr", 0)!=null)
				TheBigOneCfg.tOutBloccoCarr=int.Parse(getValue(Collection, "tOutBloccoCarr",0));
			else
				TheBigOneCfg.tOutBloccoCarr=int.Parse("50");

			if(getValue(Collection, "tDelayCupsForw", 0)!=null)
				TheBigOneCfg.tDelayCupsForw=int.Parse(getValue(Collection, "tDelayCupsForw",0));
			else
				TheBigOneCfg.tDelayCupsForw=int.Parse("0");

			if(getValue(Collection, "flagAbilVent", 0)!=null)
				TheBigOneCfg.flagAbilVent=int.Parse(getValue(Collection, "flagAbilVent",0));
			else
				TheBigOneCfg.flagAbilVent=int.Parse("1");

			if(getValue(Collection, "modoCaricatrice", 0)!=null)
				TheBigOneCfg.modoCaricatrice=int.Parse(getValue(Collection, "modoCaricatrice",0));
			else
				TheBigOneCfg.modoCaricatrice=int.Parse("0");

			if(getValue(Collection, "offPosLock", 0)!=null)
				TheBigOneCfg.offPosLock=int.Parse(getValue(Collection, "offPosLock",0));
			else
				TheBigOneCfg.offPosLock=int.Parse("0");

			if(getValue(Collection, "vuotoBistab", 0)!=null)
				TheBigOneCfg.vuotoBistab=int.Parse(getValue(Collection, "vuotoBistab",0));
			else
				TheBigOneCfg.vuotoBistab=int.Parse("1");

			if(getValue(Collection, "autoLoadTransp", 0)!=null)
				TheBigOneCfg.autoLoadTransp=int.Parse(getValue(Collection, "autoLoadTransp",0));
			else
				TheBigOneCfg.autoLoadTransp=int.Parse("1");

			// velX, velY, velVuotoX and velVuotoY all fall back to "100". Each is looked up under
			// its own key, so a table can override any one of them alone.
			if(getValue(Collection, "velX", 0)!=null)
				TheBigOneCfg.velX=ConvertiInDouble(getValue(Collection, "velX",0));
			else
				TheBigOneCfg.velX=ConvertiInDouble("100");

			if(getValue(Collection, "velY", 0)!=null)
				TheBigOneCfg.velY=ConvertiInDouble(getValue(Collection, "velY",0));
			else
				TheBigOneCfg.velY=ConvertiInDouble("100");

			if(getValue(Collection, "velVuotoX", 0)!=null)
				TheBigOneCfg.velVuotoX=ConvertiInDouble(getValue(Collection, "velVuotoX",0));
			else
				TheBigOneCfg.velVuotoX=ConvertiInDouble("100");

			if(getValue(Collection, "velVuotoY", 0)!=null)
				TheBigOneCfg.velVuotoY=ConvertiInDouble(getValue(Collection, "velVuotoY",0));
			else
				TheBigOneCfg.velVuotoY=ConvertiInDouble("100");

			if(getValue(Collection, "accX", 0)!=null)
				TheBigOneCfg.accX=ConvertiInDouble(getValue(Collection, "accX",0));
			else
				TheBigOneCfg.accX=ConvertiInDouble("4000");

			if(getValue(Collection, "accY", 0)!=null)
				TheBigOneCfg.accY=ConvertiInDouble(getValue(Collection, "accY",0));
			else
				TheBigOneCfg.accY=ConvertiInDouble("1350");

			if(getValue(Collection, "accVuotoX", 0)!=null)
				TheBigOneCfg.accVuotoX=ConvertiInDouble(getValue(Collection, "accVuotoX",0));
			else
				TheBigOneCfg.accVuotoX=ConvertiInDouble("4000");

			if(getValue(Collection, "accVuotoY", 0)!=null)
				TheBigOneCfg.accVuotoY=ConvertiInDouble(getValue(Collection, "accVuotoY",0));
			else
				TheBigOneCfg.accVuotoY=ConvertiInDouble("1350");


			// ridVel, ridVelSagCut and ridVelSagMola all fall back to "100" and are converted with
			// ConvertiInDouble.
			if(getValue(Collection, "ridVel", 0)!=null)
				TheBigOneCfg.ridVel=ConvertiInDouble(getValue(Collection, "ridVel",0));
			else
				TheBigOneCfg.ridVel=ConvertiInDouble("100");

			if(getValue(Collection, "ridVelSagCut", 0)!=null)
				TheBigOneCfg.ridVelSagCut=ConvertiInDouble(getValue(Collection, "ridVelSagCut",0));
			else
				TheBigOneCfg.ridVelSagCut=ConvertiInDouble("100");

			if(getValue(Collection, "ridVelSagMola", 0)!=null)
				TheBigOneCfg.ridVelSagMola=ConvertiInDouble(getValue(Collection, "ridVelSagMola",0));
			else
				TheBigOneCfg.ridVelSagMola=ConvertiInDouble("100");

			// tDiscTest falls back to 700; the separate key tDiscTestMV, much further down, uses
			// the same default.
			if(getValue(Collection, "tDiscTest", 0)!=null)
				TheBigOneCfg.tDiscTest=int.Parse(getValue(Collection, "tDiscTest",0));
			else
				TheBigOneCfg.tDiscTest=int.Parse("700");

			// Flags falls back to 1 and is stored as one integer; the method does not split it.
			if(getValue(Collection, "Flags", 0)!=null)
				TheBigOneCfg.Flags=int.Parse(getValue(Collection, "Flags",0));
			else
				TheBigOneCfg.Flags=int.Parse("1");


			if(getValue(Collection, "LubrAbilitata", 0)!=null)
				TheBigOneCfg.LubrAbilitata=int.Parse(getValue(Collection, "LubrAbilitata",0));
			else
				TheBigOneCfg.LubrAbilitata=int.Parse("1");

			if(getValue(Collection, "rit_lub", 0)!=null)
				TheBigOneCfg.rit_lub=int.Parse(getValue(Collection, "rit_lub",0));
			else
				TheBigOneCfg.rit_lub=int.Parse("100");

			if(getValue(Collection, "ant_lub", 0)!=null)
				TheBigOneCfg.ant_lub=int.Parse(getValue(Collection, "ant_lub",0));
			else
				TheBigOneCfg.ant_lub=int.Parse("100");

			if(getValue(Collection, "tempoSquadr", 0)!=null)
				TheBigOneCfg.tempoSquadr=int.Parse(getValue(Collection, "tempoSquadr",0));
			else
				TheBigOneCfg.tempoSquadr=int.Parse("5");

			if(getValue(Collection, "TempoLentaCinghie", 0)!=null)
				TheBigOneCfg.TempoLentaCinghie=int.Parse(getValue(Collection, "TempoLentaCinghie",0));
			else
				TheBigOneCfg.TempoLentaCinghie=int.Parse("0");



			// offLastraX and offLastraY fall back to 200. The related keys offLastraXMecc and
			// offLastraYMecc, read later, fall back to 140 and 20.
			if(getValue(Collection, "offLastraX", 0)!=null)
				TheBigOneCfg.offLastraX=ConvertiInDouble(getValue(Collection, "offLastraX",0));
			else
				TheBigOneCfg.offLastraX=ConvertiInDouble("200");

			if(getValue(Collection, "offLastraY", 0)!=null)
				TheBigOneCfg.offLastraY=ConvertiInDouble(getValue(Collection, "offLastraY",0));
			else
				TheBigOneCfg.offLastraY=ConvertiInDouble("200");

			if(getValue(Collection, "rotLastra", 0)!=null)
				TheBigOneCfg.rotLastra=ConvertiInDouble(getValue(Collection, "rotLastra",0));
			else
				TheBigOneCfg.rotLastra=ConvertiInDouble("0");

			if(getValue(Collection, "angleSheetOutOfSquare", 0)!=null)
				TheBigOneCfg.angleSheetOutOfSquare=ConvertiInDouble(getValue(Collection, "angleSheetOutOfSquare",0));
			else
				TheBigOneCfg.angleSheetOutOfSquare=ConvertiInDouble("0");

			if(getValue(Collection, "tollSheetOutOfSquare", 0)!=null)
				TheBigOneCfg.tollSheetOutOfSquare=ConvertiInDouble(getValue(Collection, "tollSheetOutOfSquare",0));
			else
				TheBigOneCfg.tollSheetOutOfSquare=ConvertiInDouble("0");

			if(getValue(Collection, "velTraspBasc", 0)!=null)
				TheBigOneCfg.velTraspBasc=ConvertiInDouble(getValue(Collection, "velTraspBasc",0));
			else
				TheBigOneCfg.velTraspBasc=ConvertiInDouble("40");

			if(getValue(Collection, "xThick", 0)!=null)
				TheBigOneCfg.xThick=ConvertiInDouble(getValue(Collection, "xThick",0));
			else
				TheBigOneCfg.xThick=ConvertiInDouble("500");

			if(getValue(Collection, "xThickEnc", 0)!=null)
				TheBigOneCfg.xThickEnc=ConvertiInDouble(getValue(Collection, "xThickEnc",0));
			else
				TheBigOneCfg.xThickEnc=ConvertiInDouble("100");

			if(getValue(Collection, "yThickEnc", 0)!=null)
				TheBigOneCfg.yThickEnc=ConvertiInDouble(getValue(Collection, "yThickEnc",0));
			else
				TheBigOneCfg.yThickEnc=ConvertiInDouble("100");

			// thickEncStr is stored as raw text with no conversion, so any non-null string is
			// accepted, including text that is not a number. The default "1.1" stays a string
			// here, unlike verToll, whose "1.1" default is converted.
			if(getValue(Collection, "thickEncStr", 0)!=null)
				TheBigOneCfg.thickEncStr=getValue(Collection, "thickEncStr",0);
			else
				TheBigOneCfg.thickEncStr="1.1";
			
			if(getValue(Collection, "molaEncStr", 0)!=null)
				TheBigOneCfg.molaEncStr=getValue(Collection, "molaEncStr",0);
			else
				TheBigOneCfg.molaEncStr="1.2";
			
			// thickGlassSafe falls back to 0 through ConvertiInDouble.
			if(getValue(Collection, "thickGlassSafe", 0)!=null)
				TheBigOneCfg.thickGlassSafe=ConvertiInDouble(getValue(Collection, "thickGlassSafe",0));
			else
				TheBigOneCfg.thickGlassSafe=ConvertiInDouble("0");

			// tThick is an integer with default 130, while offThick ("3130") and kThick ("0.01"),
			// which follow, are converted with ConvertiInDouble.
			if(getValue(Collection, "tThick", 0)!=null)
				TheBigOneCfg.tThick=int.Parse(getValue(Collection, "tThick",0));
			else
				TheBigOneCfg.tThick=int.Parse("130");

			if(getValue(Collection, "offThick", 0)!=null)
				TheBigOneCfg.offThick=ConvertiInDouble(getValue(Collection, "offThick",0));
			else
				TheBigOneCfg.offThick=ConvertiInDouble("3130");

			if(getValue(Collection, "kThick", 0)!=null)
				TheBigOneCfg.kThick=ConvertiInDouble(getValue(Collection, "kThick",0));
			else
				TheBigOneCfg.kThick=ConvertiInDouble("0.01");

			if(getValue(Collection, "PosThick", 0)!=null)
				TheBigOneCfg.PosThick=ConvertiInDouble(getValue(Collection, "PosThick",0));
			else
				TheBigOneCfg.PosThick=ConvertiInDouble("0");

			// xSqFront falls back to 200, xOffsetSlow to 500, and ySqFront and ySqLat both to 275.
			// The later key xSqPost also falls back to 200.
			if(getValue(Collection, "xSqFront", 0)!=null)
				TheBigOneCfg.xSqFront=ConvertiInDouble(getValue(Collection, "xSqFront",0));
			else
				TheBigOneCfg.xSqFront=ConvertiInDouble("200");

			if(getValue(Collection, "xOffsetSlow", 0)!=null)
				TheBigOneCfg.xOffsetSlow=ConvertiInDouble(getValue(Collection, "xOffsetSlow",0));
			else
				TheBigOneCfg.xOffsetSlow=ConvertiInDouble("500");
	
			if(getValue(Collection, "ySqFront", 0)!=null)
				TheBigOneCfg.ySqFront=ConvertiInDouble(getValue(Collection, "ySqFront",0));
			else
				TheBigOneCfg.ySqFront=ConvertiInDouble("275");

			if(getValue(Collection, "ySqLat", 0)!=null)
				TheBigOneCfg.ySqLat=ConvertiInDouble(getValue(Collection, "ySqLat",0));
			else
				TheBigOneCfg.ySqLat=ConvertiInDouble("275");

			// xPhotSq has a negative default ("-9"), and yPhotSq falls back to 55.
			if(getValue(Collection, "xPhotSq", 0)!=null)
				TheBigOneCfg.xPhotSq=ConvertiInDouble(getValue(Collection, "xPhotSq",0));
			else
				TheBigOneCfg.xPhotSq=ConvertiInDouble("-9");

			if(getValue(Collection, "yPhotSq", 0)!=null)
				TheBigOneCfg.yPhotSq=ConvertiInDouble(getValue(Collection, "yPhotSq",0));
			else
				TheBigOneCfg.yPhotSq=ConvertiInDouble("55");

			// scanStepMin falls back to 1 and scanStepMax to 15. They are read independently, and
			// this method does not check one against the other.
			if(getValue(Collection, "scanStepMin", 0)!=null)
				TheBigOneCfg.scanStepMin=ConvertiInDouble(getValue(Collection, "scanStepMin",0));
			else
				TheBigOneCfg.scanStepMin=ConvertiInDouble("1");

			if(getValue(Collection, "scanStepMax", 0)!=null)
				TheBigOneCfg.scanStepMax=ConvertiInDouble(getValue(Collection, "scanStepMax",0));
			else
				TheBigOneCfg.scanStepMax=ConvertiInDouble("15");

			// The scan motion keys fall back to scanSpeed 8, scanAcc 120, scanSpeedRapid 200 and
			// scanAccRapid 1200, all through ConvertiInDouble.
			if(getValue(Collection, "scanSpeed", 0)!=null)
				TheBigOneCfg.scanSpeed=ConvertiInDouble(getValue(Collection, "scanSpeed",0));
			else
				TheBigOneCfg.scanSpeed=ConvertiInDouble("8");

			if(getValue(Collection, "scanAcc", 0)!=null)
				TheBigOneCfg.scanAcc=ConvertiInDouble(getValue(Collection, "scanAcc",0));
			else
				TheBigOneCfg.scanAcc=ConvertiInDouble("120");

			if(getValue(Collection, "scanSpeedRapid", 0)!=null)
				TheBigOneCfg.scanSpeedRapid=ConvertiInDouble(getValue(Collection, "scanSpeedRapid",0));
			else
				TheBigOneCfg.scanSpeedRapid=ConvertiInDouble("200");

			if(getValue(Collection, "scanAccRapid", 0)!=null)
				TheBigOneCfg.scanAccRapid=ConvertiInDouble(getValue(Collection, "scanAccRapid",0));
			else
				TheBigOneCfg.scanAccRapid=ConvertiInDouble("1200");

			// The key is spelled "scanXSTart" with a capital T, as is "scanYSTart"; a table entry
			// spelled "scanXStart" would not match and would leave the default 150.
			if(getValue(Collection, "scanXSTart", 0)!=null)
				TheBigOneCfg.scanXSTart=ConvertiInDouble(getValue(Collection, "scanXSTart",0));
			else
				TheBigOneCfg.scanXSTart=ConvertiInDouble("150");

			if(getValue(Collection, "scanYSTart", 0)!=null)
				TheBigOneCfg.scanYSTart=ConvertiInDouble(getValue(Collection, "scanYSTart",0));
			else
				TheBigOneCfg.scanYSTart=ConvertiInDouble("150");

			if(getValue(Collection, "photSpot", 0)!=null)
				TheBigOneCfg.photSpot=ConvertiInDouble(getValue(Collection, "photSpot",0));
			else
				TheBigOneCfg.photSpot=ConvertiInDouble("0");

			if(getValue(Collection, "photSpotY", 0)!=null)
				TheBigOneCfg.photSpotY=ConvertiInDouble(getValue(Collection, "photSpotY",0));
			else
				TheBigOneCfg.photSpotY=ConvertiInDouble("0");

			if(getValue(Collection, "photSpotZ1", 0)!=null)
				TheBigOneCfg.photSpotZ1=ConvertiInDouble(getValue(Collection, "photSpotZ1",0));
			else
				TheBigOneCfg.photSpotZ1=ConvertiInDouble("0");

			// The three tolerances scanToll, maxDeltaZ and geoToll fall back to 0.6, 0.4 and 0.2.
			if(getValue(Collection, "scanToll", 0)!=null)
				TheBigOneCfg.scanToll=ConvertiInDouble(getValue(Collection, "scanToll",0));
			else
				TheBigOneCfg.scanToll=ConvertiInDouble("0.6");

			if(getValue(Collection, "maxDeltaZ", 0)!=null)
				TheBigOneCfg.maxDeltaZ=ConvertiInDouble(getValue(Collection, "maxDeltaZ",0));
			else
				TheBigOneCfg.maxDeltaZ=ConvertiInDouble("0.4");

			if(getValue(Collection, "geoToll", 0)!=null)
				TheBigOneCfg.geoToll=ConvertiInDouble(getValue(Collection, "geoToll",0));
			else
				TheBigOneCfg.geoToll=ConvertiInDouble("0.2");
			
			// thickPreSq falls back to 0 and is an integer; scanMovTool, which follows, falls back
			// to 2.
			if(getValue(Collection, "thickPreSq", 0)!=null)
				TheBigOneCfg.thickPreSq=int.Parse(getValue(Collection, "thickPreSq",0));
			else
				TheBigOneCfg.thickPreSq=int.Parse("0");

			if(getValue(Collection, "scanMovTool", 0)!=null)
				TheBigOneCfg.scanMovTool=int.Parse(getValue(Collection, "scanMovTool",0));
			else
				TheBigOneCfg.scanMovTool=int.Parse("2");

			if(getValue(Collection, "cornerToll", 0)!=null)
				TheBigOneCfg.cornerToll=ConvertiInDouble(getValue(Collection, "cornerToll",0));
			else
				TheBigOneCfg.cornerToll=ConvertiInDouble("2");

			// The belt keys fall back to tAccBelt 40, beltRefSlow 200 and beltRefFast 2000, all
			// integers.
			if(getValue(Collection, "tAccBelt", 0)!=null)
				TheBigOneCfg.tAccBelt=int.Parse(getValue(Collection, "tAccBelt",0));
			else
				TheBigOneCfg.tAccBelt=int.Parse("40");

			if(getValue(Collection, "beltRefSlow", 0)!=null)
				TheBigOneCfg.beltRefSlow=int.Parse(getValue(Collection, "beltRefSlow",0));
			else
				TheBigOneCfg.beltRefSlow=int.Parse("200");

			if(getValue(Collection, "beltRefFast", 0)!=null)
				TheBigOneCfg.beltRefFast=int.Parse(getValue(Collection, "beltRefFast",0));
			else
				TheBigOneCfg.beltRefFast=int.Parse("2000");

			// The tilt keys fall back to tAccTilt 120, tDecTilt 20, tiltRefSlow 200 and
			// tiltRefFast 2000. The last two match the belt reference defaults but are read under
			// their own keys.
			if(getValue(Collection, "tAccTilt", 0)!=null)
				TheBigOneCfg.tAccTilt=int.Parse(getValue(Collection, "tAccTilt",0));
			else
				TheBigOneCfg.tAccTilt=int.Parse("120");

			if(getValue(Collection, "tDecTilt", 0)!=null)
				TheBigOneCfg.tDecTilt=int.Parse(getValue(Collection, "tDecTilt",0));
			else
				TheBigOneCfg.tDecTilt=int.Parse("20");

			if(getValue(Collection, "tiltRefSlow", 0)!=null)
				TheBigOneCfg.tiltRefSlow=int.Parse(getValue(Collection, "tiltRefSlow",0));
			else
				TheBigOneCfg.tiltRefSlow=int.Parse("200");

			if(getValue(Collection, "tiltRefFast", 0)!=null)
				TheBigOneCfg.tiltRefFast=int.Parse(getValue(Collection, "tiltRefFast",0));
			else
				TheBigOneCfg.tiltRefFast=int.Parse("2000");

			if(getValue(Collection, "xTilt", 0)!=null)
				TheBigOneCfg.xTilt=ConvertiInDouble(getValue(Collection, "xTilt",0));
			else
				TheBigOneCfg.xTilt=ConvertiInDouble("0");

			if(getValue(Collection, "lminAccMax", 0)!=null)
				TheBigOneCfg.lminAccMax=ConvertiInDouble(getValue(Collection, "lminAccMax",0));
			else
				TheBigOneCfg.lminAccMax=ConvertiInDouble("20");

			// tLubrMin falls back to 0 and tLatenUnload to 100.
			if(getValue(Collection, "tLubrMin", 0)!=null)
				TheBigOneCfg.tLubrMin=int.Parse(getValue(Collection, "tLubrMin",0));
			else
				TheBigOneCfg.tLubrMin=int.Parse("0");

			if(getValue(Collection, "tLatenUnload", 0)!=null)
				TheBigOneCfg.tLatenUnload=int.Parse(getValue(Collection, "tLatenUnload",0));
			else
				TheBigOneCfg.tLatenUnload=int.Parse("100");

			// offLastraXMecc and offLastraYMecc fall back to 140 and 20, different from the 200
			// defaults of offLastraX and offLastraY.
			if(getValue(Collection, "offLastraXMecc", 0)!=null)
				TheBigOneCfg.offLastraXMecc=ConvertiInDouble(getValue(Collection, "offLastraXMecc",0));
			else
				TheBigOneCfg.offLastraXMecc=ConvertiInDouble("140");

			if(getValue(Collection, "offLastraYMecc", 0)!=null)
				TheBigOneCfg.offLastraYMecc=ConvertiInDouble(getValue(Collection, "offLastraYMecc",0));
			else
				TheBigOneCfg.offLastraYMecc=ConvertiInDouble("20");

			// jerkMode falls back to 1 and is an integer.
			if(getValue(Collection, "jerkMode", 0)!=null)
				TheBigOneCfg.jerkMode=int.Parse(getValue(Collection, "jerkMode",0));
			else
				TheBigOneCfg.jerkMode=int.Parse("1");

			if(getValue(Collection, "corrSbordSpec", 0)!=null)
				TheBigOneCfg.corrSbordSpec=ConvertiInDouble(getValue(Collection, "corrSbordSpec",0));
			else
				TheBigOneCfg.corrSbordSpec=ConvertiInDouble("0");

			// pivotOrientLen falls back to 12 and pivotOff to 2.
			if(getValue(Collection, "pivotOrientLen", 0)!=null)
				TheBigOneCfg.pivotOrientLen=ConvertiInDouble(getValue(Collection, "pivotOrientLen",0));
			else
				TheBigOneCfg.pivotOrientLen=ConvertiInDouble("12");

			if(getValue(Collection, "pivotOff", 0)!=null)
				TheBigOneCfg.pivotOff=ConvertiInDouble(getValue(Collection, "pivotOff",0));
			else
				TheBigOneCfg.pivotOff=ConvertiInDouble("2");

			if(getValue(Collection, "delayStartBelt", 0)!=null)
				TheBigOneCfg.delayStartBelt=int.Parse(getValue(Collection, "delayStartBelt",0));
			else
				TheBigOneCfg.delayStartBelt=int.Parse("0");

			if(getValue(Collection, "tApproc", 0)!=null)
				TheBigOneCfg.tApproc=int.Parse(getValue(Collection, "tApproc",0));
			else
				TheBigOneCfg.tApproc=int.Parse("25");

			// presOrient falls back to "2.49", converted by ConvertiInDouble, while tVarPres,
			// which follows, is an integer with default 8.
			if(getValue(Collection, "presOrient", 0)!=null)
				TheBigOneCfg.presOrient=ConvertiInDouble(getValue(Collection, "presOrient",0));
			else
				TheBigOneCfg.presOrient=ConvertiInDouble("2.49");

			if(getValue(Collection, "tVarPres", 0)!=null)
				TheBigOneCfg.tVarPres=int.Parse(getValue(Collection, "tVarPres",0));
			else
				TheBigOneCfg.tVarPres=int.Parse("8");

			if(getValue(Collection, "tBeltEnd", 0)!=null)
				TheBigOneCfg.tBeltEnd=int.Parse(getValue(Collection, "tBeltEnd",0));
			else
				TheBigOneCfg.tBeltEnd=int.Parse("100");

			if(getValue(Collection, "tBeltFree", 0)!=null)
				TheBigOneCfg.tBeltFree=int.Parse(getValue(Collection, "tBeltFree",0));
			else
				TheBigOneCfg.tBeltFree=int.Parse("500");

			// tLoadTout, tUnloadTout and tUnloadToutSlow all fall back to 295, each under its own
			// key.
			if(getValue(Collection, "tLoadTout", 0)!=null)
				TheBigOneCfg.tLoadTout=int.Parse(getValue(Collection, "tLoadTout",0));
			else
				TheBigOneCfg.tLoadTout=int.Parse("295");

			if(getValue(Collection, "tBeltBackOnStop", 0)!=null)
				TheBigOneCfg.tBeltBackOnStop=int.Parse(getValue(Collection, "tBeltBackOnStop",0));
			else
				TheBigOneCfg.tBeltBackOnStop=int.Parse("100");

			if(getValue(Collection, "tBeltOnStop", 0)!=null)
				TheBigOneCfg.tBeltOnStop=int.Parse(getValue(Collection, "tBeltOnStop",0));
			else
				TheBigOneCfg.tBeltOnStop=int.Parse("0");

			if(getValue(Collection, "molaOptDisable", 0)!=null)
				TheBigOneCfg.molaOptDisable=int.Parse(getValue(Collection, "molaOptDisable",0));
			else
				TheBigOneCfg.molaOptDisable=int.Parse("0");

			if(getValue(Collection, "squarSearchDepth", 0)!=null)
				TheBigOneCfg.squarSearchDepth=ConvertiInDouble(getValue(Collection, "squarSearchDepth",0));
			else
				TheBigOneCfg.squarSearchDepth=ConvertiInDouble("400");

			if(getValue(Collection, "basc805Ext", 0)!=null)
				TheBigOneCfg.basc805Ext=int.Parse(getValue(Collection, "basc805Ext",0));
			else
				TheBigOneCfg.basc805Ext=int.Parse("0");

			// tUnloadTout is read after the belt and grinding keys, so a parse failure earlier in
			// the method leaves it at its previous value instead of 295.
			if(getValue(Collection, "tUnloadTout", 0)!=null)
				TheBigOneCfg.tUnloadTout=int.Parse(getValue(Collection, "tUnloadTout",0));
			else
				TheBigOneCfg.tUnloadTout=int.Parse("295");

			if(getValue(Collection, "tUnloadToutSlow", 0)!=null)
				TheBigOneCfg.tUnloadToutSlow=int.Parse(getValue(Collection, "tUnloadToutSlow",0));
			else
				TheBigOneCfg.tUnloadToutSlow=int.Parse("295");


			// maskRielabCuttingScheme falls back to 32640 and is stored as a single integer.
			if(getValue(Collection, "maskRielabCuttingScheme", 0)!=null)
				TheBigOneCfg.maskRielabCuttingScheme=int.Parse(getValue(Collection, "maskRielabCuttingScheme",0));
			else
				TheBigOneCfg.maskRielabCuttingScheme=int.Parse("32640");

			// The tool-change and wheel-change positions (offZCambioUtensile, posXCambioUtensile,
			// posYCambioUtensile, offMCambioMola, posXCambioMola, posYCambioMola) all fall back to
			// 0.
			if(getValue(Collection, "offZCambioUtensile", 0)!=null)
				TheBigOneCfg.offZCambioUtensile=ConvertiInDouble(getValue(Collection, "offZCambioUtensile",0));
			else
				TheBigOneCfg.offZCambioUtensile=ConvertiInDouble("0");

			if(getValue(Collection, "posXCambioUtensile", 0)!=null)
				TheBigOneCfg.posXCambioUtensile=ConvertiInDouble(getValue(Collection, "posXCambioUtensile",0));
			else
				TheBigOneCfg.posXCambioUtensile=ConvertiInDouble("0");

			if(getValue(Collection, "posYCambioUtensile", 0)!=null)
				TheBigOneCfg.posYCambioUtensile=ConvertiInDouble(getValue(Collection, "posYCambioUtensile",0));
			else
				TheBigOneCfg.posYCambioUtensile=ConvertiInDouble("0");

			if(getValue(Collection, "offMCambioMola", 0)!=null)
				TheBigOneCfg.offMCambioMola=ConvertiInDouble(getValue(Collection, "offMCambioMola",0));
			else
				TheBigOneCfg.offMCambioMola=ConvertiInDouble("0");

			if(getValue(Collection, "posXCambioMola", 0)!=null)
				TheBigOneCfg.posXCambioMola=ConvertiInDouble(getValue(Collection, "posXCambioMola",0));
			else
				TheBigOneCfg.posXCambioMola=ConvertiInDouble("0");

			if(getValue(Collection, "posYCambioMola", 0)!=null)
				TheBigOneCfg.posYCambioMola=ConvertiInDouble(getValue(Collection, "posYCambioMola",0));
			else
				TheBigOneCfg.posYCambioMola=ConvertiInDouble("0");

			// nGlassesCheckGlassSafety falls back to 1, and nRepSqMultipla, which follows, falls
			// back to 0.
			if(getValue(Collection, "nGlassesCheckGlassSafety", 0)!=null)
				TheBigOneCfg.nGlassesCheckGlassSafety=int.Parse(getValue(Collection, "nGlassesCheckGlassSafety",0));
			else
				TheBigOneCfg.nGlassesCheckGlassSafety=int.Parse("1");

			if(getValue(Collection, "nRepSqMultipla", 0)!=null)
				TheBigOneCfg.nRepSqMultipla=int.Parse(getValue(Collection, "nRepSqMultipla",0));
			else
				TheBigOneCfg.nRepSqMultipla=int.Parse("0");

			if(getValue(Collection, "deltaSqMultipla", 0)!=null)
				TheBigOneCfg.deltaSqMultipla=ConvertiInDouble(getValue(Collection, "deltaSqMultipla",0));
			else
				TheBigOneCfg.deltaSqMultipla=ConvertiInDouble("10");

			if(getValue(Collection, "fUnloadSlow", 0)!=null)
				TheBigOneCfg.fUnloadSlow=int.Parse(getValue(Collection, "fUnloadSlow",0));
			else
				TheBigOneCfg.fUnloadSlow=int.Parse("0");
			
			// endCycleAfterCheckGlassSafety falls back to 0; carrOutSidePlay, which follows, also
			// falls back to 0.
			if(getValue(Collection, "endCycleAfterCheckGlassSafety", 0)!=null)
				TheBigOneCfg.endCycleAfterCheckGlassSafety=int.Parse(getValue(Collection, "endCycleAfterCheckGlassSafety",0));
			else
				TheBigOneCfg.endCycleAfterCheckGlassSafety=int.Parse("0");

			if(getValue(Collection, "carrOutSidePlay", 0)!=null)
				TheBigOneCfg.carrOutSidePlay=int.Parse(getValue(Collection, "carrOutSidePlay",0));
			else
				TheBigOneCfg.carrOutSidePlay=int.Parse("0");

			if(getValue(Collection, "manBeltLow", 0)!=null)
				TheBigOneCfg.manBeltLow=int.Parse(getValue(Collection, "manBeltLow",0));
			else
				TheBigOneCfg.manBeltLow=int.Parse("1");

			if(getValue(Collection, "quotaFreeTable", 0)!=null)
				TheBigOneCfg.quotaFreeTable=ConvertiInDouble(getValue(Collection, "quotaFreeTable",0));
			else
				TheBigOneCfg.quotaFreeTable=ConvertiInDouble("0");

			if(getValue(Collection, "manBeltVel", 0)!=null)
				TheBigOneCfg.manBeltVel=int.Parse(getValue(Collection, "manBeltVel",0));
			else
				TheBigOneCfg.manBeltVel=int.Parse("0");

			if(getValue(Collection, "beltLowEnd", 0)!=null)
				TheBigOneCfg.beltLowEnd=int.Parse(getValue(Collection, "beltLowEnd",0));
			else
				TheBigOneCfg.beltLowEnd=int.Parse("1");

			if(getValue(Collection, "noCutProfOnPrim", 0)!=null)
				TheBigOneCfg.noCutProfOnPrim=int.Parse(getValue(Collection, "noCutProfOnPrim",0));
			else
				TheBigOneCfg.noCutProfOnPrim=int.Parse("1");

			// notGrindOutLineCutsScrapGen falls back to 1, the same as noCutProfOnPrim just above.
			if(getValue(Collection, "notGrindOutLineCutsScrapGen", 0)!=null)
				TheBigOneCfg.notGrindOutLineCutsScrapGen=int.Parse(getValue(Collection, "notGrindOutLineCutsScrapGen",0));
			else
				TheBigOneCfg.notGrindOutLineCutsScrapGen=int.Parse("1");

			if(getValue(Collection, "tApprocMV", 0)!=null)
				TheBigOneCfg.tApprocMV=int.Parse(getValue(Collection, "tApprocMV",0));
			else
				TheBigOneCfg.tApprocMV=int.Parse("0");

			if(getValue(Collection, "tDiscTestMV", 0)!=null)
				TheBigOneCfg.tDiscTestMV=int.Parse(getValue(Collection, "tDiscTestMV",0));
			else
				TheBigOneCfg.tDiscTestMV=int.Parse("700");

			if(getValue(Collection, "tGrindRiseAdv", 0)!=null)
				TheBigOneCfg.tGrindRiseAdv=int.Parse(getValue(Collection, "tGrindRiseAdv",0));
			else
				TheBigOneCfg.tGrindRiseAdv=int.Parse("0");

			// cardOffQty falls back to 3 and is an integer.
			if(getValue(Collection, "cardOffQty", 0)!=null)
				TheBigOneCfg.cardOffQty=int.Parse(getValue(Collection, "cardOffQty",0));
			else
				TheBigOneCfg.cardOffQty=int.Parse("3");
			
			// verToll falls back to "1.1" and is converted, unlike thickEncStr, whose "1.1"
			// default is kept as text.
			if(getValue(Collection, "verToll", 0)!=null)
				TheBigOneCfg.verToll=ConvertiInDouble(getValue(Collection, "verToll",0));
			else
				TheBigOneCfg.verToll=ConvertiInDouble("1.1");

			if(getValue(Collection, "negativeCorrection", 0)!=null)
				TheBigOneCfg.negativeCorrection=int.Parse(getValue(Collection, "negativeCorrection",0));
			else
				TheBigOneCfg.negativeCorrection=int.Parse("0");

			// xCentroAla is parsed with int.Parse (default 10), so a coordinate with decimals,
			// such as "10.5", throws here.
			if(getValue(Collection, "xCentroAla", 0)!=null)
				TheBigOneCfg.xCentroAla=int.Parse(getValue(Collection, "xCentroAla",0));
			else
				TheBigOneCfg.xCentroAla=int.Parse("10");

			if(getValue(Collection, "LunghHead", 0)!=null)
				TheBigOneCfg.LunghHead=ConvertiInDouble(getValue(Collection, "LunghHead",0));
			else
				TheBigOneCfg.LunghHead=ConvertiInDouble("0");

			// LinePressure falls back to "6".
			if(getValue(Collection, "LinePressure", 0)!=null)
				TheBigOneCfg.LinePressure=ConvertiInDouble(getValue(Collection, "LinePressure",0));
			else
				TheBigOneCfg.LinePressure=ConvertiInDouble("6");
			
			// The rectification pressures fall back to presMinRett 1 and presMaxRett 1.1, and the
			// cutting pair presMinSag and presMaxSag both fall back to 2.1. Each is a separate
			// lookup.
			if(getValue(Collection, "presMinRett", 0)!=null)
				TheBigOneCfg.presMinRett=ConvertiInDouble(getValue(Collection, "presMinRett",0));
			else
				TheBigOneCfg.presMinRett=ConvertiInDouble("1");

			if(getValue(Collection, "presMaxRett", 0)!=null)
				TheBigOneCfg.presMaxRett=ConvertiInDouble(getValue(Collection, "presMaxRett",0));
			else
				TheBigOneCfg.presMaxRett=ConvertiInDouble("1.1");

			if(getValue(Collection, "presMinSag", 0)!=null)
				TheBigOneCfg.presMinSag=ConvertiInDouble(getValue(Collection, "presMinSag",0));
			else
				TheBigOneCfg.presMinSag=ConvertiInDouble("2.1");

			if(getValue(Collection, "presMaxSag", 0)!=null)
				TheBigOneCfg.presMaxSag=ConvertiInDouble(getValue(Collection, "presMaxSag",0));
			else
				TheBigOneCfg.presMaxSag=ConvertiInDouble("2.1");

			if(getValue(Collection, "velocSogliaPress", 0)!=null)
				TheBigOneCfg.velocSogliaPress=int.Parse(getValue(Collection, "velocSogliaPress",0));
			else
				TheBigOneCfg.velocSogliaPress=int.Parse("20");

			if(getValue(Collection, "presAppr", 0)!=null)
				TheBigOneCfg.presAppr=ConvertiInDouble(getValue(Collection, "presAppr",0));
			else
				TheBigOneCfg.presAppr=ConvertiInDouble("0.74");

			// presInizDisc and presFineDisc both fall back to "0.70", and pressioneSpurgo to
			// "0.75".
			if(getValue(Collection, "presInizDisc", 0)!=null)
				TheBigOneCfg.presInizDisc=ConvertiInDouble(getValue(Collection, "presInizDisc",0));
			else
				TheBigOneCfg.presInizDisc=ConvertiInDouble("0.70");
			
			if(getValue(Collection, "presFineDisc", 0)!=null)
				TheBigOneCfg.presFineDisc=ConvertiInDouble(getValue(Collection, "presFineDisc",0));
			else
				TheBigOneCfg.presFineDisc=ConvertiInDouble("0.70");

			if(getValue(Collection, "pressioneSpurgo", 0)!=null)
				TheBigOneCfg.pressioneSpurgo=ConvertiInDouble(getValue(Collection, "pressioneSpurgo",0));
			else
				TheBigOneCfg.pressioneSpurgo=ConvertiInDouble("0.75");

			if(getValue(Collection, "minTroncaggio", 0)!=null)
				TheBigOneCfg.minTroncaggio=ConvertiInDouble(getValue(Collection, "minTroncaggio",0));
			else
				TheBigOneCfg.minTroncaggio=ConvertiInDouble("1");

			if(getValue(Collection, "incremento_x", 0)!=null)
				TheBigOneCfg.incremento_x=ConvertiInDouble(getValue(Collection, "incremento_x",0));
			else
				TheBigOneCfg.incremento_x=ConvertiInDouble("2");

			if(getValue(Collection, "incremento_y", 0)!=null)
				TheBigOneCfg.incremento_y=ConvertiInDouble(getValue(Collection, "incremento_y",0));
			else
				TheBigOneCfg.incremento_y=ConvertiInDouble("2");

			// tentativi is an integer count with default 5, and delta_tentativi, which follows,
			// falls back to 50 through ConvertiInDouble.
			if(getValue(Collection, "tentativi", 0)!=null)
				TheBigOneCfg.tentativi=int.Parse(getValue(Collection, "tentativi",0));
			else
				TheBigOneCfg.tentativi=int.Parse("5");

			if(getValue(Collection, "delta_tentativi", 0)!=null)
				TheBigOneCfg.delta_tentativi=ConvertiInDouble(getValue(Collection, "delta_tentativi",0));
			else
				TheBigOneCfg.delta_tentativi=ConvertiInDouble("50");

			// ciclo_simulato falls back to 2 and sicVetro to 3, both as integers.
			if(getValue(Collection, "ciclo_simulato", 0)!=null)
				TheBigOneCfg.ciclo_simulato=int.Parse(getValue(Collection, "ciclo_simulato",0));
			else
				TheBigOneCfg.ciclo_simulato=int.Parse("2");

			if(getValue(Collection, "sicVetro", 0)!=null)
				TheBigOneCfg.sicVetro=int.Parse(getValue(Collection, "sicVetro",0));
			else
				TheBigOneCfg.sicVetro=int.Parse("3");

			if(getValue(Collection, "delta_t", 0)!=null)
				TheBigOneCfg.delta_t=int.Parse(getValue(Collection, "delta_t",0));
			else
				TheBigOneCfg.delta_t=int.Parse("0");

			if(getValue(Collection, "FlagFineTaglio", 0)!=null)
				TheBigOneCfg.FlagFineTaglio=int.Parse(getValue(Collection, "FlagFineTaglio",0));
			else
				TheBigOneCfg.FlagFineTaglio=int.Parse("1");

			if(getValue(Collection, "PosFineTaglio", 0)!=null)
				TheBigOneCfg.PosFineTaglio=ConvertiInDouble(getValue(Collection, "PosFineTaglio",0));
			else
				TheBigOneCfg.PosFineTaglio=ConvertiInDouble("100");

			if(getValue(Collection, "TipoAttesta", 0)!=null)
				TheBigOneCfg.TipoAttesta=int.Parse(getValue(Collection, "TipoAttesta",0));
			else
				TheBigOneCfg.TipoAttesta=int.Parse("1");

			if(getValue(Collection, "OffAttesta", 0)!=null)
				TheBigOneCfg.OffAttesta=ConvertiInDouble(getValue(Collection, "OffAttesta",0));
			else
				TheBigOneCfg.OffAttesta=ConvertiInDouble("0");

			// incrementoMola falls back to 12; modiLavoro, which follows, falls back to 0.
			if(getValue(Collection, "incrementoMola", 0)!=null)
				TheBigOneCfg.incrementoMola=ConvertiInDouble(getValue(Collection, "incrementoMola",0));
			else
				TheBigOneCfg.incrementoMola=ConvertiInDouble("12");

			if(getValue(Collection, "modiLavoro", 0)!=null)
				TheBigOneCfg.modiLavoro=int.Parse(getValue(Collection, "modiLavoro",0));
			else
				TheBigOneCfg.modiLavoro=int.Parse("0");

			if(getValue(Collection, "incrPresTaglio", 0)!=null)
				TheBigOneCfg.incrPresTaglio=ConvertiInDouble(getValue(Collection, "incrPresTaglio",0));
			else
				TheBigOneCfg.incrPresTaglio=ConvertiInDouble("0");

			if(getValue(Collection, "incrPresOrizz", 0)!=null)
				TheBigOneCfg.incrPresOrizz=ConvertiInDouble(getValue(Collection, "incrPresOrizz",0));
			else
				TheBigOneCfg.incrPresOrizz=ConvertiInDouble("0");

			// cutTool falls back to 1 as an integer, while the pressure and increment keys around
			// it are converted with ConvertiInDouble.
			if(getValue(Collection, "cutTool", 0)!=null)
				TheBigOneCfg.cutTool=int.Parse(getValue(Collection, "cutTool",0));
			else
				TheBigOneCfg.cutTool=int.Parse("1");

			if(getValue(Collection, "kPresAppPlast", 0)!=null)
				TheBigOneCfg.kPresAppPlast=ConvertiInDouble(getValue(Collection, "kPresAppPlast",0));
			else
				TheBigOneCfg.kPresAppPlast=ConvertiInDouble("1");

			if(getValue(Collection, "incrInt", 0)!=null)
				TheBigOneCfg.incrInt=ConvertiInDouble(getValue(Collection, "incrInt",0));
			else
				TheBigOneCfg.incrInt=ConvertiInDouble("1");

			if(getValue(Collection, "incrIntPlast", 0)!=null)
				TheBigOneCfg.incrIntPlast=ConvertiInDouble(getValue(Collection, "incrIntPlast",0));
			else
				TheBigOneCfg.incrIntPlast=ConvertiInDouble("1");

			if(getValue(Collection, "incrExtPlast", 0)!=null)
				TheBigOneCfg.incrExtPlast=ConvertiInDouble(getValue(Collection, "incrExtPlast",0));
			else
				TheBigOneCfg.incrExtPlast=ConvertiInDouble("2");

			// cutQuadrant falls back to 4, whereas Quadrante at the top of the method falls back
			// to 1; they are different keys.
			if(getValue(Collection, "cutQuadrant", 0)!=null)
				TheBigOneCfg.cutQuadrant=int.Parse(getValue(Collection, "cutQuadrant",0));
			else
				TheBigOneCfg.cutQuadrant=int.Parse("4");

			if(getValue(Collection, "presAppr20", 0)!=null)
				TheBigOneCfg.presAppr20=ConvertiInDouble(getValue(Collection, "presAppr20",0));
			else
				TheBigOneCfg.presAppr20=ConvertiInDouble("1.75");

			// distFotBarra falls back to 360 and distFotScar to 300; the timing keys tBracciBarra
			// and tSalitaBarra that follow both fall back to 150.
			if(getValue(Collection, "distFotBarra", 0)!=null)
				TheBigOneCfg.distFotBarra=ConvertiInDouble(getValue(Collection, "distFotBarra",0));
			else
				TheBigOneCfg.distFotBarra=ConvertiInDouble("360");

			if(getValue(Collection, "distFotScar", 0)!=null)
				TheBigOneCfg.distFotScar=ConvertiInDouble(getValue(Collection, "distFotScar",0));
			else
				TheBigOneCfg.distFotScar=ConvertiInDouble("300");

			if(getValue(Collection, "tBracciBarra", 0)!=null)
				TheBigOneCfg.tBracciBarra=int.Parse(getValue(Collection, "tBracciBarra",0));
			else
				TheBigOneCfg.tBracciBarra=int.Parse("150");

			if(getValue(Collection, "tSalitaBarra", 0)!=null)
				TheBigOneCfg.tSalitaBarra=int.Parse(getValue(Collection, "tSalitaBarra",0));
			else
				TheBigOneCfg.tSalitaBarra=int.Parse("150");

			if(getValue(Collection, "velScar", 0)!=null)
				TheBigOneCfg.velScar=ConvertiInDouble(getValue(Collection, "velScar",0));
			else
				TheBigOneCfg.velScar=ConvertiInDouble("700");

			if(getValue(Collection, "accScar", 0)!=null)
				TheBigOneCfg.accScar=ConvertiInDouble(getValue(Collection, "accScar",0));
			else
				TheBigOneCfg.accScar=ConvertiInDouble("600");
			
			// The "MV" group has its own defaults: presMinRettMV 6, presMaxRettMV 5.86,
			// velocSogliaPressMV 20 (integer), presApprMV 4.39 and incrIntMV 0. None inherits from
			// the non-MV keys.
			if(getValue(Collection, "presMinRettMV", 0)!=null)
				TheBigOneCfg.presMinRettMV=ConvertiInDouble(getValue(Collection, "presMinRettMV",0));
			else
				TheBigOneCfg.presMinRettMV=ConvertiInDouble("6");
			
			if(getValue(Collection, "presMaxRettMV", 0)!=null)
				TheBigOneCfg.presMaxRettMV=ConvertiInDouble(getValue(Collection, "presMaxRettMV",0));
			else
				TheBigOneCfg.presMaxRettMV=ConvertiInDouble("5.86");

			if(getValue(Collection, "velocSogliaPressMV", 0)!=null)
				TheBigOneCfg.velocSogliaPressMV=int.Parse(getValue(Collection, "velocSogliaPressMV",0));
			else
				TheBigOneCfg.velocSogliaPressMV=int.Parse("20");
			
			if(getValue(Collection, "presApprMV", 0)!=null)
				TheBigOneCfg.presApprMV=ConvertiInDouble(getValue(Collection, "presApprMV",0));
			else
				TheBigOneCfg.presApprMV=ConvertiInDouble("4.39");

			if(getValue(Collection, "incrIntMV", 0)!=null)
				TheBigOneCfg.incrIntMV=ConvertiInDouble(getValue(Collection, "incrIntMV",0));
			else
				TheBigOneCfg.incrIntMV=ConvertiInDouble("0");
			
			if(getValue(Collection, "incrPresBorderVertGrind", 0)!=null)
				TheBigOneCfg.incrPresBorderVertGrind=ConvertiInDouble(getValue(Collection, "incrPresBorderVertGrind",0));
			else
				TheBigOneCfg.incrPresBorderVertGrind=ConvertiInDouble("5.12");

			// searchGlass falls back to 0 and pressioneProva to 1.
			if(getValue(Collection, "searchGlass", 0)!=null)
				TheBigOneCfg.searchGlass=int.Parse(getValue(Collection, "searchGlass",0));
			else
				TheBigOneCfg.searchGlass=int.Parse("0");

			if(getValue(Collection, "pressioneProva", 0)!=null)
				TheBigOneCfg.pressioneProva=ConvertiInDouble(getValue(Collection, "pressioneProva",0));
			else
				TheBigOneCfg.pressioneProva=ConvertiInDouble("1");
			
			if(getValue(Collection, "xPointCheckGlass", 0)!=null)
				TheBigOneCfg.xPointCheckGlass=ConvertiInDouble(getValue(Collection, "xPointCheckGlass",0));
			else
				TheBigOneCfg.xPointCheckGlass=ConvertiInDouble("0");

			if(getValue(Collection, "yPointCheckGlass", 0)!=null)
				TheBigOneCfg.yPointCheckGlass=ConvertiInDouble(getValue(Collection, "yPointCheckGlass",0));
			else
				TheBigOneCfg.yPointCheckGlass=ConvertiInDouble("0");

			// offLato1 and offLato2 are integers with default 0, so side offsets in the table must
			// be whole numbers.
			if(getValue(Collection, "offLato1", 0)!=null)
				TheBigOneCfg.offLato1=int.Parse(getValue(Collection, "offLato1",0));
			else
				TheBigOneCfg.offLato1=int.Parse("0");

			if(getValue(Collection, "offLato2", 0)!=null)
				TheBigOneCfg.offLato2=int.Parse(getValue(Collection, "offLato2",0));
			else
				TheBigOneCfg.offLato2=int.Parse("0");
			
			if(getValue(Collection, "photSqVel", 0)!=null)
				TheBigOneCfg.photSqVel=ConvertiInDouble(getValue(Collection, "photSqVel",0));
			else
				TheBigOneCfg.photSqVel=ConvertiInDouble("5");

			if(getValue(Collection, "molaRotLock", 0)!=null)
				TheBigOneCfg.molaRotLock=int.Parse(getValue(Collection, "molaRotLock",0));
			else
				TheBigOneCfg.molaRotLock=int.Parse("0");
			
			if(getValue(Collection, "reposCarterAllCycles", 0)!=null)
				TheBigOneCfg.reposCarterAllCycles=int.Parse(getValue(Collection, "reposCarterAllCycles",0));
			else
				TheBigOneCfg.reposCarterAllCycles=int.Parse("0");

			// readThickToll falls back to 0 via ConvertiInDouble, and timeBeforePOrient, which
			// follows, to 5 via int.Parse.
			if(getValue(Collection, "readThickToll", 0)!=null)
				TheBigOneCfg.readThickToll=ConvertiInDouble(getValue(Collection, "readThickToll",0));
			else
				TheBigOneCfg.readThickToll=ConvertiInDouble("0");			

			if(getValue(Collection, "timeBeforePOrient", 0)!=null)
				TheBigOneCfg.timeBeforePOrient=int.Parse(getValue(Collection, "timeBeforePOrient",0));
			else
				TheBigOneCfg.timeBeforePOrient=int.Parse("5");

			// ValueSicDown4mm falls back to 0 and ValueSicUp5mm, read a few keys later, to 4;
			// tollToll4mm falls back to 0.4.
			if(getValue(Collection, "ValueSicDown4mm", 0)!=null)
				TheBigOneCfg.ValueSicDown4mm=ConvertiInDouble(getValue(Collection, "ValueSicDown4mm", 0));
			else
				TheBigOneCfg.ValueSicDown4mm=ConvertiInDouble("0");

			// runVsxWorkMode, txSupWorkMode and runVsxSpecialCicleType fall back to 2, and
			// txSupDataFromSupType to 1.
			if(getValue(Collection, "runVsxWorkMode", 0)!=null)
				TheBigOneCfg.runVsxWorkMode=int.Parse(getValue(Collection, "runVsxWorkMode",0));
			else
				TheBigOneCfg.runVsxWorkMode=int.Parse("2");

			if(getValue(Collection, "txSupWorkMode", 0)!=null)
				TheBigOneCfg.txSupWorkMode=int.Parse(getValue(Collection, "txSupWorkMode",0));
			else
				TheBigOneCfg.txSupWorkMode=int.Parse("2");

			if(getValue(Collection, "txSupDataFromSupType", 0)!=null)
				TheBigOneCfg.txSupDataFromSupType=int.Parse(getValue(Collection, "txSupDataFromSupType",0));
			else
				TheBigOneCfg.txSupDataFromSupType=int.Parse("1");

			if(getValue(Collection, "runVsxSpecialCicleType", 0)!=null)
				TheBigOneCfg.runVsxSpecialCicleType=int.Parse(getValue(Collection, "runVsxSpecialCicleType",0));
			else
				TheBigOneCfg.runVsxSpecialCicleType=int.Parse("2");

			if(getValue(Collection, "ValueSicUp5mm", 0)!=null)
				TheBigOneCfg.ValueSicUp5mm=ConvertiInDouble(getValue(Collection, "ValueSicUp5mm", 0));
			else
				TheBigOneCfg.ValueSicUp5mm=ConvertiInDouble("4");

			if(getValue(Collection, "tollToll4mm", 0)!=null)
				TheBigOneCfg.tollToll4mm=ConvertiInDouble(getValue(Collection, "tollToll4mm",0));
			else
				TheBigOneCfg.tollToll4mm=ConvertiInDouble("0.4");

			// The four trim keys dxfTrimL, dxfTrimR, dxfTrimT and dxfTrimB all fall back to 0, and
			// each is read on its own.
			if(getValue(Collection, "dxfTrimL", 0)!=null)
				TheBigOneCfg.dxfTrimL=ConvertiInDouble(getValue(Collection, "dxfTrimL",0));
			else
				TheBigOneCfg.dxfTrimL=ConvertiInDouble("0");

			if(getValue(Collection, "dxfTrimR", 0)!=null)
				TheBigOneCfg.dxfTrimR=ConvertiInDouble(getValue(Collection, "dxfTrimR",0));
			else
				TheBigOneCfg.dxfTrimR=ConvertiInDouble("0");

			if(getValue(Collection, "dxfTrimT", 0)!=null)
				TheBigOneCfg.dxfTrimT=ConvertiInDouble(getValue(Collection, "dxfTrimT",0));
			else
				TheBigOneCfg.dxfTrimT=ConvertiInDouble("0");

			if(getValue(Collection, "dxfTrimB", 0)!=null)
				TheBigOneCfg.dxfTrimB=ConvertiInDouble(getValue(Collection, "dxfTrimB",0));
			else
				TheBigOneCfg.dxfTrimB=ConvertiInDouble("0");

			if(getValue(Collection, "ScanMode", 0)!=null)
				TheBigOneCfg.ScanMode=int.Parse(getValue(Collection, "ScanMode",0));
			else
				TheBigOneCfg.ScanMode=int.Parse("0");

			// oraFineCicloMol, bascDownAuto and timeBeforeMovVuoto all fall back to 0 and are
			// integers.
			if(getValue(Collection, "oraFineCicloMol", 0)!=null)
				TheBigOneCfg.oraFineCicloMol=int.Parse(getValue(Collection, "oraFineCicloMol",0));
			else
				TheBigOneCfg.oraFineCicloMol=int.Parse("0");

			if(getValue(Collection, "bascDownAuto", 0)!=null)
				TheBigOneCfg.bascDownAuto=int.Parse(getValue(Collection, "bascDownAuto",0));
			else
				TheBigOneCfg.bascDownAuto=int.Parse("0");

			if(getValue(Collection, "timeBeforeMovVuoto", 0)!=null)
				TheBigOneCfg.timeBeforeMovVuoto=int.Parse(getValue(Collection, "timeBeforeMovVuoto",0));
			else
				TheBigOneCfg.timeBeforeMovVuoto=int.Parse("0");

			// percWarnI2T and percOkI2T both fall back to 100 and are integers.
			if(getValue(Collection, "percWarnI2T", 0)!=null)
				TheBigOneCfg.percWarnI2T=int.Parse(getValue(Collection, "percWarnI2T",0));
			else
				TheBigOneCfg.percWarnI2T=int.Parse("100");

			if(getValue(Collection, "percOkI2T", 0)!=null)
				TheBigOneCfg.percOkI2T=int.Parse(getValue(Collection, "percOkI2T",0));
			else
				TheBigOneCfg.percOkI2T=int.Parse("100");

			if(getValue(Collection, "timeRicheck", 0)!=null)
				TheBigOneCfg.timeRicheck=ConvertiInDouble(getValue(Collection, "timeRicheck",0));
			else
				TheBigOneCfg.timeRicheck=ConvertiInDouble("0");			

			if(getValue(Collection, "rettifOrient", 0)!=null)
				TheBigOneCfg.rettifOrient=int.Parse(getValue(Collection, "rettifOrient",0));
			else
				TheBigOneCfg.rettifOrient=int.Parse("2");

			if(getValue(Collection, "posXDisableDrive", 0)!=null)
				TheBigOneCfg.posXDisableDrive=ConvertiInDouble(getValue(Collection, "posXDisableDrive",0));
			else
				TheBigOneCfg.posXDisableDrive=ConvertiInDouble("0");

			// PathShapeScanner is copied as raw text; the method checks neither that the path
			// exists nor that it ends with a separator. In the default literal, each "\\" is a C#
			// escape for a single backslash, so the stored default ends in one backslash.
			if(getValue(Collection, "PathShapeScanner", 0)!=null)
				TheBigOneCfg.PathShapeScanner=getValue(Collection, "PathShapeScanner",0);
			else
				TheBigOneCfg.PathShapeScanner="C:\\BRATATRA\\";

			if(getValue(Collection, "PathPrograms", 0)!=null)
				TheBigOneCfg.PathPrograms=getValue(Collection, "PathPrograms",0);
			else
				TheBigOneCfg.PathPrograms="C:\\BRATATRA\\OPTTARA\\";

			// TempoElvOff, tWaitCentralina, tFromBascFastToStop and tEmgcyElvShutDown fall back to
			// 100, and tWaitForOtherFast to 50.
			if(getValue(Collection, "TempoElvOff", 0)!=null)
				TheBigOneCfg.TempoElvOff=int.Parse(getValue(Collection, "TempoElvOff",0));
			else
				TheBigOneCfg.TempoElvOff=int.Parse("100");

			if(getValue(Collection, "tWaitCentralina", 0)!=null)
				TheBigOneCfg.tWaitCentralina=int.Parse(getValue(Collection, "tWaitCentralina",0));
			else
				TheBigOneCfg.tWaitCentralina=int.Parse("100");

			if(getValue(Collection, "tFromBascFastToStop", 0)!=null)
				TheBigOneCfg.tFromBascFastToStop=int.Parse(getValue(Collection, "tFromBascFastToStop",0));
			else
				TheBigOneCfg.tFromBascFastToStop=int.Parse("100");

			if(getValue(Collection, "tWaitForOtherFast", 0)!=null)
				TheBigOneCfg.tWaitForOtherFast=int.Parse(getValue(Collection, "tWaitForOtherFast",0));
			else
				TheBigOneCfg.tWaitForOtherFast=int.Parse("50");

			if(getValue(Collection, "tEmgcyElvShutDown", 0)!=null)
				TheBigOneCfg.tEmgcyElvShutDown=int.Parse(getValue(Collection, "tEmgcyElvShutDown",0));
			else
				TheBigOneCfg.tEmgcyElvShutDown=int.Parse("100");

			if(getValue(Collection, "offsetPosRettif20", 0)!=null)
				TheBigOneCfg.offsetPosRettif20=ConvertiInDouble(getValue(Collection, "offsetPosRettif20",0));
			else
				TheBigOneCfg.offsetPosRettif20=ConvertiInDouble("0");

			if(getValue(Collection, "offsetPosRettif30", 0)!=null)
				TheBigOneCfg.offsetPosRettif30=ConvertiInDouble(getValue(Collection, "offsetPosRettif30",0));
			else
				TheBigOneCfg.offsetPosRettif30=ConvertiInDouble("0");

			// gradiMisura and gradiRettifica both fall back to "90".
			if(getValue(Collection, "gradiMisura", 0)!=null)
				TheBigOneCfg.gradiMisura=ConvertiInDouble(getValue(Collection, "gradiMisura",0));
			else
				TheBigOneCfg.gradiMisura=ConvertiInDouble("90");

			if(getValue(Collection, "gradiRettifica", 0)!=null)
				TheBigOneCfg.gradiRettifica=ConvertiInDouble(getValue(Collection, "gradiRettifica",0));
			else
				TheBigOneCfg.gradiRettifica=ConvertiInDouble("90");

			// ShapeNameScanner is stored as text, and its default is a plain name with no path
			// part.
			if(getValue(Collection, "ShapeNameScanner", 0)!=null)
				TheBigOneCfg.ShapeNameScanner=getValue(Collection, "ShapeNameScanner",0);
			else
				TheBigOneCfg.ShapeNameScanner="ShapScan";

			if(getValue(Collection, "tSalitaBordiSicurezza", 0)!=null)
				TheBigOneCfg.tSalitaBordiSicurezza=int.Parse(getValue(Collection, "tSalitaBordiSicurezza",0));
			else
				TheBigOneCfg.tSalitaBordiSicurezza=int.Parse("150");

			// minPieceMustMovedForGrind falls back to 2, and offsetXMovedForGrind and
			// offsetYMovedForGrind both fall back to 150.
			if(getValue(Collection, "minPieceMustMovedForGrind", 0)!=null)
				TheBigOneCfg.minPieceMustMovedForGrind=ConvertiInDouble(getValue(Collection, "minPieceMustMovedForGrind",0));
			else
				TheBigOneCfg.minPieceMustMovedForGrind=ConvertiInDouble("2");

			if(getValue(Collection, "offsetXMovedForGrind", 0)!=null)
				TheBigOneCfg.offsetXMovedForGrind=ConvertiInDouble(getValue(Collection, "offsetXMovedForGrind",0));
			else
				TheBigOneCfg.offsetXMovedForGrind=ConvertiInDouble("150");

			if(getValue(Collection, "offsetYMovedForGrind", 0)!=null)
				TheBigOneCfg.offsetYMovedForGrind=ConvertiInDouble(getValue(Collection, "offsetYMovedForGrind",0));
			else
				TheBigOneCfg.offsetYMovedForGrind=ConvertiInDouble("150");

			if(getValue(Collection, "distAvvicTestina", 0)!=null)
				TheBigOneCfg.distAvvicTestina=ConvertiInDouble(getValue(Collection, "distAvvicTestina",0));
			else
				TheBigOneCfg.distAvvicTestina=ConvertiInDouble("5");

			// OscilloDumpFile is copied as raw text with no conversion or existence check; the
			// default is a full file path written with escaped backslashes.
			if(getValue(Collection, "OscilloDumpFile", 0)!=null)
				TheBigOneCfg.OscilloDumpFile=getValue(Collection, "OscilloDumpFile",0);
			else
				TheBigOneCfg.OscilloDumpFile="C:\\BRATATRA\\LOG\\DUMPOSC.BCO";

			if(getValue(Collection, "TimeBetween2ActuatorMovement", 0)!=null)
				TheBigOneCfg.TimeBetween2ActuatorMovement=int.Parse(getValue(Collection, "TimeBetween2ActuatorMovement",0));
			else
				TheBigOneCfg.TimeBetween2ActuatorMovement=int.Parse("100");

			// ConsecStopped and RangeStopped both fall back to 3.
			if(getValue(Collection, "ConsecStopped", 0)!=null)
				TheBigOneCfg.ConsecStopped=int.Parse(getValue(Collection, "ConsecStopped",0));
			else
				TheBigOneCfg.ConsecStopped=int.Parse("3");

			if(getValue(Collection, "RangeStopped", 0)!=null)
				TheBigOneCfg.RangeStopped=int.Parse(getValue(Collection, "RangeStopped",0));
			else
				TheBigOneCfg.RangeStopped=int.Parse("3");

			if(getValue(Collection, "SagomeHP", 0)!=null)
				TheBigOneCfg.SagomeHP=int.Parse(getValue(Collection, "SagomeHP",0));
			else
				TheBigOneCfg.SagomeHP=int.Parse("0");

			if(getValue(Collection, "EnableShapesCorrection", 0)!=null)
				TheBigOneCfg.EnableShapesCorrection=int.Parse(getValue(Collection, "EnableShapesCorrection",0));
			else
				TheBigOneCfg.EnableShapesCorrection=int.Parse("0");

			if(getValue(Collection, "DisableSquareInSimulatedMode", 0)!=null)
				TheBigOneCfg.DisableSquareInSimulatedMode=int.Parse(getValue(Collection, "DisableSquareInSimulatedMode",0));
			else
				TheBigOneCfg.DisableSquareInSimulatedMode=int.Parse("1");

			if(getValue(Collection, "EmergencyOnCarterUnlocked", 0)!=null)
				TheBigOneCfg.EmergencyOnCarterUnlocked=int.Parse(getValue(Collection, "EmergencyOnCarterUnlocked",0));
			else
				TheBigOneCfg.EmergencyOnCarterUnlocked=int.Parse("0");

			if(getValue(Collection, "EnableFastSearchGlass", 0)!=null)
				TheBigOneCfg.EnableFastSearchGlass=int.Parse(getValue(Collection, "EnableFastSearchGlass",0));
			else
				TheBigOneCfg.EnableFastSearchGlass=int.Parse("0");

			if(getValue(Collection, "freeSquarChange", 0)!=null)
				TheBigOneCfg.freeSquarChange=int.Parse(getValue(Collection, "freeSquarChange",0));
			else
				TheBigOneCfg.freeSquarChange=int.Parse("0");

			if(getValue(Collection, "tAnticipaPMax", 0)!=null)
				TheBigOneCfg.tAnticipaPMax=int.Parse(getValue(Collection, "tAnticipaPMax",0));
			else
				TheBigOneCfg.tAnticipaPMax=int.Parse("0");

			// tAnticipaFreno falls back to 50, while tAnticipaPMax, just above, falls back to 0.
			if(getValue(Collection, "tAnticipaFreno", 0)!=null)
				TheBigOneCfg.tAnticipaFreno=int.Parse(getValue(Collection, "tAnticipaFreno",0));
			else
				TheBigOneCfg.tAnticipaFreno=int.Parse("50");

			if(getValue(Collection, "DisableNearing", 0)!=null)
				TheBigOneCfg.DisableNearing=int.Parse(getValue(Collection, "DisableNearing",0));
			else
				TheBigOneCfg.DisableNearing=int.Parse("0");


			if(getValue(Collection, "DisableCheckSheetOnStop", 0)!=null)
				TheBigOneCfg.DisableCheckSheetOnStop=int.Parse(getValue(Collection, "DisableCheckSheetOnStop",0));
			else
				TheBigOneCfg.DisableCheckSheetOnStop=int.Parse("0");

			if(getValue(Collection, "DisableLateralSquare", 0)!=null)
				TheBigOneCfg.DisableLateralSquare=int.Parse(getValue(Collection, "DisableLateralSquare",0));
			else
				TheBigOneCfg.DisableLateralSquare=int.Parse("0");

			if(getValue(Collection, "ReadThickFromFile", 0)!=null)
				TheBigOneCfg.ReadThickFromFile=int.Parse(getValue(Collection, "ReadThickFromFile",0));
			else
				TheBigOneCfg.ReadThickFromFile=int.Parse("0");

			if(getValue(Collection, "MeasureUnit", 0)!=null)
				TheBigOneCfg.MeasureUnit=int.Parse(getValue(Collection, "MeasureUnit",0));
			else
				TheBigOneCfg.MeasureUnit=int.Parse("1");

			// RangeCutOnPrim falls back to "0.1" via ConvertiInDouble.
			if(getValue(Collection, "RangeCutOnPrim", 0)!=null)
				TheBigOneCfg.RangeCutOnPrim=ConvertiInDouble(getValue(Collection, "RangeCutOnPrim",0));
			else
				TheBigOneCfg.RangeCutOnPrim=ConvertiInDouble("0.1");

			if(getValue(Collection, "AttesaCinghieAlte", 0)!=null)
				TheBigOneCfg.AttesaCinghieAlte=int.Parse(getValue(Collection, "AttesaCinghieAlte",0));
			else
				TheBigOneCfg.AttesaCinghieAlte=int.Parse("100");

			// HeightForCuttingHeadHigh falls back to "30.0". The literal's trailing ".0" is handed
			// to ConvertiInDouble as written.
			if(getValue(Collection, "HeightForCuttingHeadHigh", 0)!=null)
				TheBigOneCfg.HeightForCuttingHeadHigh=ConvertiInDouble(getValue(Collection, "HeightForCuttingHeadHigh",0));
			else
				TheBigOneCfg.HeightForCuttingHeadHigh=ConvertiInDouble("30.0");

			if(getValue(Collection, "WaitBeforeCheckGrindStopDown", 0)!=null)
				TheBigOneCfg.WaitBeforeCheckGrindStopDown=int.Parse(getValue(Collection, "WaitBeforeCheckGrindStopDown",0));
			else
				TheBigOneCfg.WaitBeforeCheckGrindStopDown=int.Parse("20");

			if(getValue(Collection, "WaitBeforeCheckGrindStopUp", 0)!=null)
				TheBigOneCfg.WaitBeforeCheckGrindStopUp=int.Parse(getValue(Collection, "WaitBeforeCheckGrindStopUp",0));
			else
				TheBigOneCfg.WaitBeforeCheckGrindStopUp=int.Parse("50");

			if(getValue(Collection, "TimeForBeltsOk", 0)!=null)
				TheBigOneCfg.TimeForBeltsOk=int.Parse(getValue(Collection, "TimeForBeltsOk",0));
			else
				TheBigOneCfg.TimeForBeltsOk=int.Parse("50");

			if(getValue(Collection, "TimeForGrindOk", 0)!=null)
				TheBigOneCfg.TimeForGrindOk=int.Parse(getValue(Collection, "TimeForGrindOk",0));
			else
				TheBigOneCfg.TimeForGrindOk=int.Parse("50");

			if(getValue(Collection, "EnableEndCutAdvance", 0)!=null)
				TheBigOneCfg.EnableEndCutAdvance=int.Parse(getValue(Collection, "EnableEndCutAdvance",0));
			else
				TheBigOneCfg.EnableEndCutAdvance=int.Parse("0");

			if(getValue(Collection, "EnableReadyToStartOption", 0)!=null)
				TheBigOneCfg.EnableReadyToStartOption=int.Parse(getValue(Collection, "EnableReadyToStartOption",0));
			else
				TheBigOneCfg.EnableReadyToStartOption=int.Parse("0");

			// OutModoLinea falls back to 0, and TimeFromPress0ToSwitchProp, which follows, to 10.
			if(getValue(Collection, "OutModoLinea", 0)!=null)
				TheBigOneCfg.OutModoLinea=int.Parse(getValue(Collection, "OutModoLinea",0));
			else
				TheBigOneCfg.OutModoLinea=int.Parse("0");

			if(getValue(Collection, "TimeFromPress0ToSwitchProp", 0)!=null)
				TheBigOneCfg.TimeFromPress0ToSwitchProp=int.Parse(getValue(Collection, "TimeFromPress0ToSwitchProp",0));
			else
				TheBigOneCfg.TimeFromPress0ToSwitchProp=int.Parse("10");

			if(getValue(Collection, "EnableCutGrindDivideManagement", 0)!=null)
				TheBigOneCfg.EnableCutGrindDivideManagement=int.Parse(getValue(Collection, "EnableCutGrindDivideManagement",0));
			else
				TheBigOneCfg.EnableCutGrindDivideManagement=int.Parse("0");

			if(getValue(Collection, "ClassicWithDanaher", 0)!=null)
				TheBigOneCfg.ClassicWithDanaher=int.Parse(getValue(Collection, "ClassicWithDanaher",0));
			else
				TheBigOneCfg.ClassicWithDanaher=int.Parse("0");

			// PercSpeedHoming falls back to 25 and is an integer; QuoteReturnInFastMode, which
			// follows, falls back to "15.0".
			if(getValue(Collection, "PercSpeedHoming", 0)!=null)
				TheBigOneCfg.PercSpeedHoming=int.Parse(getValue(Collection, "PercSpeedHoming",0));
			else
				TheBigOneCfg.PercSpeedHoming=int.Parse("25");

			if(getValue(Collection, "QuoteReturnInFastMode", 0)!=null)
				TheBigOneCfg.QuoteReturnInFastMode=ConvertiInDouble(getValue(Collection, "QuoteReturnInFastMode",0));
			else
				TheBigOneCfg.QuoteReturnInFastMode=ConvertiInDouble("15.0");

			if(getValue(Collection, "DisableCutInAuto", 0)!=null)
				TheBigOneCfg.DisableCutInAuto=int.Parse(getValue(Collection, "DisableCutInAuto",0));
			else
				TheBigOneCfg.DisableCutInAuto=int.Parse("0");

			// WrongDataReceivedFromOpcServer is loaded like any other integer key, with default 0.
			if(getValue(Collection, "WrongDataReceivedFromOpcServer", 0)!=null)
				TheBigOneCfg.WrongDataReceivedFromOpcServer=int.Parse(getValue(Collection, "WrongDataReceivedFromOpcServer",0));
			else
				TheBigOneCfg.WrongDataReceivedFromOpcServer=int.Parse("0");

			if(getValue(Collection, "EnableLineSimulation", 0)!=null)
				TheBigOneCfg.EnableLineSimulation=int.Parse(getValue(Collection, "EnableLineSimulation",0));
			else
				TheBigOneCfg.EnableLineSimulation=int.Parse("0");

			if(getValue(Collection, "EnableSlowStopForEndUnload", 0)!=null)
				TheBigOneCfg.EnableSlowStopForEndUnload=int.Parse(getValue(Collection, "EnableSlowStopForEndUnload",0));
			else
				TheBigOneCfg.EnableSlowStopForEndUnload=int.Parse("0");

			if(getValue(Collection, "EnableIncrPressOnLastY", 0)!=null)
				TheBigOneCfg.EnableIncrPressOnLastY=int.Parse(getValue(Collection, "EnableIncrPressOnLastY",0));
			else
				TheBigOneCfg.EnableIncrPressOnLastY=int.Parse("0");

			if(getValue(Collection, "EnableIncrPressOnFirstX", 0)!=null)
				TheBigOneCfg.EnableIncrPressOnFirstX=int.Parse(getValue(Collection, "EnableIncrPressOnFirstX",0));
			else
				TheBigOneCfg.EnableIncrPressOnFirstX=int.Parse("0");

			if(getValue(Collection, "EnableIncrPressOnFirstY", 0)!=null)
				TheBigOneCfg.EnableIncrPressOnFirstY=int.Parse(getValue(Collection, "EnableIncrPressOnFirstY",0));
			else
				TheBigOneCfg.EnableIncrPressOnFirstY=int.Parse("0");

			// TimeFromBrakeToMove falls back to 20 and tOutSalitaApproccio to 500.
			if(getValue(Collection, "TimeFromBrakeToMove", 0)!=null)
				TheBigOneCfg.TimeFromBrakeToMove=int.Parse(getValue(Collection, "TimeFromBrakeToMove",0));
			else
				TheBigOneCfg.TimeFromBrakeToMove=int.Parse("20");

			if(getValue(Collection, "tOutSalitaApproccio", 0)!=null)
				TheBigOneCfg.tOutSalitaApproccio=int.Parse(getValue(Collection, "tOutSalitaApproccio",0));
			else
				TheBigOneCfg.tOutSalitaApproccio=int.Parse("500");

			// RealtimeLogFile is stored as text, like the other path keys; the default literal
			// uses escaped backslashes.
			if(getValue(Collection, "RealtimeLogFile", 0)!=null)
				TheBigOneCfg.RealtimeLogFile=getValue(Collection, "RealtimeLogFile",0);
			else
				TheBigOneCfg.RealtimeLogFile="C:\\BRATATRA\\LOG\\BCMSRTX.LOG";

			if(getValue(Collection, "EnableNewThickResetQuota", 0)!=null)
				TheBigOneCfg.EnableNewThickResetQuota=int.Parse(getValue(Collection, "EnableNewThickResetQuota",0));
			else
				TheBigOneCfg.EnableNewThickResetQuota=int.Parse("0");

			if(getValue(Collection, "EnableFirstThickConfirm", 0)!=null)
				TheBigOneCfg.EnableFirstThickConfirm=int.Parse(getValue(Collection, "EnableFirstThickConfirm",0));
			else
				TheBigOneCfg.EnableFirstThickConfirm=int.Parse("0");

			// EcatXmlFileName is copied verbatim from the table; only a null result switches to
			// the default path literal.
			if(getValue(Collection, "EcatXmlFileName", 0)!=null)
				TheBigOneCfg.EcatXmlFileName=getValue(Collection, "EcatXmlFileName",0);
			else
				TheBigOneCfg.EcatXmlFileName="C:\\BRATATRA\\RTX\\ECAT.XML";

			if(getValue(Collection, "AbilitaInvioCorrenteAssorbita", 0)!=null)
				TheBigOneCfg.AbilitaInvioCorrenteAssorbita=int.Parse(getValue(Collection, "AbilitaInvioCorrenteAssorbita",0));
			else
				TheBigOneCfg.AbilitaInvioCorrenteAssorbita=int.Parse("0");

			if(getValue(Collection, "DisableReloadSicVetro", 0)!=null)
				TheBigOneCfg.DisableReloadSicVetro=int.Parse(getValue(Collection, "DisableReloadSicVetro",0));
			else
				TheBigOneCfg.DisableReloadSicVetro=int.Parse("0");

			if(getValue(Collection, "DisableSearchExitGlass", 0)!=null)
				TheBigOneCfg.DisableSearchExitGlass=int.Parse(getValue(Collection, "DisableSearchExitGlass",0));
			else
				TheBigOneCfg.DisableSearchExitGlass=int.Parse("0");

			// xSqPost falls back to "200", the same text as xSqFront.
			if(getValue(Collection, "xSqPost", 0)!=null)
				TheBigOneCfg.xSqPost=ConvertiInDouble(getValue(Collection, "xSqPost",0));
			else
				TheBigOneCfg.xSqPost=ConvertiInDouble("200");

			if(getValue(Collection, "EnableSimulatedEndOfCut", 0)!=null)
				TheBigOneCfg.EnableSimulatedEndOfCut=int.Parse(getValue(Collection, "EnableSimulatedEndOfCut",0));
			else
				TheBigOneCfg.EnableSimulatedEndOfCut=int.Parse("0");

			if(getValue(Collection, "PLCGIconfig", 0)!=null)
				TheBigOneCfg.PLCGIconfig=int.Parse(getValue(Collection, "PLCGIconfig",0));
			else
				TheBigOneCfg.PLCGIconfig=int.Parse("0");			

			// TipoDiscesaTestina, ClassicSenzaRallentamento and MolaturaLargaPiena all fall back
			// to 0.
			if(getValue(Collection, "TipoDiscesaTestina", 0)!=null)
				TheBigOneCfg.TipoDiscesaTestina=int.Parse(getValue(Collection, "TipoDiscesaTestina",0));
			else
				TheBigOneCfg.TipoDiscesaTestina=int.Parse("0");			

			if(getValue(Collection, "ClassicSenzaRallentamento", 0)!=null)
				TheBigOneCfg.ClassicSenzaRallentamento=int.Parse(getValue(Collection, "ClassicSenzaRallentamento",0));
			else
				TheBigOneCfg.ClassicSenzaRallentamento=int.Parse("0");			

			if(getValue(Collection, "MolaturaLargaPiena", 0)!=null)
				TheBigOneCfg.MolaturaLargaPiena=int.Parse(getValue(Collection, "MolaturaLargaPiena",0));
			else
				TheBigOneCfg.MolaturaLargaPiena=int.Parse("0");	

			// cicliTraMisuraMola falls back to 20, and cicliTraMisuraMolaCounter to 0. The counter
			// is taken from the table like any setting, so whatever count the table holds is
			// copied in, and a missing entry starts it at 0.
			if(getValue(Collection, "cicliTraMisuraMola", 0)!=null)
				TheBigOneCfg.cicliTraMisuraMola=int.Parse(getValue(Collection, "cicliTraMisuraMola",0));
			else
				TheBigOneCfg.cicliTraMisuraMola=int.Parse("20");	

			if(getValue(Collection, "cicliTraMisuraMolaCounter", 0)!=null)
				TheBigOneCfg.cicliTraMisuraMolaCounter=int.Parse(getValue(Collection, "cicliTraMisuraMolaCounter",0));
			else
				TheBigOneCfg.cicliTraMisuraMolaCounter=int.Parse("0");	

			// TimeOutDriveSWOk falls back to 200.
			if(getValue(Collection, "TimeOutDriveSWOk", 0)!=null)
				TheBigOneCfg.TimeOutDriveSWOk=int.Parse(getValue(Collection, "TimeOutDriveSWOk",0));
			else
				TheBigOneCfg.TimeOutDriveSWOk=int.Parse("200");

			// dTempVar1 to dTempVar9 are nine keys converted with ConvertiInDouble, each
			// defaulting to 0.
			if(getValue(Collection, "dTempVar1", 0)!=null)
				TheBigOneCfg.dTempVar1=ConvertiInDouble(getValue(Collection, "dTempVar1",0));
			else
				TheBigOneCfg.dTempVar1=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar2", 0)!=null)
				TheBigOneCfg.dTempVar2=ConvertiInDouble(getValue(Collection, "dTempVar2",0));
			else
				TheBigOneCfg.dTempVar2=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar3", 0)!=null)
				TheBigOneCfg.dTempVar3=ConvertiInDouble(getValue(Collection, "dTempVar3",0));
			else
				TheBigOneCfg.dTempVar3=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar4", 0)!=null)
				TheBigOneCfg.dTempVar4=ConvertiInDouble(getValue(Collection, "dTempVar4",0));
			else
				TheBigOneCfg.dTempVar4=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar5", 0)!=null)
				TheBigOneCfg.dTempVar5=ConvertiInDouble(getValue(Collection, "dTempVar5",0));
			else
				TheBigOneCfg.dTempVar5=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar6", 0)!=null)
				TheBigOneCfg.dTempVar6=ConvertiInDouble(getValue(Collection, "dTempVar6",0));
			else
				TheBigOneCfg.dTempVar6=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar7", 0)!=null)
				TheBigOneCfg.dTempVar7=ConvertiInDouble(getValue(Collection, "dTempVar7",0));
			else
				TheBigOneCfg.dTempVar7=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar8", 0)!=null)
				TheBigOneCfg.dTempVar8=ConvertiInDouble(getValue(Collection, "dTempVar8",0));
			else
				TheBigOneCfg.dTempVar8=ConvertiInDouble("0");

			if(getValue(Collection, "dTempVar9", 0)!=null)
				TheBigOneCfg.dTempVar9=ConvertiInDouble(getValue(Collection, "dTempVar9",0));
			else
				TheBigOneCfg.dTempVar9=ConvertiInDouble("0");

			// iTempVar1 to iTempVar9 mirror the dTempVar keys as integers, each defaulting to 0; a
			// fractional value in any of them throws FormatException.
			if(getValue(Collection, "iTempVar1", 0)!=null)
				TheBigOneCfg.iTempVar1=int.Parse(getValue(Collection, "iTempVar1",0));
			else
				TheBigOneCfg.iTempVar1=int.Parse("0");

			if(getValue(Collection, "iTempVar2", 0)!=null)
				TheBigOneCfg.iTempVar2=int.Parse(getValue(Collection, "iTempVar2",0));
			else
				TheBigOneCfg.iTempVar2=int.Parse("0");

			if(getValue(Collection, "iTempVar3", 0)!=null)
				TheBigOneCfg.iTempVar3=int.Parse(getValue(Collection, "iTempVar3",0));
			else
				TheBigOneCfg.iTempVar3=int.Parse("0");

			if(getValue(Collection, "iTempVar4", 0)!=null)
				TheBigOneCfg.iTempVar4=int.Parse(getValue(Collection, "iTempVar4",0));
			else
				TheBigOneCfg.iTempVar4=int.Parse("0");

			if(getValue(Collection, "iTempVar5", 0)!=null)
				TheBigOneCfg.iTempVar5=int.Parse(getValue(Collection, "iTempVar5",0));
			else
				TheBigOneCfg.iTempVar5=int.Parse("0");

			if(getValue(Collection, "iTempVar6", 0)!=null)
				TheBigOneCfg.iTempVar6=int.Parse(getValue(Collection, "iTempVar6",0));
			else
				TheBigOneCfg.iTempVar6=int.Parse("0");

			if(getValue(Collection, "iTempVar7", 0)!=null)
				TheBigOneCfg.iTempVar7=int.Parse(getValue(Collection, "iTempVar7",0));
			else
				TheBigOneCfg.iTempVar7=int.Parse("0");

			if(getValue(Collection, "iTempVar8", 0)!=null)
				TheBigOneCfg.iTempVar8=int.Parse(getValue(Collection, "iTempVar8",0));
			else
				TheBigOneCfg.iTempVar8=int.Parse("0");

			// iTempVar9 is the last key read. Only when every earlier conversion succeeds does the
			// method return with all fields of TheBigOneCfg assigned from the table or from their
			// defaults.
			if(getValue(Collection, "iTempVar9", 0)!=null)
				TheBigOneCfg.iTempVar9=int.Parse(getValue(Collection, "iTempVar9",0));
			else
				TheBigOneCfg.iTempVar9=int.Parse("0");
		}
	}
}
