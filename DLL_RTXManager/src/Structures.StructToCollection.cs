/*
 * Saves the in-memory configuration record TheBigOneCfg in two places: the caller's Hashtable,
 * through setValue, and the PELLATRA database table, through one UPDATE per field. Each field goes
 * through the same three steps. setValue stores the raw value under a name. A SET/WHERE fragment
 * is then built from the value's text, the same name and the configuration number. Finally
 * DBManager.executeQuery runs the statement. Text fields are passed through EscapeSqlString before
 * they are quoted, and every other value is turned into text with ToString. Between fields, only
 * the table and the rows already updated carry over, because the Where local is overwritten for
 * each field.
 */
namespace DLL_RTXManager
{
	using System;
	using System.Collections;
	using DLL_DBManager;

	public partial class Structures
	{
		/// <summary>
		/// Copies every configuration field into param and writes the same value to the PELLATRA row
		/// for that name under configuration Config. Each field is handled in two steps, table
		/// first and database second, and the fields run one after another in a fixed order. No
		/// transaction spans the method. If executeQuery throws partway, rows for earlier fields
		/// already hold the new values while later ones keep the old. The table will also already
		/// hold the value whose database write failed. Returns the table left after the last
		/// setValue call, which may not be the object passed in, since setValue receives it by ref.
		/// </summary>
		public Hashtable StructToCollectionArrayList(Hashtable param, int Config)
		{
			// Where holds only the part of the statement that comes after SET, for the field in
			// hand. Its empty starting value is never read, because every block assigns Where
			// before executeQuery uses it.
			string Where="";

			// The name passed to setValue is the key on the table side. The same text appears
			// again as the PELLATRAParam literal in the WHERE clause below. The two copies are
			// separate literals, so renaming a parameter means editing both places, or the table
			// key and the database row for that field will refer to different names.
			setValue(ref param,"Quadrante",TheBigOneCfg.Quadrante,0);
			// The row is found by parameter name and configuration number together. Config is an
			// int, so it is appended as a bare number with no quotes. Values come from ToString
			// under the current culture. For example, a double 1.5 is stored as "1,5" under a
			// culture with a decimal comma and as "1.5" under the invariant culture, so code
			// reading PELLATRAValue back must parse it with the same culture. A bool is stored as
			// "True" or "False".
			Where=" PELLATRAValue='"+TheBigOneCfg.Quadrante.ToString()+"'"+"WHERE PELLATRAParam='Quadrante' AND BCMSCONFIG="+Config;
			// The full statement is the "UPDATE PELLATRA SET" prefix plus Where. With Quadrante
			// holding 3 and Config equal to 2, it reads UPDATE PELLATRA SET PELLATRAValue='3'WHERE
			// PELLATRAParam='Quadrante' AND BCMSCONFIG=2. The leading blank in Where separates SET
			// from PELLATRAValue, and the closing quote of the literal is what separates the value
			// from WHERE.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			// Every later block repeats this pattern, and only the field and its name change. To
			// add a field, copy one block and keep three things in agreement: the setValue key,
			// the TheBigOneCfg member and the PELLATRAParam literal. If the new field is a string,
			// route it through EscapeSqlString as the text fields further down do.
			setValue(ref param,"TipoTavolo",TheBigOneCfg.TipoTavolo,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoTavolo.ToString()+"'"+"WHERE PELLATRAParam='TipoTavolo' AND BCMSCONFIG="+Config;
			// In standard SQL, an UPDATE whose WHERE matches no row changes nothing, and one that
			// matches several rows changes all of them. So how many rows this statement touches
			// depends entirely on what PELLATRA already holds for this name and Config. No
			// statement in this method inserts a row.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"AsseZ",TheBigOneCfg.AsseZ,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.AsseZ.ToString()+"'"+"WHERE PELLATRAParam='AsseZ' AND BCMSCONFIG="+Config;
			// The value is always sent as a quoted literal, whatever the field's type, so
			// PELLATRAValue receives characters. Any numeric meaning comes back only when some
			// reader parses that text again.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TipoCarico",TheBigOneCfg.TipoCarico,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoCarico.ToString()+"'"+"WHERE PELLATRAParam='TipoCarico' AND BCMSCONFIG="+Config;
			// Config is appended without quotes in every block, so it reaches the database as a
			// bare number. Any int is accepted as it is: with Config equal to -1 the clause ends
			// in BCMSCONFIG=-1, and with 0 it matches only rows whose BCMSCONFIG is 0.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TipoTroncaggio",TheBigOneCfg.TipoTroncaggio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoTroncaggio.ToString()+"'"+"WHERE PELLATRAParam='TipoTroncaggio' AND BCMSCONFIG="+Config;
			// The WHERE clause picks a row by name and configuration number together. The same
			// parameter name can therefore hold different values under different Config numbers,
			// and only the row for the Config passed in is overwritten.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"Accessori",TheBigOneCfg.Accessori,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.Accessori.ToString()+"'"+"WHERE PELLATRAParam='Accessori' AND BCMSCONFIG="+Config;
			// setValue is given the field value itself, not its ToString text. The table therefore
			// keeps the value's own type, while the database keeps only its string form. A value
			// read from the table and the text read back from PELLATRAValue are not the same kind
			// of object, even when they describe the same setting.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"Optional2009",TheBigOneCfg.Optional2009,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.Optional2009.ToString()+"'"+"WHERE PELLATRAParam='Optional2009' AND BCMSCONFIG="+Config;
			// executeQuery is called on DBManager as a static member. This method keeps no
			// database object of its own between statements, and each UPDATE is a separate call.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"canCardChan1BaudRate",TheBigOneCfg.canCardChan1BaudRate,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.canCardChan1BaudRate.ToString()+"'"+"WHERE PELLATRAParam='canCardChan1BaudRate' AND BCMSCONFIG="+Config;
			// The two channel baud rate fields are written by separate statements. If a call fails
			// between them, their rows can hold values from different saves.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"canCardChan2BaudRate",TheBigOneCfg.canCardChan2BaudRate,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.canCardChan2BaudRate.ToString()+"'"+"WHERE PELLATRAParam='canCardChan2BaudRate' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"DimXTavolo",TheBigOneCfg.DimXTavolo,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DimXTavolo.ToString()+"'"+"WHERE PELLATRAParam='DimXTavolo' AND BCMSCONFIG="+Config;
			// Worked trace: if DimXTavolo held 3000 and Config were 1, Where becomes "
			// PELLATRAValue='3000'WHERE PELLATRAParam='DimXTavolo' AND BCMSCONFIG=1". The
			// DimYTavolo row is untouched until the next block runs.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"DimYTavolo",TheBigOneCfg.DimYTavolo,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DimYTavolo.ToString()+"'"+"WHERE PELLATRAParam='DimYTavolo' AND BCMSCONFIG="+Config;
			// No value is range-checked before it is written. Whatever TheBigOneCfg holds,
			// including zero or a negative number, goes into both the table and the row unchanged.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"InterpAct",TheBigOneCfg.InterpAct,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.InterpAct.ToString()+"'"+"WHERE PELLATRAParam='InterpAct' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"AsseXS",TheBigOneCfg.AsseXS,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.AsseXS.ToString()+"'"+"WHERE PELLATRAParam='AsseXS' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"DisableAxeAlignment",TheBigOneCfg.DisableAxeAlignment,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableAxeAlignment.ToString()+"'"+"WHERE PELLATRAParam='DisableAxeAlignment' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"MaxNumIdent",TheBigOneCfg.MaxNumIdent,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MaxNumIdent.ToString()+"'"+"WHERE PELLATRAParam='MaxNumIdent' AND BCMSCONFIG="+Config;
			// A zero value is written as the literal '0', not as an empty literal. A numeric field
			// stored as zero can therefore be told apart from a text field that was null, which
			// ends up as ''.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"MaxNumSag",TheBigOneCfg.MaxNumSag,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MaxNumSag.ToString()+"'"+"WHERE PELLATRAParam='MaxNumSag' AND BCMSCONFIG="+Config;
			// A negative value keeps its minus sign inside the quotes. For example, -2 is stored
			// as '-2', and the sign is part of the text that a reader must parse.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"MaxNumPrimitivi",TheBigOneCfg.MaxNumPrimitivi,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MaxNumPrimitivi.ToString()+"'"+"WHERE PELLATRAParam='MaxNumPrimitivi' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"CfgPrestaz",TheBigOneCfg.CfgPrestaz,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.CfgPrestaz.ToString()+"'"+"WHERE PELLATRAParam='CfgPrestaz' AND BCMSCONFIG="+Config;
			// No statement here is wrapped in try or catch. An exception from setValue or
			// executeQuery leaves the method at once, and the return at the end is never reached,
			// so the caller gets no table back from that call.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"EvaquaBasc",TheBigOneCfg.EvaquaBasc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EvaquaBasc.ToString()+"'"+"WHERE PELLATRAParam='EvaquaBasc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"GestCarScar",TheBigOneCfg.GestCarScar,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.GestCarScar.ToString()+"'"+"WHERE PELLATRAParam='GestCarScar' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"BeltBack",TheBigOneCfg.BeltBack,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.BeltBack.ToString()+"'"+"WHERE PELLATRAParam='BeltBack' AND BCMSCONFIG="+Config;
			// setValue runs before the UPDATE in every block. If setValue itself throws, the
			// statement for that same field is never built. In that case the row keeps its old
			// value, while rows for the earlier fields already hold their new ones.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"Modalita",TheBigOneCfg.Modalita,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.Modalita.ToString()+"'"+"WHERE PELLATRAParam='Modalita' AND BCMSCONFIG="+Config;
			// If a field is an enum, ToString writes the member name rather than its number.
			// Whatever reads the row back must then parse names for that field.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TimeTiroFineCiclo",TheBigOneCfg.TimeTiroFineCiclo,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeTiroFineCiclo.ToString()+"'"+"WHERE PELLATRAParam='TimeTiroFineCiclo' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TipoProp",TheBigOneCfg.TipoProp,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoProp.ToString()+"'"+"WHERE PELLATRAParam='TipoProp' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"SquarTypeMachine",TheBigOneCfg.SquarTypeMachine,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.SquarTypeMachine.ToString()+"'"+"WHERE PELLATRAParam='SquarTypeMachine' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"abilitaOrtogMachine",TheBigOneCfg.abilitaOrtogMachine,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.abilitaOrtogMachine.ToString()+"'"+"WHERE PELLATRAParam='abilitaOrtogMachine' AND BCMSCONFIG="+Config;
			// Every setValue call in this method passes 0 as its last argument, and nothing here
			// varies it.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"abilitaAltriMachine",TheBigOneCfg.abilitaAltriMachine,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.abilitaAltriMachine.ToString()+"'"+"WHERE PELLATRAParam='abilitaAltriMachine' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"abilitaOrtogMolaMachine",TheBigOneCfg.abilitaOrtogMolaMachine,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.abilitaOrtogMolaMachine.ToString()+"'"+"WHERE PELLATRAParam='abilitaOrtogMolaMachine' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"abilitaAltriMolaMachine",TheBigOneCfg.abilitaAltriMolaMachine,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.abilitaAltriMolaMachine.ToString()+"'"+"WHERE PELLATRAParam='abilitaAltriMolaMachine' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"cicliTraRavviva",TheBigOneCfg.cicliTraRavviva,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cicliTraRavviva.ToString()+"'"+"WHERE PELLATRAParam='cicliTraRavviva' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"contaCicliRavv",TheBigOneCfg.contaCicliRavv,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.contaCicliRavv.ToString()+"'"+"WHERE PELLATRAParam='contaCicliRavv' AND BCMSCONFIG="+Config;
			// A Hashtable keeps no insertion order. So the order of these blocks matters only for
			// which database rows are already written when a call fails, not for the order in
			// which the table is enumerated later.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"posTassSquadrFondo",TheBigOneCfg.posTassSquadrFondo,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.posTassSquadrFondo.ToString()+"'"+"WHERE PELLATRAParam='posTassSquadrFondo' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"quotaSpeculare",TheBigOneCfg.quotaSpeculare,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.quotaSpeculare.ToString()+"'"+"WHERE PELLATRAParam='quotaSpeculare' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"distTassTrasp",TheBigOneCfg.distTassTrasp,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distTassTrasp.ToString()+"'"+"WHERE PELLATRAParam='distTassTrasp' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"distTassTraspInd",TheBigOneCfg.distTassTraspInd,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distTassTraspInd.ToString()+"'"+"WHERE PELLATRAParam='distTassTraspInd' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"yTassTrasp1",TheBigOneCfg.yTassTrasp1,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yTassTrasp1.ToString()+"'"+"WHERE PELLATRAParam='yTassTrasp1' AND BCMSCONFIG="+Config;
			// yTassTrasp1 and yTassTrasp2 each have their own row, written one after the other.
			// Nothing here relates the two values, so any pair TheBigOneCfg holds is stored as it
			// is.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"yTassTrasp2",TheBigOneCfg.yTassTrasp2,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yTassTrasp2.ToString()+"'"+"WHERE PELLATRAParam='yTassTrasp2' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"anticfineTrasp",TheBigOneCfg.anticfineTrasp,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.anticfineTrasp.ToString()+"'"+"WHERE PELLATRAParam='anticfineTrasp' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"tHeadEmerg",TheBigOneCfg.tHeadEmerg,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tHeadEmerg.ToString()+"'"+"WHERE PELLATRAParam='tHeadEmerg' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"ReadThickMode",TheBigOneCfg.ReadThickMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ReadThickMode.ToString()+"'"+"WHERE PELLATRAParam='ReadThickMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TranspFans",TheBigOneCfg.TranspFans,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TranspFans.ToString()+"'"+"WHERE PELLATRAParam='TranspFans' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"adviceLen",TheBigOneCfg.adviceLen,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.adviceLen.ToString()+"'"+"WHERE PELLATRAParam='adviceLen' AND BCMSCONFIG="+Config;
			// Worked trace with a decimal value: if adviceLen held 12.5 and the current culture
			// used a decimal point, the row would get '12.5'; under a decimal comma it would get
			// '12,5'. The table side keeps the number itself in both cases.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"MaterialAct",TheBigOneCfg.MaterialAct,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MaterialAct.ToString()+"'"+"WHERE PELLATRAParam='MaterialAct' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"BascAutoFans",TheBigOneCfg.BascAutoFans,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.BascAutoFans.ToString()+"'"+"WHERE PELLATRAParam='BascAutoFans' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"Op805",TheBigOneCfg.Op805,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.Op805.ToString()+"'"+"WHERE PELLATRAParam='Op805' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"WorkModeMachine",TheBigOneCfg.WorkModeMachine,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.WorkModeMachine.ToString()+"'"+"WHERE PELLATRAParam='WorkModeMachine' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"plasticUp",TheBigOneCfg.plasticUp,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.plasticUp.ToString()+"'"+"WHERE PELLATRAParam='plasticUp' AND BCMSCONFIG="+Config;
			// Each field costs one database round trip, so the time to save grows with the number
			// of blocks. A slow call for one field delays every field after it.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"ignoreEtnErr",TheBigOneCfg.ignoreEtnErr,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ignoreEtnErr.ToString()+"'"+"WHERE PELLATRAParam='ignoreEtnErr' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"MeasureDim",TheBigOneCfg.MeasureDim,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MeasureDim.ToString()+"'"+"WHERE PELLATRAParam='MeasureDim' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"beltBackMode",TheBigOneCfg.beltBackMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.beltBackMode.ToString()+"'"+"WHERE PELLATRAParam='beltBackMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"lubrTmrTon",TheBigOneCfg.lubrTmrTon,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lubrTmrTon.ToString()+"'"+"WHERE PELLATRAParam='lubrTmrTon' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"lubrTmrToffMin",TheBigOneCfg.lubrTmrToffMin,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lubrTmrToffMin.ToString()+"'"+"WHERE PELLATRAParam='lubrTmrToffMin' AND BCMSCONFIG="+Config;
			// lubrTmrToffMin and lubrTmrToffMax are written independently. Nothing here compares
			// them, so a pair in any order is stored as given.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"lubrTmrToffMax",TheBigOneCfg.lubrTmrToffMax,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lubrTmrToffMax.ToString()+"'"+"WHERE PELLATRAParam='lubrTmrToffMax' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"lubrVelMax",TheBigOneCfg.lubrVelMax,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lubrVelMax.ToString()+"'"+"WHERE PELLATRAParam='lubrVelMax' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"lubrRitSoffio",TheBigOneCfg.lubrRitSoffio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lubrRitSoffio.ToString()+"'"+"WHERE PELLATRAParam='lubrRitSoffio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"lubrAntSoffio",TheBigOneCfg.lubrAntSoffio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lubrAntSoffio.ToString()+"'"+"WHERE PELLATRAParam='lubrAntSoffio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"LubrType",TheBigOneCfg.LubrType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.LubrType.ToString()+"'"+"WHERE PELLATRAParam='LubrType' AND BCMSCONFIG="+Config;
			// Matching on PELLATRAParam uses the database's own string comparison. The literal
			// name here must equal the stored name exactly, unless the database compares text
			// without regard to case.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"grindToolType",TheBigOneCfg.grindToolType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.grindToolType.ToString()+"'"+"WHERE PELLATRAParam='grindToolType' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"grindingMeters",TheBigOneCfg.grindingMeters,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.grindingMeters.ToString()+"'"+"WHERE PELLATRAParam='grindingMeters' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"metersBetweenCleaning",TheBigOneCfg.metersBetweenCleaning,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.metersBetweenCleaning.ToString()+"'"+"WHERE PELLATRAParam='metersBetweenCleaning' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"wheelGrindingType",TheBigOneCfg.wheelGrindingType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.wheelGrindingType.ToString()+"'"+"WHERE PELLATRAParam='wheelGrindingType' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"grindCleaningType",TheBigOneCfg.grindCleaningType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.grindCleaningType.ToString()+"'"+"WHERE PELLATRAParam='grindCleaningType' AND BCMSCONFIG="+Config;
			// QuotaMinima and QuotaMassima each update their own row in turn. No check ties one to
			// the other before they are written.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"QuotaMinima",TheBigOneCfg.QuotaMinima,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.QuotaMinima.ToString()+"'"+"WHERE PELLATRAParam='QuotaMinima' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"QuotaMassima",TheBigOneCfg.QuotaMassima,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.QuotaMassima.ToString()+"'"+"WHERE PELLATRAParam='QuotaMassima' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"OpBkm",TheBigOneCfg.OpBkm,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.OpBkm.ToString()+"'"+"WHERE PELLATRAParam='OpBkm' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TipoOttimizzSag",TheBigOneCfg.TipoOttimizzSag,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoOttimizzSag.ToString()+"'"+"WHERE PELLATRAParam='TipoOttimizzSag' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TipoOttimizzMolBord",TheBigOneCfg.TipoOttimizzMolBord,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoOttimizzMolBord.ToString()+"'"+"WHERE PELLATRAParam='TipoOttimizzMolBord' AND BCMSCONFIG="+Config;
			// TipoOttimizzSag and TipoOttimizzMolBord are separate rows from TipoOttimizzazione
			// and TipoOttimizzazioneMolature below. Each of the four names is matched on its own,
			// so similar names never update each other's rows.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue(ref param,"TipoOttimizzazione",TheBigOneCfg.TipoOttimizzazione,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoOttimizzazione.ToString()+"'"+"WHERE PELLATRAParam='TipoOttimizzazione' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"TipoOttimizzazioneMolature",TheBigOneCfg.TipoOttimizzazioneMolature,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoOttimizzazioneMolature.ToString()+"'"+"WHERE PELLATRAParam='TipoOttimizzazioneMolature' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue(ref param,"MolaBordo",TheBigOneCfg.MolaBordo,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MolaBordo.ToString()+"'"+"WHERE PELLATRAParam='MolaBordo' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"MolaQualiPass",TheBigOneCfg.MolaQualiPass,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MolaQualiPass.ToString()+"'"+"WHERE PELLATRAParam='MolaQualiPass' AND BCMSCONFIG="+Config;
			// A double too large or too small for plain notation is written in exponent form. For
			// example, 1e20 becomes '1E+20', so any reader of PELLATRAValue has to accept that
			// form too.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"thickDef",TheBigOneCfg.thickDef,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.thickDef.ToString()+"'"+"WHERE PELLATRAParam='thickDef' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"useFileThick",TheBigOneCfg.useFileThick,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.useFileThick.ToString()+"'"+"WHERE PELLATRAParam='useFileThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"optNFmt",TheBigOneCfg.optNFmt,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.optNFmt.ToString()+"'"+"WHERE PELLATRAParam='optNFmt' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"fileOptType",TheBigOneCfg.fileOptType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.fileOptType.ToString()+"'"+"WHERE PELLATRAParam='fileOptType' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"useEntSpeedMax",TheBigOneCfg.useEntSpeedMax,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.useEntSpeedMax.ToString()+"'"+"WHERE PELLATRAParam='useEntSpeedMax' AND BCMSCONFIG="+Config;
			// A double that is NaN or infinite is written as the culture's symbol for that value,
			// not as digits. It is stored inside the quotes like any other text.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"fastSh",TheBigOneCfg.fastSh,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.fastSh.ToString()+"'"+"WHERE PELLATRAParam='fastSh' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"TimeRitStop",TheBigOneCfg.TimeRitStop,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeRitStop.ToString()+"'"+"WHERE PELLATRAParam='TimeRitStop' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"TimeRitStart",TheBigOneCfg.TimeRitStart,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeRitStart.ToString()+"'"+"WHERE PELLATRAParam='TimeRitStart' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"TimeRif0",TheBigOneCfg.TimeRif0,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeRif0.ToString()+"'"+"WHERE PELLATRAParam='TimeRif0' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"XPulizia",TheBigOneCfg.XPulizia,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.XPulizia.ToString()+"'"+"WHERE PELLATRAParam='XPulizia' AND BCMSCONFIG="+Config;
			// XPulizia and YOffPulizia are written in two statements. After a failure between
			// them, the X row can hold the new value while the Y row still holds the old one.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"YOffPulizia",TheBigOneCfg.YOffPulizia,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.YOffPulizia.ToString()+"'"+"WHERE PELLATRAParam='YOffPulizia' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"VelocitaPeriferica",TheBigOneCfg.VelocitaPeriferica,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.VelocitaPeriferica.ToString()+"'"+"WHERE PELLATRAParam='VelocitaPeriferica' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"GiriMola10V",TheBigOneCfg.GiriMola10V,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.GiriMola10V.ToString()+"'"+"WHERE PELLATRAParam='GiriMola10V' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"LarghezzaUtile",TheBigOneCfg.LarghezzaUtile,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.LarghezzaUtile.ToString()+"'"+"WHERE PELLATRAParam='LarghezzaUtile' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"PassateSovrapposte",TheBigOneCfg.PassateSovrapposte,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.PassateSovrapposte.ToString()+"'"+"WHERE PELLATRAParam='PassateSovrapposte' AND BCMSCONFIG="+Config;
			// Worked trace: with PassateSovrapposte holding 2 and Config equal to 3, the statement
			// is UPDATE PELLATRA SET PELLATRAValue='2'WHERE PELLATRAParam='PassateSovrapposte' AND
			// BCMSCONFIG=3. Only the row with that exact name and configuration changes.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"OffsetDiametro",TheBigOneCfg.OffsetDiametro,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.OffsetDiametro.ToString()+"'"+"WHERE PELLATRAParam='OffsetDiametro' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"kDiametro",TheBigOneCfg.kDiametro,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.kDiametro.ToString()+"'"+"WHERE PELLATRAParam='kDiametro' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tDiscesaMolaTot",TheBigOneCfg.tDiscesaMolaTot,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tDiscesaMolaTot.ToString()+"'"+"WHERE PELLATRAParam='tDiscesaMolaTot' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"TempoDiscesaParz",TheBigOneCfg.TempoDiscesaParz,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TempoDiscesaParz.ToString()+"'"+"WHERE PELLATRAParam='TempoDiscesaParz' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"posLock",TheBigOneCfg.posLock,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.posLock.ToString()+"'"+"WHERE PELLATRAParam='posLock' AND BCMSCONFIG="+Config;
			// Blank lines between blocks carry no meaning. Only the order of the statements
			// decides which rows are written before any given point.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"distXTestMola",TheBigOneCfg.distXTestMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distXTestMola.ToString()+"'"+"WHERE PELLATRAParam='distXTestMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"distYTestMola",TheBigOneCfg.distYTestMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distYTestMola.ToString()+"'"+"WHERE PELLATRAParam='distYTestMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velocMola",TheBigOneCfg.velocMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velocMola.ToString()+"'"+"WHERE PELLATRAParam='velocMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velYMaxMola",TheBigOneCfg.velYMaxMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velYMaxMola.ToString()+"'"+"WHERE PELLATRAParam='velYMaxMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"accelMolaX",TheBigOneCfg.accelMolaX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.accelMolaX.ToString()+"'"+"WHERE PELLATRAParam='accelMolaX' AND BCMSCONFIG="+Config;
			// accelMolaX and accelMolaY follow the same rule as every pair above: one row each,
			// written in the order shown, with no link between them in this method.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"accelMolaY",TheBigOneCfg.accelMolaY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.accelMolaY.ToString()+"'"+"WHERE PELLATRAParam='accelMolaY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velRotMola",TheBigOneCfg.velRotMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velRotMola.ToString()+"'"+"WHERE PELLATRAParam='velRotMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"kpYMol",TheBigOneCfg.kpYMol,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.kpYMol.ToString()+"'"+"WHERE PELLATRAParam='kpYMol' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"controPress",TheBigOneCfg.controPress,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.controPress.ToString()+"'"+"WHERE PELLATRAParam='controPress' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"controPressSag",TheBigOneCfg.controPressSag,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.controPressSag.ToString()+"'"+"WHERE PELLATRAParam='controPressSag' AND BCMSCONFIG="+Config;
			// controPress and controPressSag differ only by a suffix, yet they are separate rows.
			// Because the WHERE clause compares whole names, a statement for one never changes the
			// other.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xRettifMola",TheBigOneCfg.xRettifMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xRettifMola.ToString()+"'"+"WHERE PELLATRAParam='xRettifMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"yRettifMola",TheBigOneCfg.yRettifMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yRettifMola.ToString()+"'"+"WHERE PELLATRAParam='yRettifMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tRettif",TheBigOneCfg.tRettif,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tRettif.ToString()+"'"+"WHERE PELLATRAParam='tRettif' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"pressRettif",TheBigOneCfg.pressRettif,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.pressRettif.ToString()+"'"+"WHERE PELLATRAParam='pressRettif' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"diamMov",TheBigOneCfg.diamMov,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.diamMov.ToString()+"'"+"WHERE PELLATRAParam='diamMov' AND BCMSCONFIG="+Config;
			// If a field is a decimal rather than a double, ToString keeps its trailing zeros. A
			// value of 1.50 is then stored as '1.50', not as '1.5'.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"rettifDy",TheBigOneCfg.rettifDy,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.rettifDy.ToString()+"'"+"WHERE PELLATRAParam='rettifDy' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"minLoweThick",TheBigOneCfg.minLoweThick,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.minLoweThick.ToString()+"'"+"WHERE PELLATRAParam='minLoweThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"maxLoweThick",TheBigOneCfg.maxLoweThick,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.maxLoweThick.ToString()+"'"+"WHERE PELLATRAParam='maxLoweThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xRettifMisMola",TheBigOneCfg.xRettifMisMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xRettifMisMola.ToString()+"'"+"WHERE PELLATRAParam='xRettifMisMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"yRettifMisMola",TheBigOneCfg.yRettifMisMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yRettifMisMola.ToString()+"'"+"WHERE PELLATRAParam='yRettifMisMola' AND BCMSCONFIG="+Config;
			// xRettifMisMola and yRettifMisMola, like the other x/y pairs, are stored as two
			// independent text values. A reader must fetch both rows to rebuild the pair.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xCheckGlassRettif",TheBigOneCfg.xCheckGlassRettif,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xCheckGlassRettif.ToString()+"'"+"WHERE PELLATRAParam='xCheckGlassRettif' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"yCheckGlassRettif",TheBigOneCfg.yCheckGlassRettif,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yCheckGlassRettif.ToString()+"'"+"WHERE PELLATRAParam='yCheckGlassRettif' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"hDiam",TheBigOneCfg.hDiam,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.hDiam.ToString()+"'"+"WHERE PELLATRAParam='hDiam' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"cleanOnce",TheBigOneCfg.cleanOnce,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cleanOnce.ToString()+"'"+"WHERE PELLATRAParam='cleanOnce' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"thickCilPre",TheBigOneCfg.thickCilPre,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.thickCilPre.ToString()+"'"+"WHERE PELLATRAParam='thickCilPre' AND BCMSCONFIG="+Config;
			// The table receives each value as soon as its setValue call returns, ahead of the
			// matching UPDATE. While the method is running, the table is always at least as far
			// along as the database.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"guardType",TheBigOneCfg.guardType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.guardType.ToString()+"'"+"WHERE PELLATRAParam='guardType' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"thickLimitGuardPos",TheBigOneCfg.thickLimitGuardPos,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.thickLimitGuardPos.ToString()+"'"+"WHERE PELLATRAParam='thickLimitGuardPos' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"pressPulMolVert",TheBigOneCfg.pressPulMolVert,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.pressPulMolVert.ToString()+"'"+"WHERE PELLATRAParam='pressPulMolVert' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"autoCleaningMode",TheBigOneCfg.autoCleaningMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.autoCleaningMode.ToString()+"'"+"WHERE PELLATRAParam='autoCleaningMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"molaNode",TheBigOneCfg.molaNode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.molaNode.ToString()+"'"+"WHERE PELLATRAParam='molaNode' AND BCMSCONFIG="+Config;
			// Worked trace: if molaNode held 5 and Config were 1, the row where PELLATRAParam is
			// 'molaNode' and BCMSCONFIG is 1 gets '5'. A molaNode row under configuration 2 is not
			// touched.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"distMolaHighToFeltro",TheBigOneCfg.distMolaHighToFeltro,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distMolaHighToFeltro.ToString()+"'"+"WHERE PELLATRAParam='distMolaHighToFeltro' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"molaEncRes",TheBigOneCfg.molaEncRes,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.molaEncRes.ToString()+"'"+"WHERE PELLATRAParam='molaEncRes' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"dirRettifOnX",TheBigOneCfg.dirRettifOnX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dirRettifOnX.ToString()+"'"+"WHERE PELLATRAParam='dirRettifOnX' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velRettifica",TheBigOneCfg.velRettifica,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velRettifica.ToString()+"'"+"WHERE PELLATRAParam='velRettifica' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"deltaMisuratoreFeltro",TheBigOneCfg.deltaMisuratoreFeltro,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.deltaMisuratoreFeltro.ToString()+"'"+"WHERE PELLATRAParam='deltaMisuratoreFeltro' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"lastDiamRead",TheBigOneCfg.lastDiamRead,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lastDiamRead.ToString()+"'"+"WHERE PELLATRAParam='lastDiamRead' AND BCMSCONFIG="+Config;
			// lastDiamRead is saved like any setting. Whatever value it holds at the moment of the
			// call becomes the stored text for this Config, replacing the previous one.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"deltaRiposCarter",TheBigOneCfg.deltaRiposCarter,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.deltaRiposCarter.ToString()+"'"+"WHERE PELLATRAParam='deltaRiposCarter' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"timeFromEnToStart",TheBigOneCfg.timeFromEnToStart,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.timeFromEnToStart.ToString()+"'"+"WHERE PELLATRAParam='timeFromEnToStart' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"abilPulCarter",TheBigOneCfg.abilPulCarter,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.abilPulCarter.ToString()+"'"+"WHERE PELLATRAParam='abilPulCarter' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"timeBefStopRot",TheBigOneCfg.timeBefStopRot,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.timeBefStopRot.ToString()+"'"+"WHERE PELLATRAParam='timeBefStopRot' AND BCMSCONFIG="+Config;
			// The WHERE clause compares the configuration with = only. Rows under every other
			// BCMSCONFIG value keep their contents, however many configurations the table holds.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"DimBordMol",TheBigOneCfg.DimBordMol,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DimBordMol.ToString()+"'"+"WHERE PELLATRAParam='DimBordMol' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"flagMolaErgon",TheBigOneCfg.flagMolaErgon,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.flagMolaErgon.ToString()+"'"+"WHERE PELLATRAParam='flagMolaErgon' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scartoMinMolaErgon",TheBigOneCfg.scartoMinMolaErgon,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scartoMinMolaErgon.ToString()+"'"+"WHERE PELLATRAParam='scartoMinMolaErgon' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velAllineamento",TheBigOneCfg.velAllineamento,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velAllineamento.ToString()+"'"+"WHERE PELLATRAParam='velAllineamento' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"deltaAllineamento",TheBigOneCfg.deltaAllineamento,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.deltaAllineamento.ToString()+"'"+"WHERE PELLATRAParam='deltaAllineamento' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"maxDisassamentoPonte3V",TheBigOneCfg.maxDisassamentoPonte3V,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.maxDisassamentoPonte3V.ToString()+"'"+"WHERE PELLATRAParam='maxDisassamentoPonte3V' AND BCMSCONFIG="+Config;
			// maxDisassamentoPonte3V and maxDisassamentoPonte1V are distinct literal names. The
			// digit in each is part of the name the database compares, so each updates only its
			// own row.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"maxDisassamentoPonte1V",TheBigOneCfg.maxDisassamentoPonte1V,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.maxDisassamentoPonte1V.ToString()+"'"+"WHERE PELLATRAParam='maxDisassamentoPonte1V' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"maxSpeedToCheckAxisStop",TheBigOneCfg.maxSpeedToCheckAxisStop,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.maxSpeedToCheckAxisStop.ToString()+"'"+"WHERE PELLATRAParam='maxSpeedToCheckAxisStop' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"maxRilascioPonte",TheBigOneCfg.maxRilascioPonte,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.maxRilascioPonte.ToString()+"'"+"WHERE PELLATRAParam='maxRilascioPonte' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tRitAbbassPlancia",TheBigOneCfg.tRitAbbassPlancia,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tRitAbbassPlancia.ToString()+"'"+"WHERE PELLATRAParam='tRitAbbassPlancia' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tPresaLastra",TheBigOneCfg.tPresaLastra,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tPresaLastra.ToString()+"'"+"WHERE PELLATRAParam='tPresaLastra' AND BCMSCONFIG="+Config;
			// Each statement commits, or fails, on its own as far as this method is concerned. No
			// transaction starts before the first UPDATE or ends after the last.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tStaccoLastra",TheBigOneCfg.tStaccoLastra,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tStaccoLastra.ToString()+"'"+"WHERE PELLATRAParam='tStaccoLastra' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tAttesaDopoStacco",TheBigOneCfg.tAttesaDopoStacco,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tAttesaDopoStacco.ToString()+"'"+"WHERE PELLATRAParam='tAttesaDopoStacco' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tRitardoRilascio",TheBigOneCfg.tRitardoRilascio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tRitardoRilascio.ToString()+"'"+"WHERE PELLATRAParam='tRitardoRilascio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tArresto95",TheBigOneCfg.tArresto95,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tArresto95.ToString()+"'"+"WHERE PELLATRAParam='tArresto95' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tArrestoBasso",TheBigOneCfg.tArrestoBasso,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tArrestoBasso.ToString()+"'"+"WHERE PELLATRAParam='tArrestoBasso' AND BCMSCONFIG="+Config;
			// tArresto95 and tArrestoBasso are written with identical steps. The digits in a name
			// are plain text inside the literal, with no numeric role in the query.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tOutVentose",TheBigOneCfg.tOutVentose,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tOutVentose.ToString()+"'"+"WHERE PELLATRAParam='tOutVentose' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tOutPlancia",TheBigOneCfg.tOutPlancia,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tOutPlancia.ToString()+"'"+"WHERE PELLATRAParam='tOutPlancia' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tOutBasam",TheBigOneCfg.tOutBasam,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tOutBasam.ToString()+"'"+"WHERE PELLATRAParam='tOutBasam' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tOutBloccoCarr",TheBigOneCfg.tOutBloccoCarr,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tOutBloccoCarr.ToString()+"'"+"WHERE PELLATRAParam='tOutBloccoCarr' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tDelayCupsForw",TheBigOneCfg.tDelayCupsForw,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tDelayCupsForw.ToString()+"'"+"WHERE PELLATRAParam='tDelayCupsForw' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"flagAbilVent",TheBigOneCfg.flagAbilVent,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.flagAbilVent.ToString()+"'"+"WHERE PELLATRAParam='flagAbilVent' AND BCMSCONFIG="+Config;
			// modoCaricatrice is written right after flagAbilVent. Like every field, it reaches
			// the table first and the database second, in that fixed order.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"modoCaricatrice",TheBigOneCfg.modoCaricatrice,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.modoCaricatrice.ToString()+"'"+"WHERE PELLATRAParam='modoCaricatrice' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offPosLock",TheBigOneCfg.offPosLock,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offPosLock.ToString()+"'"+"WHERE PELLATRAParam='offPosLock' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"vuotoBistab",TheBigOneCfg.vuotoBistab,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.vuotoBistab.ToString()+"'"+"WHERE PELLATRAParam='vuotoBistab' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"autoLoadTransp",TheBigOneCfg.autoLoadTransp,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.autoLoadTransp.ToString()+"'"+"WHERE PELLATRAParam='autoLoadTransp' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velX",TheBigOneCfg.velX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velX.ToString()+"'"+"WHERE PELLATRAParam='velX' AND BCMSCONFIG="+Config;
			// velX and velY are written by two separate calls. If the first call throws, the
			// second is never reached, and velY keeps its old row value.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velY",TheBigOneCfg.velY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velY.ToString()+"'"+"WHERE PELLATRAParam='velY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velVuotoX",TheBigOneCfg.velVuotoX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velVuotoX.ToString()+"'"+"WHERE PELLATRAParam='velVuotoX' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velVuotoY",TheBigOneCfg.velVuotoY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velVuotoY.ToString()+"'"+"WHERE PELLATRAParam='velVuotoY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"accX",TheBigOneCfg.accX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.accX.ToString()+"'"+"WHERE PELLATRAParam='accX' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"accY",TheBigOneCfg.accY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.accY.ToString()+"'"+"WHERE PELLATRAParam='accY' AND BCMSCONFIG="+Config;
			// The accVuotoX and accVuotoY rows are updated one after the other. A reader that
			// loads just one of them sees only that half of the pair.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"accVuotoX",TheBigOneCfg.accVuotoX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.accVuotoX.ToString()+"'"+"WHERE PELLATRAParam='accVuotoX' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"accVuotoY",TheBigOneCfg.accVuotoY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.accVuotoY.ToString()+"'"+"WHERE PELLATRAParam='accVuotoY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"ridVel",TheBigOneCfg.ridVel,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ridVel.ToString()+"'"+"WHERE PELLATRAParam='ridVel' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"ridVelSagCut",TheBigOneCfg.ridVelSagCut,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ridVelSagCut.ToString()+"'"+"WHERE PELLATRAParam='ridVelSagCut' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"ridVelSagMola",TheBigOneCfg.ridVelSagMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ridVelSagMola.ToString()+"'"+"WHERE PELLATRAParam='ridVelSagMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tDiscTest",TheBigOneCfg.tDiscTest,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tDiscTest.ToString()+"'"+"WHERE PELLATRAParam='tDiscTest' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"Flags",TheBigOneCfg.Flags,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.Flags.ToString()+"'"+"WHERE PELLATRAParam='Flags' AND BCMSCONFIG="+Config;
			// Flags is written with the same ToString call as the other values. With an integer
			// value of 5, for example, the row gets '5', and the table keeps the number itself.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue(ref param,"LubrAbilitata",TheBigOneCfg.LubrAbilitata,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.LubrAbilitata.ToString()+"'"+"WHERE PELLATRAParam='LubrAbilitata' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"rit_lub",TheBigOneCfg.rit_lub,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.rit_lub.ToString()+"'"+"WHERE PELLATRAParam='rit_lub' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"ant_lub",TheBigOneCfg.ant_lub,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ant_lub.ToString()+"'"+"WHERE PELLATRAParam='ant_lub' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tempoSquadr",TheBigOneCfg.tempoSquadr,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tempoSquadr.ToString()+"'"+"WHERE PELLATRAParam='tempoSquadr' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"TempoLentaCinghie",TheBigOneCfg.TempoLentaCinghie,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TempoLentaCinghie.ToString()+"'"+"WHERE PELLATRAParam='TempoLentaCinghie' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offLastraX",TheBigOneCfg.offLastraX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offLastraX.ToString()+"'"+"WHERE PELLATRAParam='offLastraX' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offLastraY",TheBigOneCfg.offLastraY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offLastraY.ToString()+"'"+"WHERE PELLATRAParam='offLastraY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"rotLastra",TheBigOneCfg.rotLastra,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.rotLastra.ToString()+"'"+"WHERE PELLATRAParam='rotLastra' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"angleSheetOutOfSquare",TheBigOneCfg.angleSheetOutOfSquare,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.angleSheetOutOfSquare.ToString()+"'"+"WHERE PELLATRAParam='angleSheetOutOfSquare' AND BCMSCONFIG="+Config;
			// angleSheetOutOfSquare and tollSheetOutOfSquare are stored independently. Nothing
			// here checks one against the other before the rows are written.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tollSheetOutOfSquare",TheBigOneCfg.tollSheetOutOfSquare,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tollSheetOutOfSquare.ToString()+"'"+"WHERE PELLATRAParam='tollSheetOutOfSquare' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"velTraspBasc",TheBigOneCfg.velTraspBasc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velTraspBasc.ToString()+"'"+"WHERE PELLATRAParam='velTraspBasc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xThick",TheBigOneCfg.xThick,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xThick.ToString()+"'"+"WHERE PELLATRAParam='xThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xThickEnc",TheBigOneCfg.xThickEnc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xThickEnc.ToString()+"'"+"WHERE PELLATRAParam='xThickEnc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"yThickEnc",TheBigOneCfg.yThickEnc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yThickEnc.ToString()+"'"+"WHERE PELLATRAParam='yThickEnc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"thickEncStr",TheBigOneCfg.thickEncStr,0);
			// thickEncStr is text, so it goes through EscapeSqlString instead of ToString.
			// setValue still receives the unescaped string. A quote in the value therefore appears
			// once in the table and twice in the SQL text, and the database stores it once.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.thickEncStr)+"'"+"WHERE PELLATRAParam='thickEncStr' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"molaEncStr",TheBigOneCfg.molaEncStr,0);
			// If molaEncStr is null, EscapeSqlString returns null, and C# concatenation turns that
			// null into an empty string. The row then gets PELLATRAValue='', while setValue is
			// handed the null itself, so in this case the table and the row differ.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.molaEncStr)+"'"+"WHERE PELLATRAParam='molaEncStr' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"thickGlassSafe",TheBigOneCfg.thickGlassSafe,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.thickGlassSafe.ToString()+"'"+"WHERE PELLATRAParam='thickGlassSafe' AND BCMSCONFIG="+Config;
			// thickGlassSafe is back to ToString. Only the fields that pass through
			// EscapeSqlString have their quotes doubled, so every other value goes into the
			// literal unchanged.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			

			setValue(ref param,"tThick",TheBigOneCfg.tThick,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tThick.ToString()+"'"+"WHERE PELLATRAParam='tThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offThick",TheBigOneCfg.offThick,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offThick.ToString()+"'"+"WHERE PELLATRAParam='offThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"kThick",TheBigOneCfg.kThick,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.kThick.ToString()+"'"+"WHERE PELLATRAParam='kThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"PosThick",TheBigOneCfg.PosThick,0);
			// tThick, offThick, kThick and PosThick are four separate rows, written in the order
			// shown. A reader combining them must load all four.
			Where=" PELLATRAValue='"+TheBigOneCfg.PosThick.ToString()+"'"+"WHERE PELLATRAParam='PosThick' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xSqFront",TheBigOneCfg.xSqFront,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xSqFront.ToString()+"'"+"WHERE PELLATRAParam='xSqFront' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xOffsetSlow",TheBigOneCfg.xOffsetSlow,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xOffsetSlow.ToString()+"'"+"WHERE PELLATRAParam='xOffsetSlow' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"ySqFront",TheBigOneCfg.ySqFront,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ySqFront.ToString()+"'"+"WHERE PELLATRAParam='ySqFront' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"ySqLat",TheBigOneCfg.ySqLat,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ySqLat.ToString()+"'"+"WHERE PELLATRAParam='ySqLat' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xPhotSq",TheBigOneCfg.xPhotSq,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xPhotSq.ToString()+"'"+"WHERE PELLATRAParam='xPhotSq' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"yPhotSq",TheBigOneCfg.yPhotSq,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yPhotSq.ToString()+"'"+"WHERE PELLATRAParam='yPhotSq' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanStepMin",TheBigOneCfg.scanStepMin,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanStepMin.ToString()+"'"+"WHERE PELLATRAParam='scanStepMin' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanStepMax",TheBigOneCfg.scanStepMax,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanStepMax.ToString()+"'"+"WHERE PELLATRAParam='scanStepMax' AND BCMSCONFIG="+Config;
			// scanStepMin and scanStepMax are written in two independent statements. Nothing in
			// this method keeps one below the other.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanSpeed",TheBigOneCfg.scanSpeed,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanSpeed.ToString()+"'"+"WHERE PELLATRAParam='scanSpeed' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanAcc",TheBigOneCfg.scanAcc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanAcc.ToString()+"'"+"WHERE PELLATRAParam='scanAcc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanSpeedRapid",TheBigOneCfg.scanSpeedRapid,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanSpeedRapid.ToString()+"'"+"WHERE PELLATRAParam='scanSpeedRapid' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanAccRapid",TheBigOneCfg.scanAccRapid,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanAccRapid.ToString()+"'"+"WHERE PELLATRAParam='scanAccRapid' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanXSTart",TheBigOneCfg.scanXSTart,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanXSTart.ToString()+"'"+"WHERE PELLATRAParam='scanXSTart' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanYSTart",TheBigOneCfg.scanYSTart,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanYSTart.ToString()+"'"+"WHERE PELLATRAParam='scanYSTart' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"photSpot",TheBigOneCfg.photSpot,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.photSpot.ToString()+"'"+"WHERE PELLATRAParam='photSpot' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"photSpotY",TheBigOneCfg.photSpotY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.photSpotY.ToString()+"'"+"WHERE PELLATRAParam='photSpotY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"photSpotZ1",TheBigOneCfg.photSpotZ1,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.photSpotZ1.ToString()+"'"+"WHERE PELLATRAParam='photSpotZ1' AND BCMSCONFIG="+Config;
			// photSpot, photSpotY and photSpotZ1 follow the same three steps. Their names differ
			// only by a suffix, and each matches only its own row.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanToll",TheBigOneCfg.scanToll,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanToll.ToString()+"'"+"WHERE PELLATRAParam='scanToll' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"maxDeltaZ",TheBigOneCfg.maxDeltaZ,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.maxDeltaZ.ToString()+"'"+"WHERE PELLATRAParam='maxDeltaZ' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"geoToll",TheBigOneCfg.geoToll,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.geoToll.ToString()+"'"+"WHERE PELLATRAParam='geoToll' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"thickPreSq",TheBigOneCfg.thickPreSq,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.thickPreSq.ToString()+"'"+"WHERE PELLATRAParam='thickPreSq' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"scanMovTool",TheBigOneCfg.scanMovTool,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.scanMovTool.ToString()+"'"+"WHERE PELLATRAParam='scanMovTool' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"cornerToll",TheBigOneCfg.cornerToll,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cornerToll.ToString()+"'"+"WHERE PELLATRAParam='cornerToll' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tAccBelt",TheBigOneCfg.tAccBelt,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tAccBelt.ToString()+"'"+"WHERE PELLATRAParam='tAccBelt' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"beltRefSlow",TheBigOneCfg.beltRefSlow,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.beltRefSlow.ToString()+"'"+"WHERE PELLATRAParam='beltRefSlow' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"beltRefFast",TheBigOneCfg.beltRefFast,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.beltRefFast.ToString()+"'"+"WHERE PELLATRAParam='beltRefFast' AND BCMSCONFIG="+Config;
			// beltRefSlow and beltRefFast are stored as two unrelated text values. Nothing here
			// orders or compares them.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tAccTilt",TheBigOneCfg.tAccTilt,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tAccTilt.ToString()+"'"+"WHERE PELLATRAParam='tAccTilt' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tDecTilt",TheBigOneCfg.tDecTilt,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tDecTilt.ToString()+"'"+"WHERE PELLATRAParam='tDecTilt' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tiltRefSlow",TheBigOneCfg.tiltRefSlow,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tiltRefSlow.ToString()+"'"+"WHERE PELLATRAParam='tiltRefSlow' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tiltRefFast",TheBigOneCfg.tiltRefFast,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tiltRefFast.ToString()+"'"+"WHERE PELLATRAParam='tiltRefFast' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"xTilt",TheBigOneCfg.xTilt,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xTilt.ToString()+"'"+"WHERE PELLATRAParam='xTilt' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"lminAccMax",TheBigOneCfg.lminAccMax,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.lminAccMax.ToString()+"'"+"WHERE PELLATRAParam='lminAccMax' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tLubrMin",TheBigOneCfg.tLubrMin,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tLubrMin.ToString()+"'"+"WHERE PELLATRAParam='tLubrMin' AND BCMSCONFIG="+Config;
			// Worked trace: if tLatenUnload held 0 and Config were 4, the statement sets
			// PELLATRAValue to '0' on the tLatenUnload row with BCMSCONFIG equal to 4. That row
			// then holds an explicit zero rather than an empty value.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tLatenUnload",TheBigOneCfg.tLatenUnload,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tLatenUnload.ToString()+"'"+"WHERE PELLATRAParam='tLatenUnload' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offLastraXMecc",TheBigOneCfg.offLastraXMecc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offLastraXMecc.ToString()+"'"+"WHERE PELLATRAParam='offLastraXMecc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offLastraYMecc",TheBigOneCfg.offLastraYMecc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offLastraYMecc.ToString()+"'"+"WHERE PELLATRAParam='offLastraYMecc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"jerkMode",TheBigOneCfg.jerkMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.jerkMode.ToString()+"'"+"WHERE PELLATRAParam='jerkMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"corrSbordSpec",TheBigOneCfg.corrSbordSpec,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.corrSbordSpec.ToString()+"'"+"WHERE PELLATRAParam='corrSbordSpec' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"pivotOrientLen",TheBigOneCfg.pivotOrientLen,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.pivotOrientLen.ToString()+"'"+"WHERE PELLATRAParam='pivotOrientLen' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"pivotOff",TheBigOneCfg.pivotOff,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.pivotOff.ToString()+"'"+"WHERE PELLATRAParam='pivotOff' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"delayStartBelt",TheBigOneCfg.delayStartBelt,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.delayStartBelt.ToString()+"'"+"WHERE PELLATRAParam='delayStartBelt' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tApproc",TheBigOneCfg.tApproc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tApproc.ToString()+"'"+"WHERE PELLATRAParam='tApproc' AND BCMSCONFIG="+Config;
			// presOrient and tVarPres are written back to back. A failure between the two leaves
			// presOrient new and tVarPres old in the database, while both already hold their new
			// values in the table.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"presOrient",TheBigOneCfg.presOrient,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presOrient.ToString()+"'"+"WHERE PELLATRAParam='presOrient' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tVarPres",TheBigOneCfg.tVarPres,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tVarPres.ToString()+"'"+"WHERE PELLATRAParam='tVarPres' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tBeltEnd",TheBigOneCfg.tBeltEnd,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tBeltEnd.ToString()+"'"+"WHERE PELLATRAParam='tBeltEnd' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tBeltFree",TheBigOneCfg.tBeltFree,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tBeltFree.ToString()+"'"+"WHERE PELLATRAParam='tBeltFree' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tLoadTout",TheBigOneCfg.tLoadTout,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tLoadTout.ToString()+"'"+"WHERE PELLATRAParam='tLoadTout' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tBeltBackOnStop",TheBigOneCfg.tBeltBackOnStop,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tBeltBackOnStop.ToString()+"'"+"WHERE PELLATRAParam='tBeltBackOnStop' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tBeltOnStop",TheBigOneCfg.tBeltOnStop,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tBeltOnStop.ToString()+"'"+"WHERE PELLATRAParam='tBeltOnStop' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"molaOptDisable",TheBigOneCfg.molaOptDisable,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.molaOptDisable.ToString()+"'"+"WHERE PELLATRAParam='molaOptDisable' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"squarSearchDepth",TheBigOneCfg.squarSearchDepth,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.squarSearchDepth.ToString()+"'"+"WHERE PELLATRAParam='squarSearchDepth' AND BCMSCONFIG="+Config;
			// squarSearchDepth is saved like every other numeric field: its default ToString text
			// goes inside single quotes.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"basc805Ext",TheBigOneCfg.basc805Ext,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.basc805Ext.ToString()+"'"+"WHERE PELLATRAParam='basc805Ext' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tUnloadTout",TheBigOneCfg.tUnloadTout,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tUnloadTout.ToString()+"'"+"WHERE PELLATRAParam='tUnloadTout' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tUnloadToutSlow",TheBigOneCfg.tUnloadToutSlow,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tUnloadToutSlow.ToString()+"'"+"WHERE PELLATRAParam='tUnloadToutSlow' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"maskRielabCuttingScheme",TheBigOneCfg.maskRielabCuttingScheme,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.maskRielabCuttingScheme.ToString()+"'"+"WHERE PELLATRAParam='maskRielabCuttingScheme' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offZCambioUtensile",TheBigOneCfg.offZCambioUtensile,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offZCambioUtensile.ToString()+"'"+"WHERE PELLATRAParam='offZCambioUtensile' AND BCMSCONFIG="+Config;
			// offZCambioUtensile, posXCambioUtensile and posYCambioUtensile are three rows. The
			// mola group that follows uses the same pattern with different names, so the two
			// groups never share a row.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"posXCambioUtensile",TheBigOneCfg.posXCambioUtensile,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.posXCambioUtensile.ToString()+"'"+"WHERE PELLATRAParam='posXCambioUtensile' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"posYCambioUtensile",TheBigOneCfg.posYCambioUtensile,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.posYCambioUtensile.ToString()+"'"+"WHERE PELLATRAParam='posYCambioUtensile' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"offMCambioMola",TheBigOneCfg.offMCambioMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offMCambioMola.ToString()+"'"+"WHERE PELLATRAParam='offMCambioMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"posXCambioMola",TheBigOneCfg.posXCambioMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.posXCambioMola.ToString()+"'"+"WHERE PELLATRAParam='posXCambioMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"posYCambioMola",TheBigOneCfg.posYCambioMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.posYCambioMola.ToString()+"'"+"WHERE PELLATRAParam='posYCambioMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"nGlassesCheckGlassSafety",TheBigOneCfg.nGlassesCheckGlassSafety,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.nGlassesCheckGlassSafety.ToString()+"'"+"WHERE PELLATRAParam='nGlassesCheckGlassSafety' AND BCMSCONFIG="+Config;
			// nGlassesCheckGlassSafety is written through ToString. Any whole number it holds is
			// stored as its decimal digits, with no grouping separators.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"nRepSqMultipla",TheBigOneCfg.nRepSqMultipla,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.nRepSqMultipla.ToString()+"'"+"WHERE PELLATRAParam='nRepSqMultipla' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"deltaSqMultipla",TheBigOneCfg.deltaSqMultipla,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.deltaSqMultipla.ToString()+"'"+"WHERE PELLATRAParam='deltaSqMultipla' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"fUnloadSlow",TheBigOneCfg.fUnloadSlow,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.fUnloadSlow.ToString()+"'"+"WHERE PELLATRAParam='fUnloadSlow' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"endCycleAfterCheckGlassSafety",TheBigOneCfg.endCycleAfterCheckGlassSafety,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.endCycleAfterCheckGlassSafety.ToString()+"'"+"WHERE PELLATRAParam='endCycleAfterCheckGlassSafety' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"carrOutSidePlay",TheBigOneCfg.carrOutSidePlay,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.carrOutSidePlay.ToString()+"'"+"WHERE PELLATRAParam='carrOutSidePlay' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"manBeltLow",TheBigOneCfg.manBeltLow,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.manBeltLow.ToString()+"'"+"WHERE PELLATRAParam='manBeltLow' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"quotaFreeTable",TheBigOneCfg.quotaFreeTable,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.quotaFreeTable.ToString()+"'"+"WHERE PELLATRAParam='quotaFreeTable' AND BCMSCONFIG="+Config;
			// quotaFreeTable is written as one value. If the field held -10, for example, the row
			// would get '-10'.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"manBeltVel",TheBigOneCfg.manBeltVel,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.manBeltVel.ToString()+"'"+"WHERE PELLATRAParam='manBeltVel' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"beltLowEnd",TheBigOneCfg.beltLowEnd,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.beltLowEnd.ToString()+"'"+"WHERE PELLATRAParam='beltLowEnd' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"noCutProfOnPrim",TheBigOneCfg.noCutProfOnPrim,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.noCutProfOnPrim.ToString()+"'"+"WHERE PELLATRAParam='noCutProfOnPrim' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"notGrindOutLineCutsScrapGen",TheBigOneCfg.notGrindOutLineCutsScrapGen,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.notGrindOutLineCutsScrapGen.ToString()+"'"+"WHERE PELLATRAParam='notGrindOutLineCutsScrapGen' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tApprocMV",TheBigOneCfg.tApprocMV,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tApprocMV.ToString()+"'"+"WHERE PELLATRAParam='tApprocMV' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tDiscTestMV",TheBigOneCfg.tDiscTestMV,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tDiscTestMV.ToString()+"'"+"WHERE PELLATRAParam='tDiscTestMV' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue(ref param,"tGrindRiseAdv",TheBigOneCfg.tGrindRiseAdv,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tGrindRiseAdv.ToString()+"'"+"WHERE PELLATRAParam='tGrindRiseAdv' AND BCMSCONFIG="+Config;
			// tGrindRiseAdv is the last field in this run. The blocks after it differ only by a
			// space before the opening parenthesis of setValue.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			// The space in "setValue (" changes nothing: these calls pass the same kinds of
			// arguments as the ones above and are handled the same way.
			setValue (ref param,"cardOffQty",TheBigOneCfg.cardOffQty,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cardOffQty.ToString()+"'"+"WHERE PELLATRAParam='cardOffQty' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"verToll",TheBigOneCfg.verToll,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.verToll.ToString()+"'"+"WHERE PELLATRAParam='verToll' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"negativeCorrection",TheBigOneCfg.negativeCorrection,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.negativeCorrection.ToString()+"'"+"WHERE PELLATRAParam='negativeCorrection' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"xCentroAla",TheBigOneCfg.xCentroAla,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xCentroAla.ToString()+"'"+"WHERE PELLATRAParam='xCentroAla' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"LunghHead",TheBigOneCfg.LunghHead,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.LunghHead.ToString()+"'"+"WHERE PELLATRAParam='LunghHead' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"LinePressure",TheBigOneCfg.LinePressure,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.LinePressure.ToString()+"'"+"WHERE PELLATRAParam='LinePressure' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"presMinRett",TheBigOneCfg.presMinRett,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presMinRett.ToString()+"'"+"WHERE PELLATRAParam='presMinRett' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"presMaxRett",TheBigOneCfg.presMaxRett,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presMaxRett.ToString()+"'"+"WHERE PELLATRAParam='presMaxRett' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"presMinSag",TheBigOneCfg.presMinSag,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presMinSag.ToString()+"'"+"WHERE PELLATRAParam='presMinSag' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"presMaxSag",TheBigOneCfg.presMaxSag,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presMaxSag.ToString()+"'"+"WHERE PELLATRAParam='presMaxSag' AND BCMSCONFIG="+Config;
			// presMinSag and presMaxSag, like presMinRett and presMaxRett above, are written one
			// by one with no comparison between them, so any pair TheBigOneCfg holds is stored as
			// given.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"velocSogliaPress",TheBigOneCfg.velocSogliaPress,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velocSogliaPress.ToString()+"'"+"WHERE PELLATRAParam='velocSogliaPress' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"presAppr",TheBigOneCfg.presAppr,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presAppr.ToString()+"'"+"WHERE PELLATRAParam='presAppr' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"presInizDisc",TheBigOneCfg.presInizDisc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presInizDisc.ToString()+"'"+"WHERE PELLATRAParam='presInizDisc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"presFineDisc",TheBigOneCfg.presFineDisc,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presFineDisc.ToString()+"'"+"WHERE PELLATRAParam='presFineDisc' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"pressioneSpurgo",TheBigOneCfg.pressioneSpurgo,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.pressioneSpurgo.ToString()+"'"+"WHERE PELLATRAParam='pressioneSpurgo' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"minTroncaggio",TheBigOneCfg.minTroncaggio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.minTroncaggio.ToString()+"'"+"WHERE PELLATRAParam='minTroncaggio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incremento_x",TheBigOneCfg.incremento_x,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incremento_x.ToString()+"'"+"WHERE PELLATRAParam='incremento_x' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incremento_y",TheBigOneCfg.incremento_y,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incremento_y.ToString()+"'"+"WHERE PELLATRAParam='incremento_y' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"tentativi",TheBigOneCfg.tentativi,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tentativi.ToString()+"'"+"WHERE PELLATRAParam='tentativi' AND BCMSCONFIG="+Config;
			// tentativi and delta_tentativi are separate rows. The underscore is part of each
			// literal name and must match the stored PELLATRAParam exactly.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"delta_tentativi",TheBigOneCfg.delta_tentativi,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.delta_tentativi.ToString()+"'"+"WHERE PELLATRAParam='delta_tentativi' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"ciclo_simulato",TheBigOneCfg.ciclo_simulato,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ciclo_simulato.ToString()+"'"+"WHERE PELLATRAParam='ciclo_simulato' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"sicVetro",TheBigOneCfg.sicVetro,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.sicVetro.ToString()+"'"+"WHERE PELLATRAParam='sicVetro' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"delta_t",TheBigOneCfg.delta_t,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.delta_t.ToString()+"'"+"WHERE PELLATRAParam='delta_t' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"FlagFineTaglio",TheBigOneCfg.FlagFineTaglio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.FlagFineTaglio.ToString()+"'"+"WHERE PELLATRAParam='FlagFineTaglio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"PosFineTaglio",TheBigOneCfg.PosFineTaglio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.PosFineTaglio.ToString()+"'"+"WHERE PELLATRAParam='PosFineTaglio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"TipoAttesta",TheBigOneCfg.TipoAttesta,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoAttesta.ToString()+"'"+"WHERE PELLATRAParam='TipoAttesta' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"OffAttesta",TheBigOneCfg.OffAttesta,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.OffAttesta.ToString()+"'"+"WHERE PELLATRAParam='OffAttesta' AND BCMSCONFIG="+Config;
			// OffAttesta is written right after TipoAttesta. If that earlier UPDATE threw, this
			// block never runs, and the OffAttesta row keeps whatever it held before.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrementoMola",TheBigOneCfg.incrementoMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrementoMola.ToString()+"'"+"WHERE PELLATRAParam='incrementoMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"modiLavoro",TheBigOneCfg.modiLavoro,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.modiLavoro.ToString()+"'"+"WHERE PELLATRAParam='modiLavoro' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrPresTaglio",TheBigOneCfg.incrPresTaglio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrPresTaglio.ToString()+"'"+"WHERE PELLATRAParam='incrPresTaglio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrPresOrizz",TheBigOneCfg.incrPresOrizz,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrPresOrizz.ToString()+"'"+"WHERE PELLATRAParam='incrPresOrizz' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"cutTool",TheBigOneCfg.cutTool,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cutTool.ToString()+"'"+"WHERE PELLATRAParam='cutTool' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"kPresAppPlast",TheBigOneCfg.kPresAppPlast,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.kPresAppPlast.ToString()+"'"+"WHERE PELLATRAParam='kPresAppPlast' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrInt",TheBigOneCfg.incrInt,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrInt.ToString()+"'"+"WHERE PELLATRAParam='incrInt' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrIntPlast",TheBigOneCfg.incrIntPlast,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrIntPlast.ToString()+"'"+"WHERE PELLATRAParam='incrIntPlast' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrExtPlast",TheBigOneCfg.incrExtPlast,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrExtPlast.ToString()+"'"+"WHERE PELLATRAParam='incrExtPlast' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"cutQuadrant",TheBigOneCfg.cutQuadrant,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cutQuadrant.ToString()+"'"+"WHERE PELLATRAParam='cutQuadrant' AND BCMSCONFIG="+Config;
			// cutQuadrant and the Quadrante field at the top of the method are unrelated rows.
			// Each name is compared whole, so one never stands in for the other.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"presAppr20",TheBigOneCfg.presAppr20,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presAppr20.ToString()+"'"+"WHERE PELLATRAParam='presAppr20' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"distFotBarra",TheBigOneCfg.distFotBarra,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distFotBarra.ToString()+"'"+"WHERE PELLATRAParam='distFotBarra' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"distFotScar",TheBigOneCfg.distFotScar,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distFotScar.ToString()+"'"+"WHERE PELLATRAParam='distFotScar' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"tBracciBarra",TheBigOneCfg.tBracciBarra,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tBracciBarra.ToString()+"'"+"WHERE PELLATRAParam='tBracciBarra' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"tSalitaBarra",TheBigOneCfg.tSalitaBarra,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tSalitaBarra.ToString()+"'"+"WHERE PELLATRAParam='tSalitaBarra' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"velScar",TheBigOneCfg.velScar,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velScar.ToString()+"'"+"WHERE PELLATRAParam='velScar' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"accScar",TheBigOneCfg.accScar,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.accScar.ToString()+"'"+"WHERE PELLATRAParam='accScar' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"presMinRettMV",TheBigOneCfg.presMinRettMV,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presMinRettMV.ToString()+"'"+"WHERE PELLATRAParam='presMinRettMV' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"presMaxRettMV",TheBigOneCfg.presMaxRettMV,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presMaxRettMV.ToString()+"'"+"WHERE PELLATRAParam='presMaxRettMV' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"velocSogliaPressMV",TheBigOneCfg.velocSogliaPressMV,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.velocSogliaPressMV.ToString()+"'"+"WHERE PELLATRAParam='velocSogliaPressMV' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"presApprMV",TheBigOneCfg.presApprMV,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.presApprMV.ToString()+"'"+"WHERE PELLATRAParam='presApprMV' AND BCMSCONFIG="+Config;
			// The fields ending in MV are rows of their own, separate from the fields with the
			// same stem and no suffix, such as presAppr and presApprMV.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrIntMV",TheBigOneCfg.incrIntMV,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrIntMV.ToString()+"'"+"WHERE PELLATRAParam='incrIntMV' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"incrPresBorderVertGrind",TheBigOneCfg.incrPresBorderVertGrind,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.incrPresBorderVertGrind.ToString()+"'"+"WHERE PELLATRAParam='incrPresBorderVertGrind' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"searchGlass",TheBigOneCfg.searchGlass,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.searchGlass.ToString()+"'"+"WHERE PELLATRAParam='searchGlass' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"pressioneProva",TheBigOneCfg.pressioneProva,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.pressioneProva.ToString()+"'"+"WHERE PELLATRAParam='pressioneProva' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"xPointCheckGlass",TheBigOneCfg.xPointCheckGlass,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xPointCheckGlass.ToString()+"'"+"WHERE PELLATRAParam='xPointCheckGlass' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"yPointCheckGlass",TheBigOneCfg.yPointCheckGlass,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.yPointCheckGlass.ToString()+"'"+"WHERE PELLATRAParam='yPointCheckGlass' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"offLato1",TheBigOneCfg.offLato1,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offLato1.ToString()+"'"+"WHERE PELLATRAParam='offLato1' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"offLato2",TheBigOneCfg.offLato2,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offLato2.ToString()+"'"+"WHERE PELLATRAParam='offLato2' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"photSqVel",TheBigOneCfg.photSqVel,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.photSqVel.ToString()+"'"+"WHERE PELLATRAParam='photSqVel' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"molaRotLock",TheBigOneCfg.molaRotLock,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.molaRotLock.ToString()+"'"+"WHERE PELLATRAParam='molaRotLock' AND BCMSCONFIG="+Config;
			// Worked trace: if molaRotLock held true, the table gets the bool and the row gets its
			// ToString text. A reader converting the row back must accept that exact text.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"reposCarterAllCycles",TheBigOneCfg.reposCarterAllCycles,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.reposCarterAllCycles.ToString()+"'"+"WHERE PELLATRAParam='reposCarterAllCycles' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"readThickToll",TheBigOneCfg.readThickToll,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.readThickToll.ToString()+"'"+"WHERE PELLATRAParam='readThickToll' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"timeBeforePOrient",TheBigOneCfg.timeBeforePOrient,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.timeBeforePOrient.ToString()+"'"+"WHERE PELLATRAParam='timeBeforePOrient' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"ValueSicDown4mm",TheBigOneCfg.ValueSicDown4mm,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ValueSicDown4mm.ToString()+"'"+"WHERE PELLATRAParam='ValueSicDown4mm' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"runVsxWorkMode",TheBigOneCfg.runVsxWorkMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.runVsxWorkMode.ToString()+"'"+"WHERE PELLATRAParam='runVsxWorkMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"txSupWorkMode",TheBigOneCfg.txSupWorkMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.txSupWorkMode.ToString()+"'"+"WHERE PELLATRAParam='txSupWorkMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"txSupDataFromSupType",TheBigOneCfg.txSupDataFromSupType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.txSupDataFromSupType.ToString()+"'"+"WHERE PELLATRAParam='txSupDataFromSupType' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"runVsxSpecialCicleType",TheBigOneCfg.runVsxSpecialCicleType,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.runVsxSpecialCicleType.ToString()+"'"+"WHERE PELLATRAParam='runVsxSpecialCicleType' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"ValueSicUp5mm",TheBigOneCfg.ValueSicUp5mm,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ValueSicUp5mm.ToString()+"'"+"WHERE PELLATRAParam='ValueSicUp5mm' AND BCMSCONFIG="+Config;
			// ValueSicUp5mm and tollToll4mm are separate rows. The digits and letters in each name
			// are literal text and have no effect on the query.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"tollToll4mm",TheBigOneCfg.tollToll4mm,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tollToll4mm.ToString()+"'"+"WHERE PELLATRAParam='tollToll4mm' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"dxfTrimL",TheBigOneCfg.dxfTrimL,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dxfTrimL.ToString()+"'"+"WHERE PELLATRAParam='dxfTrimL' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"dxfTrimR",TheBigOneCfg.dxfTrimR,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dxfTrimR.ToString()+"'"+"WHERE PELLATRAParam='dxfTrimR' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"dxfTrimT",TheBigOneCfg.dxfTrimT,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dxfTrimT.ToString()+"'"+"WHERE PELLATRAParam='dxfTrimT' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"dxfTrimB",TheBigOneCfg.dxfTrimB,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dxfTrimB.ToString()+"'"+"WHERE PELLATRAParam='dxfTrimB' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"ScanMode",TheBigOneCfg.ScanMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ScanMode.ToString()+"'"+"WHERE PELLATRAParam='ScanMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"oraFineCicloMol",TheBigOneCfg.oraFineCicloMol,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.oraFineCicloMol.ToString()+"'"+"WHERE PELLATRAParam='oraFineCicloMol' AND BCMSCONFIG="+Config;
			// bascDownAuto follows oraFineCicloMol with no dependency between them; each statement
			// touches only its own row.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"bascDownAuto",TheBigOneCfg.bascDownAuto,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.bascDownAuto.ToString()+"'"+"WHERE PELLATRAParam='bascDownAuto' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"timeBeforeMovVuoto",TheBigOneCfg.timeBeforeMovVuoto,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.timeBeforeMovVuoto.ToString()+"'"+"WHERE PELLATRAParam='timeBeforeMovVuoto' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"percWarnI2T",TheBigOneCfg.percWarnI2T,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.percWarnI2T.ToString()+"'"+"WHERE PELLATRAParam='percWarnI2T' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"percOkI2T",TheBigOneCfg.percOkI2T,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.percOkI2T.ToString()+"'"+"WHERE PELLATRAParam='percOkI2T' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"timeRicheck",TheBigOneCfg.timeRicheck,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.timeRicheck.ToString()+"'"+"WHERE PELLATRAParam='timeRicheck' AND BCMSCONFIG="+Config;
			// timeRicheck is the last plain numeric field before the first of the later text
			// fields. From PathShapeScanner onward, some fields are escaped again.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue (ref param,"rettifOrient",TheBigOneCfg.rettifOrient,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.rettifOrient.ToString()+"'"+"WHERE PELLATRAParam='rettifOrient' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			
			setValue (ref param,"posXDisableDrive",TheBigOneCfg.posXDisableDrive,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.posXDisableDrive.ToString()+"'"+"WHERE PELLATRAParam='posXDisableDrive' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue (ref param,"PathShapeScanner",TheBigOneCfg.PathShapeScanner,0);
			// EscapeSqlString changes only single quotes. Backslashes, spaces and other path
			// characters are written as they are, so the text between the quotes is exactly the
			// path with each quote doubled. For example, D:\it's\shapes becomes D:\it''s\shapes in
			// the statement.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.PathShapeScanner)+"'"+"WHERE PELLATRAParam='PathShapeScanner' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue (ref param,"PathPrograms",TheBigOneCfg.PathPrograms,0);
			// PathPrograms is escaped like PathShapeScanner, while setValue is given the raw
			// string. In the table, the quote count matches the original value.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.PathPrograms)+"'"+"WHERE PELLATRAParam='PathPrograms' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue (ref param,"TempoElvOff",TheBigOneCfg.TempoElvOff,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TempoElvOff.ToString()+"'"+"WHERE PELLATRAParam='TempoElvOff' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue (ref param,"tWaitCentralina",TheBigOneCfg.tWaitCentralina,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tWaitCentralina.ToString()+"'"+"WHERE PELLATRAParam='tWaitCentralina' AND BCMSCONFIG="+Config;
			// tWaitCentralina is a plain value again, turned into text by ToString with no
			// escaping. A quote could only enter through the fields that are routed through
			// EscapeSqlString.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue (ref param,"tFromBascFastToStop",TheBigOneCfg.tFromBascFastToStop,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tFromBascFastToStop.ToString()+"'"+"WHERE PELLATRAParam='tFromBascFastToStop' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);


			setValue (ref param,"tWaitForOtherFast",TheBigOneCfg.tWaitForOtherFast,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tWaitForOtherFast.ToString()+"'"+"WHERE PELLATRAParam='tWaitForOtherFast' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			

			setValue (ref param,"tEmgcyElvShutDown",TheBigOneCfg.tEmgcyElvShutDown,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tEmgcyElvShutDown.ToString()+"'"+"WHERE PELLATRAParam='tEmgcyElvShutDown' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
			

			setValue (ref param,"offsetPosRettif20",TheBigOneCfg.offsetPosRettif20,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offsetPosRettif20.ToString()+"'"+"WHERE PELLATRAParam='offsetPosRettif20' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"offsetPosRettif30",TheBigOneCfg.offsetPosRettif30,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offsetPosRettif30.ToString()+"'"+"WHERE PELLATRAParam='offsetPosRettif30' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"gradiMisura",TheBigOneCfg.gradiMisura,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.gradiMisura.ToString()+"'"+"WHERE PELLATRAParam='gradiMisura' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"gradiRettifica",TheBigOneCfg.gradiRettifica,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.gradiRettifica.ToString()+"'"+"WHERE PELLATRAParam='gradiRettifica' AND BCMSCONFIG="+Config;
			// gradiMisura and gradiRettifica are saved in two separate statements, so after a
			// failure between them they can come from different saves.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"ShapeNameScanner",TheBigOneCfg.ShapeNameScanner,0);
			// Worked trace: if ShapeNameScanner held a'b, the literal becomes 'a''b' and the
			// database stores a'b. An empty ShapeNameScanner gives '' in the statement.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.ShapeNameScanner)+"'"+"WHERE PELLATRAParam='ShapeNameScanner' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"tSalitaBordiSicurezza",TheBigOneCfg.tSalitaBordiSicurezza,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tSalitaBordiSicurezza.ToString()+"'"+"WHERE PELLATRAParam='tSalitaBordiSicurezza' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"minPieceMustMovedForGrind",TheBigOneCfg.minPieceMustMovedForGrind,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.minPieceMustMovedForGrind.ToString()+"'"+"WHERE PELLATRAParam='minPieceMustMovedForGrind' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"offsetXMovedForGrind",TheBigOneCfg.offsetXMovedForGrind,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offsetXMovedForGrind.ToString()+"'"+"WHERE PELLATRAParam='offsetXMovedForGrind' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"offsetYMovedForGrind",TheBigOneCfg.offsetYMovedForGrind,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.offsetYMovedForGrind.ToString()+"'"+"WHERE PELLATRAParam='offsetYMovedForGrind' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"distAvvicTestina",TheBigOneCfg.distAvvicTestina,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.distAvvicTestina.ToString()+"'"+"WHERE PELLATRAParam='distAvvicTestina' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"OscilloDumpFile",TheBigOneCfg.OscilloDumpFile,0);
			// OscilloDumpFile is a text field, escaped the same way. A null value ends up as an
			// empty literal in the row, while the table is given null.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.OscilloDumpFile)+"'"+"WHERE PELLATRAParam='OscilloDumpFile' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"TimeBetween2ActuatorMovement",TheBigOneCfg.TimeBetween2ActuatorMovement,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeBetween2ActuatorMovement.ToString()+"'"+"WHERE PELLATRAParam='TimeBetween2ActuatorMovement' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"ConsecStopped",TheBigOneCfg.ConsecStopped,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ConsecStopped.ToString()+"'"+"WHERE PELLATRAParam='ConsecStopped' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"RangeStopped",TheBigOneCfg.RangeStopped,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.RangeStopped.ToString()+"'"+"WHERE PELLATRAParam='RangeStopped' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"SagomeHP",TheBigOneCfg.SagomeHP,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.SagomeHP.ToString()+"'"+"WHERE PELLATRAParam='SagomeHP' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableShapesCorrection",TheBigOneCfg.EnableShapesCorrection,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableShapesCorrection.ToString()+"'"+"WHERE PELLATRAParam='EnableShapesCorrection' AND BCMSCONFIG="+Config;
			// EnableShapesCorrection and the many Enable/Disable fields after it are written
			// through ToString like any other value type, one row each.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"DisableSquareInSimulatedMode",TheBigOneCfg.DisableSquareInSimulatedMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableSquareInSimulatedMode.ToString()+"'"+"WHERE PELLATRAParam='DisableSquareInSimulatedMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EmergencyOnCarterUnlocked",TheBigOneCfg.EmergencyOnCarterUnlocked,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EmergencyOnCarterUnlocked.ToString()+"'"+"WHERE PELLATRAParam='EmergencyOnCarterUnlocked' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableFastSearchGlass",TheBigOneCfg.EnableFastSearchGlass,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableFastSearchGlass.ToString()+"'"+"WHERE PELLATRAParam='EnableFastSearchGlass' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"freeSquarChange",TheBigOneCfg.freeSquarChange,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.freeSquarChange.ToString()+"'"+"WHERE PELLATRAParam='freeSquarChange' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"tAnticipaPMax",TheBigOneCfg.tAnticipaPMax,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tAnticipaPMax.ToString()+"'"+"WHERE PELLATRAParam='tAnticipaPMax' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"tAnticipaFreno",TheBigOneCfg.tAnticipaFreno,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tAnticipaFreno.ToString()+"'"+"WHERE PELLATRAParam='tAnticipaFreno' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"DisableNearing",TheBigOneCfg.DisableNearing,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableNearing.ToString()+"'"+"WHERE PELLATRAParam='DisableNearing' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"DisableCheckSheetOnStop",TheBigOneCfg.DisableCheckSheetOnStop,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableCheckSheetOnStop.ToString()+"'"+"WHERE PELLATRAParam='DisableCheckSheetOnStop' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"DisableLateralSquare",TheBigOneCfg.DisableLateralSquare,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableLateralSquare.ToString()+"'"+"WHERE PELLATRAParam='DisableLateralSquare' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"ReadThickFromFile",TheBigOneCfg.ReadThickFromFile,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ReadThickFromFile.ToString()+"'"+"WHERE PELLATRAParam='ReadThickFromFile' AND BCMSCONFIG="+Config;
			// ReadThickFromFile and the earlier ReadThickMode are separate rows with different
			// names. Updating one never affects the other.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"MeasureUnit",TheBigOneCfg.MeasureUnit,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MeasureUnit.ToString()+"'"+"WHERE PELLATRAParam='MeasureUnit' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"RangeCutOnPrim",TheBigOneCfg.RangeCutOnPrim,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.RangeCutOnPrim.ToString()+"'"+"WHERE PELLATRAParam='RangeCutOnPrim' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"AttesaCinghieAlte",TheBigOneCfg.AttesaCinghieAlte,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.AttesaCinghieAlte.ToString()+"'"+"WHERE PELLATRAParam='AttesaCinghieAlte' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"HeightForCuttingHeadHigh",TheBigOneCfg.HeightForCuttingHeadHigh,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.HeightForCuttingHeadHigh.ToString()+"'"+"WHERE PELLATRAParam='HeightForCuttingHeadHigh' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"WaitBeforeCheckGrindStopDown",TheBigOneCfg.WaitBeforeCheckGrindStopDown,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.WaitBeforeCheckGrindStopDown.ToString()+"'"+"WHERE PELLATRAParam='WaitBeforeCheckGrindStopDown' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"WaitBeforeCheckGrindStopUp",TheBigOneCfg.WaitBeforeCheckGrindStopUp,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.WaitBeforeCheckGrindStopUp.ToString()+"'"+"WHERE PELLATRAParam='WaitBeforeCheckGrindStopUp' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"TimeForBeltsOk",TheBigOneCfg.TimeForBeltsOk,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeForBeltsOk.ToString()+"'"+"WHERE PELLATRAParam='TimeForBeltsOk' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"TimeForGrindOk",TheBigOneCfg.TimeForGrindOk,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeForGrindOk.ToString()+"'"+"WHERE PELLATRAParam='TimeForGrindOk' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableEndCutAdvance",TheBigOneCfg.EnableEndCutAdvance,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableEndCutAdvance.ToString()+"'"+"WHERE PELLATRAParam='EnableEndCutAdvance' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableReadyToStartOption",TheBigOneCfg.EnableReadyToStartOption,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableReadyToStartOption.ToString()+"'"+"WHERE PELLATRAParam='EnableReadyToStartOption' AND BCMSCONFIG="+Config;
			// EnableReadyToStartOption is written right after EnableEndCutAdvance. Neither row
			// depends on the other in this method.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"OutModoLinea",TheBigOneCfg.OutModoLinea,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.OutModoLinea.ToString()+"'"+"WHERE PELLATRAParam='OutModoLinea' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"TimeFromPress0ToSwitchProp",TheBigOneCfg.TimeFromPress0ToSwitchProp,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeFromPress0ToSwitchProp.ToString()+"'"+"WHERE PELLATRAParam='TimeFromPress0ToSwitchProp' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableCutGrindDivideManagement",TheBigOneCfg.EnableCutGrindDivideManagement,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableCutGrindDivideManagement.ToString()+"'"+"WHERE PELLATRAParam='EnableCutGrindDivideManagement' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"ClassicWithDanaher",TheBigOneCfg.ClassicWithDanaher,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ClassicWithDanaher.ToString()+"'"+"WHERE PELLATRAParam='ClassicWithDanaher' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"PercSpeedHoming",TheBigOneCfg.PercSpeedHoming,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.PercSpeedHoming.ToString()+"'"+"WHERE PELLATRAParam='PercSpeedHoming' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"QuoteReturnInFastMode",TheBigOneCfg.QuoteReturnInFastMode,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.QuoteReturnInFastMode.ToString()+"'"+"WHERE PELLATRAParam='QuoteReturnInFastMode' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"DisableCutInAuto",TheBigOneCfg.DisableCutInAuto,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableCutInAuto.ToString()+"'"+"WHERE PELLATRAParam='DisableCutInAuto' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"WrongDataReceivedFromOpcServer",TheBigOneCfg.WrongDataReceivedFromOpcServer,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.WrongDataReceivedFromOpcServer.ToString()+"'"+"WHERE PELLATRAParam='WrongDataReceivedFromOpcServer' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableLineSimulation",TheBigOneCfg.EnableLineSimulation,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableLineSimulation.ToString()+"'"+"WHERE PELLATRAParam='EnableLineSimulation' AND BCMSCONFIG="+Config;
			// EnableLineSimulation follows the standard three steps. Whatever value it holds goes
			// into both the table and the Config row.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableSlowStopForEndUnload",TheBigOneCfg.EnableSlowStopForEndUnload,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableSlowStopForEndUnload.ToString()+"'"+"WHERE PELLATRAParam='EnableSlowStopForEndUnload' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableIncrPressOnLastY",TheBigOneCfg.EnableIncrPressOnLastY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableIncrPressOnLastY.ToString()+"'"+"WHERE PELLATRAParam='EnableIncrPressOnLastY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableIncrPressOnFirstX",TheBigOneCfg.EnableIncrPressOnFirstX,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableIncrPressOnFirstX.ToString()+"'"+"WHERE PELLATRAParam='EnableIncrPressOnFirstX' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableIncrPressOnFirstY",TheBigOneCfg.EnableIncrPressOnFirstY,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableIncrPressOnFirstY.ToString()+"'"+"WHERE PELLATRAParam='EnableIncrPressOnFirstY' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"TimeFromBrakeToMove",TheBigOneCfg.TimeFromBrakeToMove,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeFromBrakeToMove.ToString()+"'"+"WHERE PELLATRAParam='TimeFromBrakeToMove' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"tOutSalitaApproccio",TheBigOneCfg.tOutSalitaApproccio,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.tOutSalitaApproccio.ToString()+"'"+"WHERE PELLATRAParam='tOutSalitaApproccio' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"RealtimeLogFile",TheBigOneCfg.RealtimeLogFile,0);
			// RealtimeLogFile is escaped before quoting, like the other file and path strings.
			// Only quotes are doubled, so any other characters in the name reach the row
			// unchanged.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.RealtimeLogFile)+"'"+"WHERE PELLATRAParam='RealtimeLogFile' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableNewThickResetQuota",TheBigOneCfg.EnableNewThickResetQuota,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableNewThickResetQuota.ToString()+"'"+"WHERE PELLATRAParam='EnableNewThickResetQuota' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableFirstThickConfirm",TheBigOneCfg.EnableFirstThickConfirm,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableFirstThickConfirm.ToString()+"'"+"WHERE PELLATRAParam='EnableFirstThickConfirm' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EcatXmlFileName",TheBigOneCfg.EcatXmlFileName,0);
			// EcatXmlFileName is the last escaped text field. Every block after it uses ToString.
			Where=" PELLATRAValue='"+EscapeSqlString(TheBigOneCfg.EcatXmlFileName)+"'"+"WHERE PELLATRAParam='EcatXmlFileName' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"AbilitaInvioCorrenteAssorbita",TheBigOneCfg.AbilitaInvioCorrenteAssorbita,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.AbilitaInvioCorrenteAssorbita.ToString()+"'"+"WHERE PELLATRAParam='AbilitaInvioCorrenteAssorbita' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"DisableReloadSicVetro",TheBigOneCfg.DisableReloadSicVetro,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableReloadSicVetro.ToString()+"'"+"WHERE PELLATRAParam='DisableReloadSicVetro' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"DisableSearchExitGlass",TheBigOneCfg.DisableSearchExitGlass,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.DisableSearchExitGlass.ToString()+"'"+"WHERE PELLATRAParam='DisableSearchExitGlass' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"xSqPost",TheBigOneCfg.xSqPost,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.xSqPost.ToString()+"'"+"WHERE PELLATRAParam='xSqPost' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"EnableSimulatedEndOfCut",TheBigOneCfg.EnableSimulatedEndOfCut,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.EnableSimulatedEndOfCut.ToString()+"'"+"WHERE PELLATRAParam='EnableSimulatedEndOfCut' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"PLCGIconfig",TheBigOneCfg.PLCGIconfig,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.PLCGIconfig.ToString()+"'"+"WHERE PELLATRAParam='PLCGIconfig' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"TipoDiscesaTestina",TheBigOneCfg.TipoDiscesaTestina,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TipoDiscesaTestina.ToString()+"'"+"WHERE PELLATRAParam='TipoDiscesaTestina' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"ClassicSenzaRallentamento",TheBigOneCfg.ClassicSenzaRallentamento,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.ClassicSenzaRallentamento.ToString()+"'"+"WHERE PELLATRAParam='ClassicSenzaRallentamento' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"MolaturaLargaPiena",TheBigOneCfg.MolaturaLargaPiena,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.MolaturaLargaPiena.ToString()+"'"+"WHERE PELLATRAParam='MolaturaLargaPiena' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"cicliTraMisuraMola",TheBigOneCfg.cicliTraMisuraMola,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cicliTraMisuraMola.ToString()+"'"+"WHERE PELLATRAParam='cicliTraMisuraMola' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"cicliTraMisuraMolaCounter",TheBigOneCfg.cicliTraMisuraMolaCounter,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.cicliTraMisuraMolaCounter.ToString()+"'"+"WHERE PELLATRAParam='cicliTraMisuraMolaCounter' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			setValue (ref param,"TimeOutDriveSWOk",TheBigOneCfg.TimeOutDriveSWOk,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.TimeOutDriveSWOk.ToString()+"'"+"WHERE PELLATRAParam='TimeOutDriveSWOk' AND BCMSCONFIG="+Config;
			// TimeOutDriveSWOk is the last named setting before the numbered dTempVar and iTempVar
			// groups.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);

			// The dTempVar and iTempVar fields each have their own row. Each name must match a
			// PELLATRA row under Config, or the value reaches only the table.
			setValue (ref param,"dTempVar1",TheBigOneCfg.dTempVar1,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar1.ToString()+"'"+"WHERE PELLATRAParam='dTempVar1' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar2",TheBigOneCfg.dTempVar2,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar2.ToString()+"'"+"WHERE PELLATRAParam='dTempVar2' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar3",TheBigOneCfg.dTempVar3,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar3.ToString()+"'"+"WHERE PELLATRAParam='dTempVar3' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar4",TheBigOneCfg.dTempVar4,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar4.ToString()+"'"+"WHERE PELLATRAParam='dTempVar4' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar5",TheBigOneCfg.dTempVar5,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar5.ToString()+"'"+"WHERE PELLATRAParam='dTempVar5' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar6",TheBigOneCfg.dTempVar6,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar6.ToString()+"'"+"WHERE PELLATRAParam='dTempVar6' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar7",TheBigOneCfg.dTempVar7,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar7.ToString()+"'"+"WHERE PELLATRAParam='dTempVar7' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar8",TheBigOneCfg.dTempVar8,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar8.ToString()+"'"+"WHERE PELLATRAParam='dTempVar8' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"dTempVar9",TheBigOneCfg.dTempVar9,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.dTempVar9.ToString()+"'"+"WHERE PELLATRAParam='dTempVar9' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			// The iTempVar group starts only after all nine dTempVar rows have been written. The
			// two groups are not interleaved, so a failure inside iTempVar leaves every dTempVar
			// row already updated.
			setValue (ref param,"iTempVar1",TheBigOneCfg.iTempVar1,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar1.ToString()+"'"+"WHERE PELLATRAParam='iTempVar1' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar2",TheBigOneCfg.iTempVar2,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar2.ToString()+"'"+"WHERE PELLATRAParam='iTempVar2' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar3",TheBigOneCfg.iTempVar3,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar3.ToString()+"'"+"WHERE PELLATRAParam='iTempVar3' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar4",TheBigOneCfg.iTempVar4,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar4.ToString()+"'"+"WHERE PELLATRAParam='iTempVar4' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar5",TheBigOneCfg.iTempVar5,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar5.ToString()+"'"+"WHERE PELLATRAParam='iTempVar5' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar6",TheBigOneCfg.iTempVar6,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar6.ToString()+"'"+"WHERE PELLATRAParam='iTempVar6' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar7",TheBigOneCfg.iTempVar7,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar7.ToString()+"'"+"WHERE PELLATRAParam='iTempVar7' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar8",TheBigOneCfg.iTempVar8,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar8.ToString()+"'"+"WHERE PELLATRAParam='iTempVar8' AND BCMSCONFIG="+Config;
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			setValue (ref param,"iTempVar9",TheBigOneCfg.iTempVar9,0);
			Where=" PELLATRAValue='"+TheBigOneCfg.iTempVar9.ToString()+"'"+"WHERE PELLATRAParam='iTempVar9' AND BCMSCONFIG="+Config;
			// iTempVar9 is the last field. Once this UPDATE returns, every row this method touches
			// for Config has been written.
			DBManager.executeQuery("UPDATE PELLATRA SET"+Where);
 
			// The method takes param by value, so the caller's own variable is not reassigned even
			// if setValue replaced the table. Callers must use this return value to get the table
			// in its final state.
			return param;
		}

		/// <summary>
		/// Doubles every single quote, so a text value stays inside the single-quoted literal it is
		/// placed in. For example, it's becomes it''s, which the database stores as it's. A null
		/// input returns null, an empty input returns an empty string, and no other character is
		/// changed.
		/// </summary>
		private static string EscapeSqlString(string value)
		{
			// The null check comes first because calling Replace on a null string would throw.
			// Null is passed through, and string concatenation later turns it into empty text.
			return value==null ? null : value.Replace("'","''");
		}
	}
} 
