/*
 * Runs a fixed table of named settings through ProcessVariable, one call per entry, and every call
 * shares the Hashtable that CheckDB receives. Each entry gives a setting name, a default value
 * written as text, an integer code and a range text made of two bounds around " % ". A range of "
 * % " alone means both bounds are blank. Hashtable is a reference type, so every call sees the
 * same table object, and any change one call makes is visible to the calls after it. There is no
 * branching or looping, so the order in the source is the order of the calls.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Beldevan;
using DLL_MessageDialog;
using DLL_DBManager;
namespace DLL_RTXManager
{
    public partial class Structures
    {
        /// <summary>
        /// Returns nothing and keeps no state of its own. It does not test Collection for null or
        /// read from it, so what a null table, a missing key or an existing key leads to is decided
        /// inside ProcessVariable alone.
        /// </summary>
        public void CheckDB(Hashtable Collection)
        {
            // Every call has the same five-argument shape: the setting name, its default as a
            // string, an integer code, a range string and the table. For Quadrante the range "1 %
            // 4" has first bound 1 and second bound 4, and the default "1" sits exactly on the
            // first bound.
            ProcessVariable("Quadrante", "1", 0, "1 % 4", Collection);
            // TipoTavolo's default "128" equals the second bound of "1 % 128". Defaults at either
            // edge of a range occur in this table, not only values strictly inside it.
            ProcessVariable("TipoTavolo", "128", 0, "1 % 128", Collection);

            // Calls run one after another in source order. An exception thrown by ProcessVariable
            // for any entry ends CheckDB at that point, so every entry below the failing one would
            // go unprocessed.
            ProcessVariable("AsseZ", "1", 0, "1 % 4", Collection);
            ProcessVariable("TipoCarico", "1", 0, "1 % 16", Collection);
            ProcessVariable("TipoTroncaggio", "1", 0, "1 % 16", Collection);
            // The default "41411" is decimal text that lies inside "0 % 65535". CheckDB passes it
            // on as a string, so no numeric conversion happens at this call.
            ProcessVariable("Accessori", "41411", 0, "0 % 65535", Collection);
            ProcessVariable("Optional2009", "0", 0, "0 % 65535", Collection);
            // Code 0 paired with the range "0 % 1" and a default of "0" or "1" recurs many times
            // below, for example in DisableAxeAlignment and plasticUp.
            ProcessVariable("canCardChan1BaudRate", "1", 0, "0 % 1", Collection);
            ProcessVariable("canCardChan2BaudRate", "1", 0, "0 % 1", Collection);
            // Entries with code 1 start here. DimXTavolo and DimYTavolo share the first bound 100
            // but differ in the second (10000 against 4000). Their defaults, 6100 and 3210, each
            // fall between the two bounds.
            ProcessVariable("DimXTavolo", "6100", 1, "100 % 10000", Collection);
            ProcessVariable("DimYTavolo", "3210", 1, "100 % 4000", Collection);
            ProcessVariable("InterpAct", "1", 0, "1 % 2", Collection);
            ProcessVariable("AsseXS", "4", 0, "1 % 4", Collection);
            ProcessVariable("DisableAxeAlignment", "0", 0, "0 % 1", Collection);

            // MaxNumIdent's default "1000" equals its first bound. MaxNumSag (50 in 10..1000) and
            // MaxNumPrimitivi (1000 in 100..10000) sit strictly inside their ranges.
            ProcessVariable("MaxNumIdent", "1000", 0, "1000 % 30000", Collection);
            ProcessVariable("MaxNumSag", "50", 0, "10 % 1000", Collection);
            ProcessVariable("MaxNumPrimitivi", "1000", 0, "100 % 10000", Collection);

            ProcessVariable("CfgPrestaz", "8", 0, "1 % 8", Collection);
            ProcessVariable("EvaquaBasc", "1", 0, "1 % 4", Collection);
            ProcessVariable("GestCarScar", "1", 0, "1 % 4", Collection);
            ProcessVariable("BeltBack", "1", 0, "1 % 4", Collection);
            ProcessVariable("Modalita", "1", 0, "1 % 32", Collection);
            // Code 4 first appears with TimeTiroFineCiclo and is reused for many later entries.
            // Those entries have ranges ending at 500, 1000 or 10000, or blank ranges.
            ProcessVariable("TimeTiroFineCiclo", "0", 4, "0 % 30000", Collection);
            ProcessVariable("TipoProp", "1", 0, "1 % 4", Collection);
            ProcessVariable("SquarTypeMachine", "16", 0, "1 % 32", Collection);
            // The second bound 4294967295 is larger than Int32.MaxValue (2147483647). Because the
            // range travels as a string, nothing overflows at this call, and how the bound is
            // converted is left to ProcessVariable. The three entries after it use the same range.
            ProcessVariable("abilitaOrtogMachine", "63", 0, "0 % 4294967295", Collection);
            ProcessVariable("abilitaAltriMachine", "31", 0, "0 % 4294967295", Collection);
            ProcessVariable("abilitaOrtogMolaMachine", "63", 0, "0 % 4294967295", Collection);
            ProcessVariable("abilitaAltriMolaMachine", "31", 0, "0 % 4294967295", Collection);
            // Code 6 begins here. cicliTraRavviva and contaCicliRavv share the range "0 % 10000"
            // but default to "1" and "0" respectively.
            ProcessVariable("cicliTraRavviva", "1", 6, "0 % 10000", Collection);
            ProcessVariable("contaCicliRavv", "0", 6, "0 % 10000", Collection);
            ProcessVariable("posTassSquadrFondo", "1004", 1, "1000 % 10000", Collection);
            ProcessVariable("quotaSpeculare", "1004", 1, "1000 % 10000", Collection);
            // The range text may carry a sign on either side, as in "-1000 % +1000". The plus sign
            // is part of the string as written and is passed through unchanged.
            ProcessVariable("distTassTrasp", "131", 1, "-1000 % +1000", Collection);
            ProcessVariable("distTassTraspInd", "153", 1, "-1000 % +1000", Collection);
            ProcessVariable("yTassTrasp1", "460", 1, "0 % 3300", Collection);
            ProcessVariable("yTassTrasp2", "1000", 1, "0 % 3300", Collection);
            ProcessVariable("anticfineTrasp", "100", 1, "10 % 1000", Collection);
            // Fractional defaults use a point as the decimal separator, here "0.04" under code 2
            // inside "0 % 1". Every fractional default and bound in this table is written the same
            // way.
            ProcessVariable("tHeadEmerg", "0.04", 2, "0 % 1", Collection);
            ProcessVariable("ReadThickMode", "1", 0, "1 % 4", Collection);
            ProcessVariable("TranspFans", "1", 0, "1 % 4", Collection);
            ProcessVariable("adviceLen", "30", 4, "0 % 1000", Collection);
            ProcessVariable("MaterialAct", "1", 0, "1 % 16384", Collection);
            ProcessVariable("BascAutoFans", "1", 0, "0 % 1", Collection);
            ProcessVariable("Op805", "0", 0, "0 % 32", Collection);
            ProcessVariable("WorkModeMachine", "1", 0, "0 % 3", Collection);
            ProcessVariable("plasticUp", "0", 0, "0 % 1", Collection);
            ProcessVariable("ignoreEtnErr", "0", 0, "0 % 1", Collection);
            ProcessVariable("MeasureDim", "1", 0, "0 % 7", Collection);
            ProcessVariable("beltBackMode", "1", 0, "0 % 1", Collection);
            // A range of " % " leaves both bounds blank but keeps the separator, so bounded and
            // unbounded entries share one text shape. lubrTmrTon and several entries after it use
            // this form.
            ProcessVariable("lubrTmrTon", "1", 4, " % ", Collection);
            ProcessVariable("lubrTmrToffMin", "0", 4, " % ", Collection);
            ProcessVariable("lubrTmrToffMax", "0", 4, " % ", Collection);
            // Code 7 first appears with lubrVelMax, whose default "1" equals the first bound of "1
            // % 200". Later code-7 entries such as velocMola and velX also use a second bound of
            // 200.
            ProcessVariable("lubrVelMax", "1", 7, "1 % 200", Collection);
            ProcessVariable("lubrRitSoffio", "0", 4, " % ", Collection);
            ProcessVariable("lubrAntSoffio", "0", 4, " % ", Collection);

            ProcessVariable("LubrType", "0", 0, "1 % 2", Collection);
            ProcessVariable("grindToolType", "1", 0, "1 % 2", Collection);
            // grindingMeters pairs code 1 with a blank range. metersBetweenCleaning, right after
            // it, keeps code 1 but bounds its default "10" within 0..1000.
            ProcessVariable("grindingMeters", "0", 1, " % ", Collection);
            ProcessVariable("metersBetweenCleaning", "10", 1, "0 % 1000", Collection);
            ProcessVariable("wheelGrindingType", "1", 0, "1 % 2", Collection);
            ProcessVariable("grindCleaningType", "1", 0, "1 % 2", Collection);

            // QuotaMinima and QuotaMassima share the range "1 % 10000". Their defaults, 1 and
            // 5000, keep the first below the second, and QuotaMinima's default sits exactly on the
            // first bound.
            ProcessVariable("QuotaMinima", "1", 1, "1 % 10000", Collection);
            ProcessVariable("QuotaMassima", "5000", 1, "1 % 10000", Collection);
            ProcessVariable("OpBkm", "3", 0, " % ", Collection);
            ProcessVariable("TipoOttimizzSag", "2", 0, "1 % 4", Collection);
            ProcessVariable("TipoOttimizzMolBord", "1", 0, "1 % 4", Collection);
            ProcessVariable("TipoOttimizzazione", "1", 0, "1 % 8", Collection);
            ProcessVariable("TipoOttimizzazioneMolature", "1", 0, "1 % 8", Collection);
            ProcessVariable("MolaBordo", "1", 0, "1 % 2", Collection);
            ProcessVariable("MolaQualiPass", "1", 0, "1 % 2", Collection);
            ProcessVariable("thickDef", "8", 0, "0 % 25", Collection);
            ProcessVariable("useFileThick", "1", 0, "1 % 2", Collection);
            ProcessVariable("optNFmt", "2", 0, "1 % 2", Collection);
            ProcessVariable("fileOptType", "0", 0, "0 % 1", Collection);
            ProcessVariable("useEntSpeedMax", "0", 0, "0 % 1", Collection);
            ProcessVariable("fastSh", "1", 0, "0 % 1", Collection);
            // TimeRitStop and TimeRitStart share code 4 and "0 % 500" but default to 30 and 100.
            // TimeRif0 keeps code 4 with a wider second bound of 10000.
            ProcessVariable("TimeRitStop", "30", 4, "0 % 500", Collection);
            ProcessVariable("TimeRitStart", "100", 4, "0 % 500", Collection);
            ProcessVariable("TimeRif0", "30", 4, "0 % 10000", Collection);
            // XPulizia allows a negative first bound (-200) with a positive default of 100.
            // YOffPulizia's range, -200..200, is symmetric around its default of 0.
            ProcessVariable("XPulizia", "100", 1, "-200 % 1000", Collection);
            ProcessVariable("YOffPulizia", "0", 1, "-200 % 200", Collection);
            // VelocitaPeriferica and GiriMola10V carry codes 8 and 10. GiriMola10V's default 3400
            // lies inside 2000..4000 without touching either bound.
            ProcessVariable("VelocitaPeriferica", "30", 8, "1 % 40", Collection);
            ProcessVariable("GiriMola10V", "3400", 10, "2000 % 4000", Collection);
            ProcessVariable("LarghezzaUtile", "20", 1, "5 % 40", Collection);
            ProcessVariable("PassateSovrapposte", "1", 6, "1 % 10", Collection);
            // OffsetDiametro and kDiametro have blank ranges, with codes 11 and 6. kDiametro's
            // default keeps six decimal places as text, so it reaches ProcessVariable exactly as
            // written.
            ProcessVariable("OffsetDiametro", "1840", 11, " % ", Collection);
            ProcessVariable("kDiametro", "0.064103", 6, " % ", Collection);

            ProcessVariable("tDiscesaMolaTot", "0", 4, "0 % 500", Collection);
            ProcessVariable("TempoDiscesaParz", "120", 4, "0 % 500", Collection);
            // Both bounds of posLock's range are negative: -150 ≤ -45.7 ≤ -10, so the negative
            // fractional default lies inside it.
            ProcessVariable("posLock", "-45.7", 1, "-150 % -10", Collection);
            ProcessVariable("distXTestMola", "196", 1, "-500 % 500", Collection);
            ProcessVariable("distYTestMola", "175", 1, "-500 % 500", Collection);
            ProcessVariable("velocMola", "100", 7, "10 % 200", Collection);
            ProcessVariable("velYMaxMola", "40", 7, "10 % 200", Collection);
            // Code 12 pairs with "100 % 10000" for accelMolaX (4000) and accelMolaY (1350). The
            // same defaults and range return later for accX, accY, accVuotoX and accVuotoY.
            ProcessVariable("accelMolaX", "4000", 12, "100 % 10000", Collection);
            ProcessVariable("accelMolaY", "1350", 12, "100 % 10000", Collection);
            // velRotMola is the first code-13 entry and has a blank range. Later code-13 entries,
            // such as beltRefSlow, bound their defaults by "1 % 2047".
            ProcessVariable("velRotMola", "2546", 13, " % ", Collection);
            ProcessVariable("kpYMol", "0.24", 6, "0 % 1", Collection);
            // Code 14 first appears here. Its entries mostly use "0 % 10" with fractional defaults
            // such as 1.75 and 1.45, though pressRettif narrows the second bound to 6 and
            // pressioneSpurgo narrows it to 2.
            ProcessVariable("controPress", "1.75", 14, "0 % 10", Collection);
            ProcessVariable("controPressSag", "1.45", 14, "0 % 10", Collection);
            ProcessVariable("xRettifMola", "100", 1, "-100 % 7000", Collection);
            ProcessVariable("yRettifMola", "100", 1, "-300 % 4000", Collection);
            ProcessVariable("tRettif", "800", 4, "0 % 1000", Collection);
            ProcessVariable("pressRettif", "1.9", 14, "0 % 6", Collection);
            ProcessVariable("diamMov", "220", 1, "0 % 500", Collection);
            ProcessVariable("rettifDy", "25", 1, "0 % 100", Collection);

            // minLoweThick and maxLoweThick share the second bound 25 but differ in the first (0
            // against 2). maxLoweThick's default of 25 sits exactly on its second bound.
            ProcessVariable("minLoweThick", "2.5", 1, "0 % 25", Collection);
            ProcessVariable("maxLoweThick", "25", 1, "2 % 25", Collection);
            // These four entries reuse the ranges of xRettifMola and yRettifMola, "-100 % 7000"
            // and "-300 % 4000", each with a default of 100.
            ProcessVariable("xRettifMisMola", "100", 1, "-100 % 7000", Collection);
            ProcessVariable("yRettifMisMola", "100", 1, "-300 % 4000", Collection);
            ProcessVariable("xCheckGlassRettif", "100", 1, "-100 % 7000", Collection);
            ProcessVariable("yCheckGlassRettif", "100", 1, "-300 % 4000", Collection);
            ProcessVariable("hDiam", "0", 1, "-100 % 100", Collection);
            ProcessVariable("cleanOnce", "1", 0, "0 % 1", Collection);

            ProcessVariable("thickCilPre", "8", 1, " % ", Collection);
            ProcessVariable("guardType", "1", 0, "1 % 2", Collection);
            ProcessVariable("thickLimitGuardPos", "4.5", 1, " % ", Collection);
            ProcessVariable("pressPulMolVert", "0", 14, "0 % 10", Collection);
            ProcessVariable("autoCleaningMode", "0", 0, " % ", Collection);
            // molaNode's default 7 lies inside "0 % 255". molaEncRes, just below, takes code 15
            // with a blank range.
            ProcessVariable("molaNode", "7", 0, "0 % 255", Collection);
            ProcessVariable("distMolaHighToFeltro", "0", 11, " % ", Collection);
            ProcessVariable("molaEncRes", "0", 15, " % ", Collection);
            ProcessVariable("dirRettifOnX", "0", 0, "0 % 1", Collection);
            ProcessVariable("velRettifica", "0", 7, " % ", Collection);
            ProcessVariable("deltaMisuratoreFeltro", "0", 1, "0 % 25", Collection);
            ProcessVariable("lastDiamRead", "0", 1, " % ", Collection);
            ProcessVariable("deltaRiposCarter", "0", 1, " % ", Collection);
            ProcessVariable("timeFromEnToStart", "0", 4, " % ", Collection);
            ProcessVariable("abilPulCarter", "0", 0, "0 % 1", Collection);
            ProcessVariable("timeBefStopRot", "0", 4, "0 % 500", Collection);
            ProcessVariable("DimBordMol", "12", 1, "8 % 30", Collection);

            // From flagMolaErgon down to maxRilascioPonte the entries mix codes 0, 1, 9 and 11.
            // Only flagMolaErgon, scartoMinMolaErgon and velAllineamento (1..1000, default 20)
            // have bounds; the rest have blank ranges.
            ProcessVariable("flagMolaErgon", "1", 0, "0 % 1", Collection);
            ProcessVariable("scartoMinMolaErgon", "10", 1, "0 % 1000", Collection);
            ProcessVariable("velAllineamento", "20", 9, "1 % 1000", Collection);
            ProcessVariable("deltaAllineamento", "0", 11, " % ", Collection);
            ProcessVariable("maxDisassamentoPonte3V", "1", 1, " % ", Collection);
            ProcessVariable("maxDisassamentoPonte1V", "3", 1, " % ", Collection);
            ProcessVariable("maxSpeedToCheckAxisStop", "2", 9, " % ", Collection);
            ProcessVariable("maxRilascioPonte", "6", 1, " % ", Collection);
            #region Solbetec
            // From here to the end of the method the calls sit inside an outer #region, with a
            // smaller region nested further down. Region directives only fold code in the editor
            // and change neither which calls run nor their order.
            ProcessVariable("tRitAbbassPlancia", "600", 4, "0 % 1000", Collection);
            ProcessVariable("tPresaLastra", "400", 4, "100 % 1000", Collection);
            ProcessVariable("tStaccoLastra", "150", 4, "10 % 1000", Collection);
            ProcessVariable("tAttesaDopoStacco", "400", 4, "0 % 1000", Collection);
            ProcessVariable("tRitardoRilascio", "600", 4, "0 % 1000", Collection);
            ProcessVariable("tArresto95", "200", 4, "0 % 500", Collection);
            ProcessVariable("tArrestoBasso", "300", 4, "0 % 1000", Collection);
            ProcessVariable("tOutVentose", "3000", 4, " % ", Collection);
            ProcessVariable("tOutPlancia", "4500", 4, " % ", Collection);
            ProcessVariable("tOutBasam", "3000", 4, " % ", Collection);
            // The tOut entries keep code 4 but with blank ranges, unlike the bounded code-4
            // entries just above. tOutBloccoCarr's default of 50 is far below its neighbours'
            // values of 3000 to 4500.
            ProcessVariable("tOutBloccoCarr", "50", 4, " % ", Collection);
            ProcessVariable("tDelayCupsForw", "0", 4, " % ", Collection);
            ProcessVariable("flagAbilVent", "1", 0, "0 % 1", Collection);
            ProcessVariable("modoCaricatrice", "0", 0, "0 % 1", Collection);
            ProcessVariable("offPosLock", "0", 1, "-100 % 100", Collection);
            ProcessVariable("vuotoBistab", "1", 0, "0 % 1", Collection);
            ProcessVariable("autoLoadTransp", "1", 0, "0 % 1", Collection);
            // velX through accVuotoY repeat the code, default and range patterns of velocMola,
            // accelMolaX and accelMolaY, with a separate name for each axis and for each Vuoto
            // variant.
            ProcessVariable("velX", "100", 7, "10 % 200", Collection);
            ProcessVariable("velY", "100", 7, "10 % 200", Collection);
            ProcessVariable("velVuotoX", "100", 7, "10 % 200", Collection);
            ProcessVariable("velVuotoY", "100", 7, "10 % 200", Collection);
            ProcessVariable("accX", "4000", 12, "100 % 10000", Collection);
            ProcessVariable("accY", "1350", 12, "100 % 10000", Collection);
            ProcessVariable("accVuotoX", "4000", 12, "100 % 10000", Collection);
            ProcessVariable("accVuotoY", "1350", 12, "100 % 10000", Collection);
            // Code 16 is used here with "10 % 100", and each default "100" equals the second
            // bound. percWarnI2T and percOkI2T later reuse code 16 with "0 % 100".
            ProcessVariable("ridVel", "100", 16, "10 % 100", Collection);
            ProcessVariable("ridVelSagCut", "100", 16, "10 % 100", Collection);
            ProcessVariable("ridVelSagMola", "100", 16, "10 % 100", Collection);
            ProcessVariable("tDiscTest", "700", 5, "0 % 5000", Collection);
            ProcessVariable("Flags", "1", 0, " % ", Collection);
            ProcessVariable("LubrAbilitata", "1", 0, "0 % 1", Collection);
            // rit_lub and ant_lub share code 5, the second bound 5000 and the default 100.
            // rit_lub's range starts at -2000, while ant_lub's starts at 0.
            ProcessVariable("rit_lub", "100", 5, "-2000 % 5000", Collection);
            ProcessVariable("ant_lub", "100", 5, "0 % 5000", Collection);
            ProcessVariable("tempoSquadr", "5", 2, "0 % 100", Collection);
            ProcessVariable("TempoLentaCinghie", "0", 4, "0 % 3000", Collection);
            ProcessVariable("offLastraX", "200", 1, "0 % 1000", Collection);
            ProcessVariable("offLastraY", "200", 1, "0 % 1000", Collection);
            // Code 17 appears here with blank ranges, and with "0 % 10" for tollSheetOutOfSquare.
            // maxDeltaZ later gives code 17 the fractional bounds 0.1745 and 0.785.
            ProcessVariable("rotLastra", "0", 17, " % ", Collection);
            ProcessVariable("angleSheetOutOfSquare", "0", 17, " % ", Collection);
            ProcessVariable("tollSheetOutOfSquare", "0", 17, "0 % 10", Collection);
            ProcessVariable("velTraspBasc", "40", 7, "1 % 50", Collection);
            ProcessVariable("xThick", "500", 1, "-1000 % 7000", Collection);
            ProcessVariable("xThickEnc", "100", 1, "-1000 % 7000", Collection);
            ProcessVariable("yThickEnc", "100", 1, "0 % 4000", Collection);
            // Code 18 carries numeric-looking defaults such as "1.1" and "1.2", as well as the
            // path and name strings further down. All code-18 entries have blank ranges.
            ProcessVariable("thickEncStr", "1.1", 18, " % ", Collection);
            ProcessVariable("molaEncStr", "1.2", 18, " % ", Collection);
            ProcessVariable("thickGlassSafe", "0", 1, " % ", Collection);
            ProcessVariable("tThick", "130", 4, "0 % 5000", Collection);
            // offThick (3130) and kThick (0.01) use code 6 with blank ranges. PosThick returns to
            // code 1 with "0 % 10000".
            ProcessVariable("offThick", "3130", 6, " % ", Collection);
            ProcessVariable("kThick", "0.01", 6, " % ", Collection);
            ProcessVariable("PosThick", "0", 1, "0 % 10000", Collection);

            ProcessVariable("xSqFront", "200", 1, "-10 % 1000", Collection);
            ProcessVariable("xOffsetSlow", "500", 1, "-10 % 1000", Collection);
            ProcessVariable("ySqFront", "275", 1, "-10 % 1000", Collection);
            ProcessVariable("ySqLat", "275", 1, "-10 % 1000", Collection);
            ProcessVariable("xPhotSq", "-9", 1, "-200 % 200", Collection);
            ProcessVariable("yPhotSq", "55", 1, "-200 % 200", Collection);
            // scanStepMin has the fractional first bound 0.1 and a default of 1. scanStepMax
            // defaults to 15 within 1..1000, so the min default stays below the max default.
            ProcessVariable("scanStepMin", "1", 1, "0.1 % 100", Collection);
            ProcessVariable("scanStepMax", "15", 1, "1 % 1000", Collection);
            ProcessVariable("scanSpeed", "8", 9, "5 % 1000", Collection);
            // scanAcc and scanAccRapid share "100 % 1250" under code 12, with defaults of 120 and
            // 1200. The matching scanSpeed and scanSpeedRapid entries use code 9 with "5 % 1000".
            ProcessVariable("scanAcc", "120", 12, "100 % 1250", Collection);
            ProcessVariable("scanSpeedRapid", "200", 9, "5 % 1000", Collection);
            ProcessVariable("scanAccRapid", "1200", 12, "100 % 1250", Collection);
            ProcessVariable("scanXSTart", "150", 1, "0 % 3000", Collection);
            ProcessVariable("scanYSTart", "150", 1, "0 % 2000", Collection);
            ProcessVariable("photSpot", "0", 1, "-10 % 10", Collection);
            ProcessVariable("photSpotY", "0", 1, "-10 % 10", Collection);
            ProcessVariable("photSpotZ1", "0", 1, "-10 % 10", Collection);
            // scanToll, maxDeltaZ and geoToll have fractional bounds on both sides; for scanToll,
            // 0.2 ≤ 0.6 ≤ 2.
            ProcessVariable("scanToll", "0.6", 1, "0.2 % 2", Collection);
            ProcessVariable("maxDeltaZ", "0.4", 17, "0.1745 % 0.785", Collection);
            ProcessVariable("geoToll", "0.2", 1, "0.1 % 0.5", Collection);
            ProcessVariable("thickPreSq", "0", 0, "0 % 1", Collection);
            ProcessVariable("scanMovTool", "2", 0, "0 % 4", Collection);
            ProcessVariable("cornerToll", "2", 1, "0 % 100", Collection);
            ProcessVariable("tAccBelt", "40", 4, "20 % 1000", Collection);
            // The beltRef and tiltRef pairs share code 13 and "1 % 2047". Their Slow defaults are
            // 200 and their Fast defaults are 2000, all inside the range.
            ProcessVariable("beltRefSlow", "200", 13, "1 % 2047", Collection);
            ProcessVariable("beltRefFast", "2000", 13, "1 % 2047", Collection);
            ProcessVariable("tAccTilt", "120", 4, "20 % 1000", Collection);
            ProcessVariable("tDecTilt", "20", 4, "1 % 1000", Collection);
            ProcessVariable("tiltRefSlow", "200", 13, "1 % 2047", Collection);
            ProcessVariable("tiltRefFast", "2000", 13, "1 % 2047", Collection);
            ProcessVariable("xTilt", "0", 1, "0 % 10000", Collection);
            ProcessVariable("lminAccMax", "20", 1, "20 % 1000", Collection);
            ProcessVariable("tLubrMin", "0", 4, "0 % 1000", Collection);
            ProcessVariable("tLatenUnload", "100", 4, "0 % 1000", Collection);
            ProcessVariable("offLastraXMecc", "140", 1, "0 % 1000", Collection);
            ProcessVariable("offLastraYMecc", "20", 1, "0 % 1000", Collection);
            ProcessVariable("jerkMode", "1", 0, "0 % 1", Collection);
            ProcessVariable("corrSbordSpec", "0", 1, "-10 % 10", Collection);
            ProcessVariable("pivotOrientLen", "12", 1, " % ", Collection);
            ProcessVariable("pivotOff", "2", 1, " % ", Collection);
            ProcessVariable("delayStartBelt", "0", 4, " % ", Collection);
            ProcessVariable("tApproc", "25", 4, "0 % 10000", Collection);
            ProcessVariable("presOrient", "2.49", 14, "0 % 10", Collection);
            ProcessVariable("tVarPres", "8", 4, "0 % 1000", Collection);
            ProcessVariable("tBeltEnd", "100", 4, "0 % 1000", Collection);
            ProcessVariable("tBeltFree", "500", 4, "0 % 1000", Collection);
            ProcessVariable("tLoadTout", "295", 4, " % ", Collection);
            ProcessVariable("tBeltBackOnStop", "100", 4, "0 % 1000", Collection);
            ProcessVariable("tBeltOnStop", "0", 4, "0 % 1000", Collection);
            ProcessVariable("molaOptDisable", "0", 0, "0 % 1", Collection);
            // squarSearchDepth's range runs from a negative first bound (-1000) up to 2000, with a
            // default of 400.
            ProcessVariable("squarSearchDepth", "400", 1, "-1000 % 2000", Collection);
            ProcessVariable("basc805Ext", "0", 0, "0 % 1", Collection);
            ProcessVariable("tUnloadTout", "295", 4, " % ", Collection);
            ProcessVariable("tUnloadToutSlow", "295", 4, " % ", Collection);
            ProcessVariable("maskRielabCuttingScheme", "32640", 6, " % ", Collection);
            // Code 19 pairs with "0 % 360" for offZCambioUtensile and offMCambioMola. Later,
            // molaRotLock uses code 19 with "-180 % 180", and gradiMisura and gradiRettifica
            // default to 90 within 0..360.
            ProcessVariable("offZCambioUtensile", "0", 19, "0 % 360", Collection);
            ProcessVariable("posXCambioUtensile", "0", 1, "0 % 10000", Collection);
            ProcessVariable("posYCambioUtensile", "0", 1, "0 % 4000", Collection);
            ProcessVariable("offMCambioMola", "0", 19, "0 % 360", Collection);
            ProcessVariable("posXCambioMola", "0", 1, "0 % 10000", Collection);
            ProcessVariable("posYCambioMola", "0", 1, "0 % 4000", Collection);
            // nGlassesCheckGlassSafety, nRepSqMultipla and deltaSqMultipla have blank ranges, so
            // only their defaults (1, 0 and 10) are given.
            ProcessVariable("nGlassesCheckGlassSafety", "1", 6, " % ", Collection);
            ProcessVariable("nRepSqMultipla", "0", 6, " % ", Collection);
            ProcessVariable("deltaSqMultipla", "10", 1, " % ", Collection);
            ProcessVariable("fUnloadSlow", "0", 0, "0 % 1", Collection);
            ProcessVariable("endCycleAfterCheckGlassSafety", "0", 0, "0 % 1", Collection);
            ProcessVariable("carrOutSidePlay", "0", 0, "0 % 1", Collection);
            ProcessVariable("manBeltLow", "1", 0, "0 % 1", Collection);
            ProcessVariable("quotaFreeTable", "0", 1, "0 % 10000", Collection);
            ProcessVariable("manBeltVel", "0", 0, "1 % 8", Collection);
            ProcessVariable("beltLowEnd", "1", 0, "0 % 1", Collection);
            ProcessVariable("noCutProfOnPrim", "1", 0, "0 % 1", Collection);
            ProcessVariable("notGrindOutLineCutsScrapGen", "1", 0, "0 % 1", Collection);
            ProcessVariable("tApprocMV", "0", 5, "0 % 10000", Collection);
            ProcessVariable("tDiscTestMV", "700", 5, "0 % 5000", Collection);
            ProcessVariable("tGrindRiseAdv", "0", 4, "0 % 200", Collection);
            ProcessVariable("cardOffQty", "3", 6, " % ", Collection);
            // verToll's range "-100 % 100" brackets its fractional default of 1.1.
            ProcessVariable("verToll", "1.1", 1, "-100 % 100", Collection);
            ProcessVariable("negativeCorrection", "0", 0, "0 % 1", Collection);
            ProcessVariable("xCentroAla", "10", 1, "-50 % 50", Collection);
            ProcessVariable("LunghHead", "0", 1, " % ", Collection);
            ProcessVariable("LinePressure", "6", 14, "0 % 10", Collection);
            ProcessVariable("presMinRett", "1", 14, "0 % 10", Collection);
            ProcessVariable("presMaxRett", "1.1", 14, "0 % 10", Collection);
            ProcessVariable("presMinSag", "2.1", 14, "0 % 10", Collection);
            ProcessVariable("presMaxSag", "2.1", 14, "0 % 10", Collection);
            ProcessVariable("velocSogliaPress", "20", 7, "0 % 200", Collection);
            ProcessVariable("presAppr", "0.74", 14, "0 % 10", Collection);
            ProcessVariable("presInizDisc", "0.70", 14, "0 % 10", Collection);
            ProcessVariable("presFineDisc", "0.70", 14, "0 % 10", Collection);
            ProcessVariable("pressioneSpurgo", "0.75", 14, "0 % 2", Collection);
            ProcessVariable("minTroncaggio", "1", 1, "0 % 10000", Collection);
            ProcessVariable("incremento_x", "2", 1, "0 % 150", Collection);
            ProcessVariable("incremento_y", "2", 1, "0 % 150", Collection);
            ProcessVariable("tentativi", "5", 6, "0 % 10", Collection);
            ProcessVariable("delta_tentativi", "50", 1, "0 % 100", Collection);
            // ciclo_simulato and sicVetro each default to the second bound of their range: 2 of "0
            // % 2" and 3 of "0 % 3".
            ProcessVariable("ciclo_simulato", "2", 0, "0 % 2", Collection);
            ProcessVariable("sicVetro", "3", 0, "0 % 3", Collection);
            // delta_t uses code 2, like tHeadEmerg and tempoSquadr, but with a much larger second
            // bound of 6500.
            ProcessVariable("delta_t", "0", 2, "0 % 6500", Collection);
            ProcessVariable("FlagFineTaglio", "1", 0, "1 % 2", Collection);
            ProcessVariable("PosFineTaglio", "100", 1, "0 % 10000", Collection);
            ProcessVariable("TipoAttesta", "1", 0, " % ", Collection);
            ProcessVariable("OffAttesta", "0", 1, "0 % 2000", Collection);
            ProcessVariable("incrementoMola", "12", 1, "0 % 100", Collection);
            ProcessVariable("modiLavoro", "0", 6, " % ", Collection);
            ProcessVariable("incrPresTaglio", "0", 14, "0 % 10", Collection);
            ProcessVariable("incrPresOrizz", "0", 14, "-10 % 10", Collection);
            ProcessVariable("cutTool", "1", 0, " % ", Collection);
            ProcessVariable("kPresAppPlast", "1", 6, "0 % 2", Collection);
            ProcessVariable("incrInt", "1", 1, "-1 % 100", Collection);
            ProcessVariable("incrIntPlast", "1", 1, "-2 % 100", Collection);
            ProcessVariable("incrExtPlast", "2", 1, "0 % 100", Collection);
            // cutQuadrant's default 4 is the second bound of "0 % 4". Quadrante, at the top, uses
            // "1 % 4" with a default of 1.
            ProcessVariable("cutQuadrant", "4", 0, "0 % 4", Collection);
            ProcessVariable("presAppr20", "1.75", 14, "0 % 10", Collection);
            ProcessVariable("distFotBarra", "360", 1, "1 % 1000", Collection);
            ProcessVariable("distFotScar", "300", 1, "1 % 1000", Collection);
            ProcessVariable("tBracciBarra", "150", 4, "0 % 1000", Collection);
            ProcessVariable("tSalitaBarra", "150", 4, "0 % 1000", Collection);
            ProcessVariable("velScar", "700", 9, "10 % 1000", Collection);
            ProcessVariable("accScar", "600", 12, "10 % 1000", Collection);
            ProcessVariable("presMinRettMV", "6", 14, "0 % 10", Collection);
            ProcessVariable("presMaxRettMV", "5.86", 14, "0 % 10", Collection);
            ProcessVariable("velocSogliaPressMV", "20", 7, "0 % 200", Collection);
            ProcessVariable("presApprMV", "4.39", 14, "0 % 10", Collection);
            // incrIntMV widens the negative first bound to -30, compared with -1 for incrInt and
            // -2 for incrIntPlast.
            ProcessVariable("incrIntMV", "0", 1, "-30 % 100", Collection);
            ProcessVariable("incrPresBorderVertGrind", "5.12", 14, "0 % 10", Collection);
            ProcessVariable("searchGlass", "0", 1, "-100 % 1000", Collection);
            ProcessVariable("pressioneProva", "1", 14, "0 % 10", Collection);
            ProcessVariable("xPointCheckGlass", "0", 1, "-10 % 1000", Collection);
            ProcessVariable("yPointCheckGlass", "0", 1, "0 % 1500", Collection);
            ProcessVariable("offLato1", "0", 1, "-100 % 100", Collection);
            ProcessVariable("offLato2", "0", 1, "-100 % 100", Collection);
            ProcessVariable("photSqVel", "5", 7, "0 % 10", Collection);
            // molaRotLock's range, -180..180, is symmetric around zero, and its default of 0 is
            // the midpoint.
            ProcessVariable("molaRotLock", "0", 19, "-180 % 180", Collection);
            ProcessVariable("reposCarterAllCycles", "0", 0, "0 % 1", Collection);
            ProcessVariable("readThickToll", "0", 1, "-20 % 20", Collection);
            ProcessVariable("timeBeforePOrient", "5", 4, "1 % 10", Collection);
            ProcessVariable("ValueSicDown4mm", "0", 1, " % ", Collection);
            // runVsxWorkMode, txSupWorkMode, txSupDataFromSupType and runVsxSpecialCicleType all
            // take code 0 with blank ranges, with defaults of 2, 2, 1 and 2.
            ProcessVariable("runVsxWorkMode", "2", 0, " % ", Collection);
            ProcessVariable("txSupWorkMode", "2", 0, " % ", Collection);
            ProcessVariable("txSupDataFromSupType", "1", 0, " % ", Collection);
            ProcessVariable("runVsxSpecialCicleType", "2", 0, " % ", Collection);
            ProcessVariable("ValueSicUp5mm", "4", 1, " % ", Collection);
            ProcessVariable("tollToll4mm", "0.4", 1, " % ", Collection);
            // The four dxfTrim entries are identical apart from their names: default 0, code 1 and
            // "0 % 10000".
            ProcessVariable("dxfTrimL", "0", 1, "0 % 10000", Collection);
            ProcessVariable("dxfTrimR", "0", 1, "0 % 10000", Collection);
            ProcessVariable("dxfTrimT", "0", 1, "0 % 10000", Collection);
            ProcessVariable("dxfTrimB", "0", 1, "0 % 10000", Collection);
            ProcessVariable("ScanMode", "0", 0, " % ", Collection);
            ProcessVariable("oraFineCicloMol", "0", 6, " % ", Collection);
            ProcessVariable("bascDownAuto", "0", 0, " % ", Collection);
            ProcessVariable("timeBeforeMovVuoto", "0", 4, "0 % 100", Collection);
            ProcessVariable("percWarnI2T", "100", 16, "0 % 100", Collection);
            ProcessVariable("percOkI2T", "100", 16, "0 % 100", Collection);
            ProcessVariable("timeRicheck", "0", 6, " % ", Collection);
            ProcessVariable("rettifOrient", "2", 0, "1 % 2", Collection);
            ProcessVariable("posXDisableDrive", "0", 1, "0 % -100", Collection);
            // In these regular C# string literals each doubled backslash is one backslash in the
            // value. PathShapeScanner and PathPrograms are therefore folder paths ending in a
            // backslash, with the second nested under the first.
            ProcessVariable("PathShapeScanner", "C:\\BRATATRA\\", 18, " % ", Collection);
            ProcessVariable("PathPrograms", "C:\\BRATATRA\\OPTTARA\\", 18, " % ", Collection);
            // These five code-4 entries share "0 % 500", with defaults of 100, 100, 100, 50 and
            // 100.
            ProcessVariable("TempoElvOff", "100", 4, "0 % 500", Collection);
            ProcessVariable("tWaitCentralina", "100", 4, "0 % 500", Collection);
            ProcessVariable("tFromBascFastToStop", "100", 4, "0 % 500", Collection);
            ProcessVariable("tWaitForOtherFast", "50", 4, "0 % 500", Collection);
            ProcessVariable("tEmgcyElvShutDown", "100", 4, "0 % 500", Collection);
            // offsetPosRettif20 and offsetPosRettif30 share "-20 % 20" and a default of 0.
            ProcessVariable("offsetPosRettif20", "0", 1, "-20 % 20", Collection);
            ProcessVariable("offsetPosRettif30", "0", 1, "-20 % 20", Collection);
            ProcessVariable("gradiMisura", "90", 19, "0 % 360", Collection);
            ProcessVariable("gradiRettifica", "90", 19, "0 % 360", Collection);
            // ShapeNameScanner takes a plain name rather than a path, still under code 18 with a
            // blank range.
            ProcessVariable("ShapeNameScanner", "ShapScan", 18, " % ", Collection);
            ProcessVariable("tSalitaBordiSicurezza", "150", 4, "0 % 500", Collection);
            // minPieceMustMovedForGrind uses code 20 with "0 % 30". The two offsets after it share
            // a default of 150 within 0..500.
            ProcessVariable("minPieceMustMovedForGrind", "2", 20, "0 % 30", Collection);
            ProcessVariable("offsetXMovedForGrind", "150", 1, "0 % 500", Collection);
            ProcessVariable("offsetYMovedForGrind", "150", 1, "0 % 500", Collection);
            ProcessVariable("distAvvicTestina", "5", 1, "1 % 20", Collection);
            // The log, dump and XML defaults are full file paths under C:\BRATATRA.
            ProcessVariable("OscilloDumpFile", "C:\\BRATATRA\\LOG\\DUMPOSC.BCO", 18, " % ", Collection);
            ProcessVariable("TimeBetween2ActuatorMovement", "100", 4, "0 % 500", Collection);
            // ConsecStopped and RangeStopped share code 6, a default of 3 and the range "1 % 100".
            ProcessVariable("ConsecStopped", "3", 6, "1 % 100", Collection);
            ProcessVariable("RangeStopped", "3", 6, "1 % 100", Collection);
            #region Sagomatrice
            // The nested region holds only SagomeHP and EnableShapesCorrection. Both take "0 % 1"
            // with a default of 0, SagomeHP under code 6 and the other under code 0.
            ProcessVariable("SagomeHP", "0", 6, "0 % 1", Collection);
            ProcessVariable("EnableShapesCorrection", "0", 0, "0 % 1", Collection);
            #endregion Sagomatrice
            ProcessVariable("DisableSquareInSimulatedMode", "1", 0, "0 % 1", Collection);
            ProcessVariable("EmergencyOnCarterUnlocked", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableFastSearchGlass", "0", 0, "0 % 1", Collection);
            ProcessVariable("freeSquarChange", "0", 0, "0 % 1", Collection);
            ProcessVariable("tAnticipaPMax", "0", 4, "0 % 100", Collection);
            ProcessVariable("tAnticipaFreno", "50", 4, "0 % 500", Collection);
            ProcessVariable("DisableNearing", "0", 0, "0 % 1", Collection);
            ProcessVariable("DisableCheckSheetOnStop", "0", 0, "0 % 1", Collection);
            ProcessVariable("DisableLateralSquare", "0", 0, "0 % 1", Collection);
            ProcessVariable("ReadThickFromFile", "0", 0, "0 % 1", Collection);
            ProcessVariable("MeasureUnit", "1", 0, "1 % 8", Collection);
            // Bounds may be written with a trailing ".0", as in "-5.0 % 5.0" here and "25.0 %
            // 35.0" for HeightForCuttingHeadHigh. RangeCutOnPrim's default of 0.1 lies near the
            // middle.
            ProcessVariable("RangeCutOnPrim", "0.1", 1, "-5.0 % 5.0", Collection);
            ProcessVariable("AttesaCinghieAlte", "100", 4, "0 % 500", Collection);
            ProcessVariable("HeightForCuttingHeadHigh", "30.0", 1, "25.0 % 35.0", Collection);
            ProcessVariable("WaitBeforeCheckGrindStopDown", "20", 4, "0 % 100", Collection);
            ProcessVariable("WaitBeforeCheckGrindStopUp", "50", 4, "0 % 100", Collection);
            ProcessVariable("TimeForBeltsOk", "50", 4, "0 % 500", Collection);
            ProcessVariable("TimeForGrindOk", "50", 4, "0 % 500", Collection);
            ProcessVariable("EnableEndCutAdvance", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableReadyToStartOption", "0", 0, "0 % 1", Collection);
            ProcessVariable("OutModoLinea", "0", 6, " % ", Collection);
            ProcessVariable("TimeFromPress0ToSwitchProp", "10", 4, "0 % 100", Collection);
            ProcessVariable("EnableCutGrindDivideManagement", "0", 0, "0 % 1", Collection);
            ProcessVariable("ClassicWithDanaher", "0", 6, " % ", Collection);
            // PercSpeedHoming's default 25 lies within "10 % 100", and QuoteReturnInFastMode's
            // 15.0 lies within "5.0 % 50.0".
            ProcessVariable("PercSpeedHoming", "25", 6, "10 % 100", Collection);
            ProcessVariable("QuoteReturnInFastMode", "15.0", 1, "5.0 % 50.0", Collection);
            ProcessVariable("DisableCutInAuto", "0", 0, "0 % 1", Collection);
            ProcessVariable("WrongDataReceivedFromOpcServer", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableLineSimulation", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableSlowStopForEndUnload", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableIncrPressOnLastY", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableIncrPressOnFirstX", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableIncrPressOnFirstY", "0", 0, "0 % 1", Collection);
            ProcessVariable("TimeFromBrakeToMove", "20", 4, "0 % 1000", Collection);
            ProcessVariable("tOutSalitaApproccio", "500", 4, "0 % 10000", Collection);
            // Like every other path-valued entry, RealtimeLogFile and EcatXmlFileName take code 18
            // with a blank range.
            ProcessVariable("RealtimeLogFile", "C:\\BRATATRA\\LOG\\BCMSRTX.LOG", 18, " % ", Collection);
            ProcessVariable("EnableNewThickResetQuota", "0", 0, "0 % 1", Collection);
            ProcessVariable("EnableFirstThickConfirm", "0", 0, "0 % 1", Collection);
            ProcessVariable("EcatXmlFileName", "C:\\BRATATRA\\RTX\\ECAT.XML", 18, " % ", Collection);
            ProcessVariable("AbilitaInvioCorrenteAssorbita", "0", 0, "0 % 1", Collection);
            ProcessVariable("DisableReloadSicVetro", "0", 0, "0 % 1", Collection);
            ProcessVariable("DisableSearchExitGlass", "0", 0, "0 % 1", Collection);
            ProcessVariable("xSqPost", "200", 1, "-10 % 10000", Collection);
            ProcessVariable("EnableSimulatedEndOfCut", "0", 0, "0 % 1", Collection);
            ProcessVariable("PLCGIconfig", "0", 0, "0 % 100", Collection);
            ProcessVariable("TipoDiscesaTestina", "0", 0, "0 % 10", Collection);
            ProcessVariable("ClassicSenzaRallentamento", "0", 0, "0 % 1", Collection);
            ProcessVariable("MolaturaLargaPiena", "0", 0, "0 % 1", Collection);
            // cicliTraMisuraMola and cicliTraMisuraMolaCounter share "0 % 10000" under code 6,
            // with defaults of 20 and 0. This is the same shape as cicliTraRavviva and
            // contaCicliRavv near the top.
            ProcessVariable("cicliTraMisuraMola", "20", 6, "0 % 10000", Collection);
            ProcessVariable("cicliTraMisuraMolaCounter", "0", 6, "0 % 10000", Collection);
            ProcessVariable("TimeOutDriveSWOk", "200", 4, "0 % 1000", Collection);
            // dTempVar1 to dTempVar9 and iTempVar1 to iTempVar9, eighteen entries in all, take
            // default "0", code 6 and a blank range.
            ProcessVariable("dTempVar1", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar2", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar3", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar4", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar5", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar6", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar7", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar8", "0", 6, " % ", Collection);
            ProcessVariable("dTempVar9", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar1", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar2", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar3", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar4", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar5", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar6", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar7", "0", 6, " % ", Collection);
            ProcessVariable("iTempVar8", "0", 6, " % ", Collection);
            // This is the last call. CheckDB then returns, and the table holds whatever
            // ProcessVariable left in it after handling all entries in order.
            ProcessVariable("iTempVar9", "0", 6, " % ", Collection);
            #endregion Solbetec
        }
    }
}
