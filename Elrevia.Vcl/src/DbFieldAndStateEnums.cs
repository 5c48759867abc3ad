/*
 * Declares the field-type, dataset-state, SQL-token and update-handling enums, along with bit-set
 * forms of several of them. Most [Flags] enums map each member of a TSetElementType enum to 1 <<
 * ordinal, but a few cover only part of the source enum and start their bits at an offset. For
 * example, ExtendedFieldTypeSet starts at ftBCD and LargeFieldTypeFlags at ftWideString. Two
 * subrange enums, TBlobType and TSQLCommandType, reuse the numbers of their parent enum so values
 * carry over unchanged. These are type definitions only, with no state or call order.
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
    /// Field-type ordinals 0 to 41. The set types and the TBlobType subrange below all take their
    /// numbers or bit positions from these values, so inserting or renumbering a member would shift
    /// every one of them.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TFieldType : byte
    {
        ftUnknown = 0,
        ftString = 1,
        ftSmallint = 2,
        ftInteger = 3,
        ftWord = 4,
        ftBoolean = 5,
        ftFloat = 6,
        ftCurrency = 7,
        ftBCD = 8,
        ftDate = 9,
        ftTime = 10,
        ftDateTime = 11,
        ftBytes = 12,
        ftVarBytes = 13,
        ftAutoInc = 14,
        ftBlob = 15,
        ftMemo = 16,
        ftGraphic = 17,
        ftFmtMemo = 18,
        ftParadoxOle = 19,
        ftDBaseOle = 20,
        ftTypedBinary = 21,
        ftCursor = 22,
        ftFixedChar = 23,
        ftWideString = 24,
        ftLargeint = 25,
        ftADT = 26,
        ftArray = 27,
        ftReference = 28,
        ftDataSet = 29,
        ftOraBlob = 30,
        ftOraClob = 31,
        ftVariant = 32,
        ftInterface = 33,
        ftIDispatch = 34,
        ftGuid = 35,
        ftTimeStamp = 36,
        ftFMTBcd = 37,
        ftFixedWideChar = 38,
        ftWideMemo = 39,
        ftOraTimeStamp = 40,
        ftOraInterval = 41,
    }
    /// <summary>
    /// Thirteen states, 0 to 12. dsInactive is 0, so a default value means an inactive dataset.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TDataSetState : byte
    {
        dsInactive = 0,
        dsBrowse = 1,
        dsEdit = 2,
        dsInsert = 3,
        dsSetKey = 4,
        dsCalcFields = 5,
        dsFilter = 6,
        dsNewValue = 7,
        dsOldValue = 8,
        dsCurValue = 9,
        dsBlockRead = 10,
        dsInternalCalc = 11,
        dsOpening = 12,
    }
    /// <summary>
    /// Covers all thirteen TDataSetState values at bit 1 &lt;&lt; ordinal. It needs a ushort
    /// because dsOpening (ordinal 12) is 0x1000, which does not fit in a byte.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TDataSetState))]
    public enum ExtendedDataSetStateFlags : ushort
    {
        dsInactive = 0x1,
        dsBrowse = 0x2,
        dsEdit = 0x4,
        dsInsert = 0x8,
        dsSetKey = 0x10,
        dsCalcFields = 0x20,
        dsFilter = 0x40,
        dsNewValue = 0x80,
        dsOldValue = 0x100,
        dsCurValue = 0x200,
        dsBlockRead = 0x400,
        dsInternalCalc = 0x800,
        dsOpening = 0x1000,
    }
    /// <summary>
    /// The bits are offset by 8 from TFieldType ordinals: bit = 1 &lt;&lt; (ordinal − 8). So ftBCD
    /// (8) is 0x1 and ftOraInterval (41) is 1 &lt;&lt; 33 = 0x200000000. Types ftUnknown through
    /// ftCurrency have no bit. A ulong is required because bits above 31 are used.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TFieldType))]
    public enum ExtendedFieldTypeSet : ulong
    {
        ftBCD = 0x1,
        ftDate = 0x2,
        ftTime = 0x4,
        ftDateTime = 0x8,
        ftBytes = 0x10,
        ftVarBytes = 0x20,
        ftAutoInc = 0x40,
        ftBlob = 0x80,
        ftMemo = 0x100,
        ftGraphic = 0x200,
        ftFmtMemo = 0x400,
        ftParadoxOle = 0x800,
        ftDBaseOle = 0x1000,
        ftTypedBinary = 0x2000,
        ftCursor = 0x4000,
        ftFixedChar = 0x8000,
        ftWideString = 0x10000,
        ftLargeint = 0x20000,
        ftADT = 0x40000,
        ftArray = 0x80000,
        ftReference = 0x100000,
        ftDataSet = 0x200000,
        ftOraBlob = 0x400000,
        ftOraClob = 0x800000,
        ftVariant = 0x1000000,
        ftInterface = 0x2000000,
        ftIDispatch = 0x4000000,
        ftGuid = 0x8000000,
        ftTimeStamp = 0x10000000,
        ftFMTBcd = 0x20000000,
        ftFixedWideChar = 0x40000000,
        ftWideMemo = 0x80000000,
        ftOraTimeStamp = 0x100000000,
        ftOraInterval = 0x200000000,
    }
    /// <summary>
    /// Full set over TFieldType at bit = 1 &lt;&lt; ordinal. For example, ftString (1) is 0x2 and
    /// ftOraInterval (41) is 1 &lt;&lt; 41 = 0x20000000000. The same field type therefore has
    /// different bit values here and in ExtendedFieldTypeSet, so values from the two sets must not
    /// be mixed.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TFieldType))]
    public enum FieldTypeSet : ulong
    {
        ftUnknown = 0x1,
        ftString = 0x2,
        ftSmallint = 0x4,
        ftInteger = 0x8,
        ftWord = 0x10,
        ftBoolean = 0x20,
        ftFloat = 0x40,
        ftCurrency = 0x80,
        ftBCD = 0x100,
        ftDate = 0x200,
        ftTime = 0x400,
        ftDateTime = 0x800,
        ftBytes = 0x1000,
        ftVarBytes = 0x2000,
        ftAutoInc = 0x4000,
        ftBlob = 0x8000,
        ftMemo = 0x10000,
        ftGraphic = 0x20000,
        ftFmtMemo = 0x40000,
        ftParadoxOle = 0x80000,
        ftDBaseOle = 0x100000,
        ftTypedBinary = 0x200000,
        ftCursor = 0x400000,
        ftFixedChar = 0x800000,
        ftWideString = 0x1000000,
        ftLargeint = 0x2000000,
        ftADT = 0x4000000,
        ftArray = 0x8000000,
        ftReference = 0x10000000,
        ftDataSet = 0x20000000,
        ftOraBlob = 0x40000000,
        ftOraClob = 0x80000000,
        ftVariant = 0x100000000,
        ftInterface = 0x200000000,
        ftIDispatch = 0x400000000,
        ftGuid = 0x800000000,
        ftTimeStamp = 0x1000000000,
        ftFMTBcd = 0x2000000000,
        ftFixedWideChar = 0x4000000000,
        ftWideMemo = 0x8000000000,
        ftOraTimeStamp = 0x10000000000,
        ftOraInterval = 0x20000000000,
    }
    /// <summary>
    /// Ordinal source for TUpdateRecordTypes. Its order starts with rtModified = 0 and puts
    /// rtUnmodified last, unlike TUpdateStatus.
    /// </summary>
    public enum RecordUpdateKind : byte
    {
        rtModified = 0,
        rtInserted = 1,
        rtDeleted = 2,
        rtUnmodified = 3,
    }
    /// <summary>
    /// Only eight field types, with bits offset by 24 from TFieldType: ftWideString (24) is 0x1 and
    /// ftOraClob (31) is 0x80. That fills all eight bits of the byte.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TFieldType))]
    public enum LargeFieldTypeFlags : byte
    {
        ftWideString = 0x1,
        ftLargeint = 0x2,
        ftADT = 0x4,
        ftArray = 0x8,
        ftReference = 0x10,
        ftDataSet = 0x20,
        ftOraBlob = 0x40,
        ftOraClob = 0x80,
    }
    /// <summary>
    /// Bits for TSQLToken ordinals 0 to 15 only (stPredicate = 15 → 0x8000), which fills the
    /// ushort. Tokens from stValue (16) upward have no bit in this set.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TSQLToken))]
    public enum SqlTokenFlags : ushort
    {
        stUnknown = 0x1,
        stTableName = 0x2,
        stFieldName = 0x4,
        stAscending = 0x8,
        stDescending = 0x10,
        stSelect = 0x20,
        stFrom = 0x40,
        stWhere = 0x80,
        stGroupBy = 0x100,
        stHaving = 0x200,
        stUnion = 0x400,
        stPlan = 0x800,
        stOrderBy = 0x1000,
        stForUpdate = 0x2000,
        stEnd = 0x4000,
        stPredicate = 0x8000,
    }
    /// <summary>
    /// Token and section kinds used by the SQL tokenizer. The first sixteen also have bits in
    /// SqlTokenFlags. stUnknown is 0, so an unset token reads as unknown.
    /// </summary>
    [TUnitName("Elrevia.Vcl.DBCommon")]
    public enum TSQLToken : byte
    {
        stUnknown = 0,
        stTableName = 1,
        stFieldName = 2,
        stAscending = 3,
        stDescending = 4,
        stSelect = 5,
        stFrom = 6,
        stWhere = 7,
        stGroupBy = 8,
        stHaving = 9,
        stUnion = 10,
        stPlan = 11,
        stOrderBy = 12,
        stForUpdate = 13,
        stEnd = 14,
        stPredicate = 15,
        stValue = 16,
        stIsNull = 17,
        stIsNotNull = 18,
        stLike = 19,
        stAnd = 20,
        stOr = 21,
        stNumber = 22,
        stAllFields = 23,
        stComment = 24,
        stDistinct = 25,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public delegate void TConnectChangeEvent(object Sender, bool Connecting);
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TDBScreenCursor : byte
    {
        dcrDefault = 0,
        dcrHourGlass = 1,
        dcrSQLWait = 2,
        dcrOther = 3,
    }
    /// <summary>
    /// daFail is 0, so an action that is never assigned is treated as fail.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TDataAction : byte
    {
        daFail = 0,
        daAbort = 1,
        daRetry = 2,
    }
    /// <summary>
    /// Event codes 0 to 14. There is no set form of this enum in the code shown, so each
    /// notification carries exactly one event.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TDataEvent : byte
    {
        deFieldChange = 0,
        deRecordChange = 1,
        deDataSetChange = 2,
        deDataSetScroll = 3,
        deLayoutChange = 4,
        deUpdateRecord = 5,
        deUpdateState = 6,
        deCheckBrowseMode = 7,
        dePropertyChange = 8,
        deFieldListChange = 9,
        deFocusControl = 10,
        deParentScroll = 11,
        deConnectChange = 12,
        deReconcileError = 13,
        deDisabledStateChange = 14,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public delegate void TDataOperation();
    [TUnitName("Elrevia.Vcl.Db")]
    public delegate void TDefUpdateMethod();
    /// <summary>
    /// uaFail is 0, so an update action that is never assigned reads as a failure rather than
    /// uaApplied.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TUpdateAction : byte
    {
        uaFail = 0,
        uaAbort = 1,
        uaSkip = 2,
        uaRetry = 3,
        uaApplied = 4,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TUpdateMode : byte
    {
        upWhereAll = 0,
        upWhereChanged = 1,
        upWhereKeyOnly = 2,
    }
    /// <summary>
    /// Bit n matches RecordUpdateKind ordinal n. For example, modified plus inserted is 0x1 | 0x2 =
    /// 0x3, and rtUnmodified is 0x8.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(RecordUpdateKind)), TUnitName("Elrevia.Vcl.Db")]
    public enum TUpdateRecordTypes : byte
    {
        rtModified = 0x1,
        rtInserted = 0x2,
        rtDeleted = 0x4,
        rtUnmodified = 0x8,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TFieldAttribute : byte
    {
        faHiddenCol = 0,
        faReadonly = 1,
        faRequired = 2,
        faLink = 3,
        faUnNamed = 4,
        faFixed = 5,
    }
    [Serializable, Flags, TSetElementType(typeof(TFieldAttribute)), TUnitName("Elrevia.Vcl.Db")]
    public enum TFieldAttributes : byte
    {
        faHiddenCol = 0x1,
        faReadonly = 0x2,
        faRequired = 0x4,
        faLink = 0x8,
        faUnNamed = 0x10,
        faFixed = 0x20,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TFieldKind : byte
    {
        fkData = 0,
        fkCalculated = 1,
        fkLookup = 2,
        fkInternalCalc = 3,
        fkAggregate = 4,
    }
    /// <summary>
    /// Bit n matches TFieldKind ordinal n. For example, calculated plus lookup is 0x2 | 0x4 = 0x6.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TFieldKind)), TUnitName("Elrevia.Vcl.Db")]
    public enum TFieldKinds : byte
    {
        fkData = 0x1,
        fkCalculated = 0x2,
        fkLookup = 0x4,
        fkInternalCalc = 0x8,
        fkAggregate = 0x10,
    }
    /// <summary>
    /// A subrange of TFieldType from 15 to 39, with each member holding its parent's number, so a
    /// cast in either direction keeps the same type. ftOraTimeStamp (40) and ftOraInterval (41)
    /// fall outside it.
    /// </summary>
    [TSubrange, TUnitName("Elrevia.Vcl.Db"), TUInt32Subrange(15u, 39u, typeof(TFieldType))]
    public enum TBlobType : byte
    {
        ftBlob = 15,
        ftMemo = 16,
        ftGraphic = 17,
        ftFmtMemo = 18,
        ftParadoxOle = 19,
        ftDBaseOle = 20,
        ftTypedBinary = 21,
        ftCursor = 22,
        ftFixedChar = 23,
        ftWideString = 24,
        ftLargeint = 25,
        ftADT = 26,
        ftArray = 27,
        ftReference = 28,
        ftDataSet = 29,
        ftOraBlob = 30,
        ftOraClob = 31,
        ftVariant = 32,
        ftInterface = 33,
        ftIDispatch = 34,
        ftGuid = 35,
        ftTimeStamp = 36,
        ftFMTBcd = 37,
        ftFixedWideChar = 38,
        ftWideMemo = 39,
    }
    /// <summary>
    /// A subrange 1 to 3 of TPSCommandType with matching numbers. It excludes ctUnknown (0), so a
    /// zero value is not a named member here.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db"), TUInt32Subrange(1u, 3u, typeof(TPSCommandType)), TSubrange]
    public enum TSQLCommandType : byte
    {
        ctQuery = 1,
        ctTable = 2,
        ctStoredProc = 3,
    }
    [TUnitName("Elrevia.Vcl.Db")]
    public enum TAutoRefreshFlag : byte
    {
        arNone = 0,
        arAutoInc = 1,
        arDefault = 2,
    }
    /// <summary>
    /// Bits for only the first eight TDataSetState values (dsInactive 0x1 to dsNewValue 0x80),
    /// which fills the byte. Use ExtendedDataSetStateFlags when dsOldValue or later states are
    /// needed.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TDataSetState))]
    public enum DataSetStateFlags : byte
    {
        dsInactive = 0x1,
        dsBrowse = 0x2,
        dsEdit = 0x4,
        dsInsert = 0x8,
        dsSetKey = 0x10,
        dsCalcFields = 0x20,
        dsFilter = 0x40,
        dsNewValue = 0x80,
    }
    /// <summary>
    /// Selects positive, negative or zero, in that order 0 to 2.
    /// </summary>
    [TUnitName("Elrevia.Vcl.FMTBcd")]
    public enum TFormatSection : byte
    {
        sectionPositive = 0,
        sectionNegative = 1,
        sectionZero = 2,
    }
}
