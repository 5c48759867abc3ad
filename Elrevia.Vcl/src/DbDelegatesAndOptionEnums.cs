/*
 * Declares the callback signatures and the ordinal enums used by the data-access layer: login and
 * credential prompts, update kinds, field rights, callback codes, the expression tokenizer and
 * node vocabulary, record fetch results, and parameter and provider settings. Nearly every ordinal
 * enum numbered 0, 1, 2… is followed by a [Flags] companion whose TSetElementType points back to
 * it, and each companion member is the bit 1 << ordinal of the same-named member. So a
 * Delphi-style set of options travels as a single integer. There is no shared state or call order
 * here; these are plain type definitions.
 */
using System;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;

namespace Elrevia.Vcl
{
    /// <summary>
    /// AUserName and APassword are passed by ref, so the handler can overwrite the name and
    /// password the caller supplied, and the caller sees the new values after the call returns.
    /// ADatabaseName is passed by value and stays unchanged.
    /// </summary>
    public delegate bool DatabaseLoginHandler(string ADatabaseName, ref string AUserName, ref string APassword);
    /// <summary>
    /// Same shape as DatabaseLoginHandler, plus a NameReadOnly flag passed by value, which the
    /// handler can read but cannot change.
    /// </summary>
    public delegate bool DatabaseLoginReadOnlyHandler(string ADatabaseName, ref string AUserName, ref string APassword, bool NameReadOnly);
    /// <summary>
    /// Same ref contract as the login handlers, but without a database name, so only the two
    /// credential strings go in and can come back changed.
    /// </summary>
    public delegate bool CredentialsHandler(ref string AUserName, ref string APassword);
    public delegate void IndexChangeHandler(int CurIndex );
    /// <summary>
    /// Gets the session as the IDBSession interface, so the handler can only reach members that
    /// interface declares, such as its password list.
    /// </summary>
    public delegate bool SessionHandler( IDBSession ASession );
    /// <summary>
    /// The three values match the first three of RecordUpdateKind by number (0 modify, 1 insert, 2
    /// delete), but RecordUpdateKind adds rtUnmodified = 3.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TUpdateKind : byte
    {
        ukModify = 0,
        ukInsert = 1,
        ukDelete = 2,
    }
    /// <summary>
    /// Every enum tagged Elrevia.Vcl.DBCommonTypes in this file uses a uint (32-bit) underlying
    /// type, while the others use byte. Code that stores these values must keep that width.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommonTypes")]
    public enum FLDRights : uint
    {
        fldrREADWRITE = 0,
        fldrREADONLY = 1,
        fldrNONE = 2,
        fldrUNKNOWN = 3,
    }
    [TUnitName("Elrevia.Vcl.DBCommonTypes")]
    public enum FLDVchk : uint
    {
        fldvNOCHECKS = 0,
        fldvHASCHECKS = 1,
        fldvUNKNOWN = 2,
    }
    /// <summary>
    /// Values run 0 to 30 without gaps, and the RESERVED members keep each named callback at a
    /// fixed number. The last member, cbNBROFCBS = 30, equals the count of members before it (0 to
    /// 29).
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommonTypes")]
    public enum CBType : uint
    {
        cbGENERAL = 0,
        cbRESERVED1 = 1,
        cbRESERVED2 = 2,
        cbINPUTREQ = 3,
        cbRESERVED4 = 4,
        cbRESERVED5 = 5,
        cbBATCHRESULT = 6,
        cbRESERVED7 = 7,
        cbRESTRUCTURE = 8,
        cbRESERVED9 = 9,
        cbRESERVED10 = 10,
        cbRESERVED11 = 11,
        cbRESERVED12 = 12,
        cbRESERVED13 = 13,
        cbRESERVED14 = 14,
        cbRESERVED15 = 15,
        cbRESERVED16 = 16,
        cbRESERVED17 = 17,
        cbTABLECHANGED = 18,
        cbRESERVED19 = 19,
        cbCANCELQRY = 20,
        cbSERVERCALL = 21,
        cbRESERVED22 = 22,
        cbGENPROGRESS = 23,
        cbDBASELOGIN = 24,
        cbDELAYEDUPD = 25,
        cbFIELDRECALC = 26,
        cbTRACE = 27,
        cbDBLOGIN = 28,
        cbDETACHNOTIFY = 29,
        cbNBROFCBS = 30,
    }
    /// <summary>
    /// Reply codes 0 to 8 that pair with the CBType kinds above. cbrUSEDEF is 0, so a
    /// zero-initialised reply reads as cbrUSEDEF.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommonTypes")]
    public enum CBRType : uint
    {
        cbrUSEDEF = 0,
        cbrCONTINUE = 1,
        cbrABORT = 2,
        cbrCHKINPUT = 3,
        cbrYES = 4,
        cbrNO = 5,
        cbrPARTIALASSIST = 6,
        cbrSKIP = 7,
        cbrRETRY = 8,
    }
    /// <summary>
    /// Token kinds for the expression tokenizer. etEnd is 0, so a default TExprToken value reads as
    /// end of input.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommon")]
    public enum TExprToken : byte
    {
        etEnd = 0,
        etSymbol = 1,
        etName = 2,
        etLiteral = 3,
        etLParen = 4,
        etRParen = 5,
        etEQ = 6,
        etNE = 7,
        etGE = 8,
        etLE = 9,
        etGT = 10,
        etLT = 11,
        etADD = 12,
        etSUB = 13,
        etMUL = 14,
        etDIV = 15,
        etComma = 16,
        etLIKE = 17,
        etISNULL = 18,
        etISNOTNULL = 19,
        etIN = 20,
    }
    [TUnitName("Elrevia.Vcl.DBCommon")]
    public enum TExprNodeKind : byte
    {
        enField = 0,
        enConst = 1,
        enOperator = 2,
        enFunc = 3,
    }
    [TUnitName("Elrevia.Vcl.DBCommon")]
    public enum TExprScopeKind : byte
    {
        skField = 0,
        skAgg = 1,
        skConst = 2,
    }
    /// <summary>
    /// Node classes 0 to 11. nodeNULL is 0, so a zeroed node reads as nodeNULL.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommon")]
    public enum NODEClass : byte
    {
        nodeNULL = 0,
        nodeUNARY = 1,
        nodeBINARY = 2,
        nodeCOMPARE = 3,
        nodeFIELD = 4,
        nodeCONST = 5,
        nodeTUPLE = 6,
        nodeCONTINUE = 7,
        nodeUDF = 8,
        nodeLIST = 9,
        nodeFUNC = 10,
        nodeLISTELEM = 11,
    }
    /// <summary>
    /// Operator codes 0 to 37 in a byte. coNOTDEFINED is 0, so an operator that was never assigned
    /// reads as coNOTDEFINED rather than a real operation.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommon")]
    public enum TCANOperator : byte
    {
        coNOTDEFINED = 0,
        coISBLANK = 1,
        coNOTBLANK = 2,
        coEQ = 3,
        coNE = 4,
        coGT = 5,
        coLT = 6,
        coGE = 7,
        coLE = 8,
        coNOT = 9,
        coAND = 10,
        coOR = 11,
        coTUPLE2 = 12,
        coFIELD2 = 13,
        coCONST2 = 14,
        coMINUS = 15,
        coADD = 16,
        coSUB = 17,
        coMUL = 18,
        coDIV = 19,
        coMOD = 20,
        coREM = 21,
        coSUM = 22,
        coCOUNT = 23,
        coMIN = 24,
        coMAX = 25,
        coAVG = 26,
        coCONT = 27,
        coUDF2 = 28,
        coCONTINUE2 = 29,
        coLIKE = 30,
        coIN = 31,
        coLIST2 = 32,
        coUPPER = 33,
        coLOWER = 34,
        coFUNC2 = 35,
        coLISTELEM2 = 36,
        coASSIGN = 37,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TGetMode : byte
    {
        gmCurrent = 0,
        gmNext = 1,
        gmPrior = 2,
    }
    /// <summary>
    /// grOK is 0, so success is the default value, and any non-zero result means BOF, EOF or an
    /// error.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TGetResult : byte
    {
        grOK = 0,
        grBOF = 1,
        grEOF = 2,
        grError = 3,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TBookmarkFlag : byte
    {
        bfCurrent = 0,
        bfBOF = 1,
        bfEOF = 2,
        bfInserted = 3,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TBlobStreamMode : byte
    {
        bmRead = 0,
        bmWrite = 1,
        bmReadWrite = 2,
    }
    /// <summary>
    /// Ordinal form of the resync choices, with values 0 and 1. It is not a bit mask; TResyncMode
    /// below is the set form.
    /// </summary>
    public enum ResyncOption : byte
    {
        rmExact = 0,
        rmCenter = 1,
    }
    /// <summary>
    /// Set form of ResyncOption: rmExact (ordinal 0) maps to bit 0x1 and rmCenter (ordinal 1) to
    /// 0x2. Asking for both gives 0x3, and the empty set is 0, which no named member covers.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(ResyncOption)), TUnitName("Elrevia.Vcl.Db")]
    public enum TResyncMode : byte
    {
        rmExact = 0x1,
        rmCenter = 0x2,
    }
    [TUnitName("Elrevia.Vcl.DBCommon")]
    public enum TParserOption : byte
    {
        poExtSyntax = 0,
        poAggregate = 1,
        poDefaultExpr = 2,
        poUseOrigNames = 3,
        poFieldNameGiven = 4,
        poFieldDepend = 5,
    }
    /// <summary>
    /// Bit n matches TParserOption ordinal n. For example, poAggregate (ordinal 1) | poFieldDepend
    /// (ordinal 5) = 0x2 | 0x20 = 0x22. All six bits fit in the byte.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TParserOption)), TUnitName("Elrevia.Vcl.DBCommon")]
    public enum TParserOptions : byte
    {
        poExtSyntax = 0x1,
        poAggregate = 0x2,
        poDefaultExpr = 0x4,
        poUseOrigNames = 0x8,
        poFieldNameGiven = 0x10,
        poFieldDepend = 0x20,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TLocateOption : byte
    {
        loCaseInsensitive = 0,
        loPartialKey = 1,
    }
    /// <summary>
    /// loCaseInsensitive | loPartialKey = 0x3. Zero means neither option is set, so the comparison
    /// is case-sensitive and uses the whole key.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TLocateOption)), TUnitName("Elrevia.Vcl.Db")]
    public enum TLocateOptions : byte
    {
        loCaseInsensitive = 0x1,
        loPartialKey = 0x2,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TFilterOption : byte
    {
        foCaseInsensitive = 0,
        foNoPartialCompare = 1,
    }
    [Serializable, Flags, TSetElementType(typeof(TFilterOption)), TUnitName("Elrevia.Vcl.Db")]
    public enum TFilterOptions : byte
    {
        foCaseInsensitive = 0x1,
        foNoPartialCompare = 0x2,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TGroupPosInd : byte
    {
        gbFirst = 0,
        gbMiddle = 1,
        gbLast = 2,
    }
    /// <summary>
    /// Combines TGroupPosInd positions as bits: a record that is both first and last in its group
    /// would carry gbFirst | gbLast = 0x5.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TGroupPosInd)), TUnitName("Elrevia.Vcl.Db")]
    public enum TGroupPosInds : byte
    {
        gbFirst = 0x1,
        gbMiddle = 0x2,
        gbLast = 0x4,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TIndexOption : byte
    {
        ixPrimary = 0,
        ixUnique = 1,
        ixDescending = 2,
        ixCaseInsensitive = 3,
        ixExpression = 4,
        ixNonMaintained = 5,
    }
    /// <summary>
    /// Bit n matches TIndexOption ordinal n. For example, a unique descending index is ixUnique
    /// (0x2) | ixDescending (0x4) = 0x6.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TIndexOption)), TUnitName("Elrevia.Vcl.Db")]
    public enum TIndexOptions : byte
    {
        ixPrimary = 0x1,
        ixUnique = 0x2,
        ixDescending = 0x4,
        ixCaseInsensitive = 0x8,
        ixExpression = 0x10,
        ixNonMaintained = 0x20,
    }
    /// <summary>
    /// Another uint-based DBCommonTypes enum, with six slot numbers 0 to 5 and no gaps.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommonTypes")]
    public enum TKeyIndex : uint
    {
        kiLookup = 0,
        kiRangeStart = 1,
        kiRangeEnd = 2,
        kiCurRangeStart = 3,
        kiCurRangeEnd = 4,
        kiSave = 5,
    }
    /// <summary>
    /// Unlike the ref-based login handlers above, Username and Password are passed by value here,
    /// so the handler receives the credentials but cannot change them for the caller.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommonTypes")]
    public delegate void TLoginEvent(object Sender, string Username, string Password);
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TParamType : byte
    {
        ptUnknown = 0,
        ptInput = 1,
        ptOutput = 2,
        ptInputOutput = 3,
        ptResult = 4,
    }
    /// <summary>
    /// ptUnknown is the bit 0x1, not zero, so a set containing only ptUnknown (0x1) differs from
    /// the empty set (0). For example, input plus output is 0x2 | 0x4 = 0x6, which is a different
    /// value from ptInputOutput (0x8).
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TParamType)), TUnitName("Elrevia.Vcl.Db")]
    public enum TParamTypes : byte
    {
        ptUnknown = 0x1,
        ptInput = 0x2,
        ptOutput = 0x4,
        ptInputOutput = 0x8,
        ptResult = 0x10,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TPSCommandType : byte
    {
        ctUnknown = 0,
        ctQuery = 1,
        ctTable = 2,
        ctStoredProc = 3,
        ctSelect = 4,
        ctInsert = 5,
        ctUpdate = 6,
        ctDelete = 7,
        ctDDL = 8,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TProviderFlag : byte
    {
        pfInUpdate = 0,
        pfInWhere = 1,
        pfInKey = 2,
        pfHidden = 3,
    }
    /// <summary>
    /// Bit n matches TProviderFlag ordinal n. For example, a field used in both the update and the
    /// where clause is pfInUpdate | pfInWhere = 0x3.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TProviderFlag)), TUnitName("Elrevia.Vcl.Db")]
    public enum TProviderFlags : byte
    {
        pfInUpdate = 0x1,
        pfInWhere = 0x2,
        pfInKey = 0x4,
        pfHidden = 0x8,
    }
    /// <summary>
    /// The order here (usUnmodified = 0, usModified = 1) differs from RecordUpdateKind (rtModified
    /// = 0, rtUnmodified = 3), so converting between the two by numeric cast would mismatch kinds.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TUpdateStatus : byte
    {
        usUnmodified = 0,
        usModified = 1,
        usInserted = 2,
        usDeleted = 3,
    }
    /// <summary>
    /// Bit n matches TUpdateStatus ordinal n, so usUnmodified is 0x1. That makes {usUnmodified} a
    /// different value from the empty set 0.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TUpdateStatus)), TUnitName("Elrevia.Vcl.Db")]
    public enum TUpdateStatusSet : byte
    {
        usUnmodified = 0x1,
        usModified = 0x2,
        usInserted = 0x4,
        usDeleted = 0x8,
    }
}
