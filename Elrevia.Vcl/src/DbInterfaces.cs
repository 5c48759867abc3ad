/*
 * Declares three interfaces: one pumps pending application messages, one keeps a session's list of
 * passwords, and one is the provider-facing contract for running commands and transactions and for
 * reading table, key and parameter metadata. Each carries a fixed GUID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.System;

namespace Elrevia.Vcl
{
    /// <summary>
    /// The Guid attribute fixes this interface's identifier, so lookups by GUID keep working across
    /// builds.
    /// </summary>
    [TUnitName("Elrevia.Vcl.Db")]
    [Guid("FAA0DF76-EC6A-48AA-9754-2D36DF815C0D")]
    public interface IDBApplication
    {
        void ProcessMessages();
    }
    [TUnitName("Elrevia.Vcl.Db")]
    [Guid("CC2448FB-B672-4BA2-93F7-77CBEDA815FE")]
    public interface IDBSession
    {
        /// <summary>
        /// The passwords are marked [In], so they go one way into the session. RemoveAllPasswords
        /// empties the list without needing to know each entry.
        /// </summary>
        void AddPassword([In] string APassword);
        void RemovePassword([In] string APassword);
        void RemoveAllPasswords();
    }
    [TUnitName("Elrevia.Vcl.Db")]
    [Guid("7AF8F684-0660-47B5-A1B3-E168D2ACB908")]
    public interface IProviderSupport
    {
        void PSEndTransaction(bool Commit);
        void PSExecute();
        /// <summary>
        /// Returns an int and can also hand back a result set through the ref ResultSet argument,
        /// so callers must read both after the call.
        /// </summary>
        int PSExecuteStatement([In] string ASQL, TParams AParams, ref object ResultSet);
        void PSGetAttributes(TList List);
        string PSGetCommandText();
        TPSCommandType PSGetCommandType();
        TIndexDef PSGetDefaultOrder();
        string PSGetKeyFields();
        TParams PSGetParams();
        string PSGetQuoteChar();
        string PSGetTableName();
        /// <summary>
        /// Takes the raised exception and the previous EUpdateError, so an implementation can link
        /// or replace the earlier error when building the new one.
        /// </summary>
        EUpdateError PSGetUpdateException(Exception E, EUpdateError Prev);
        bool PSInTransaction();
        bool PSIsSQLBased();
        bool PSIsSQLSupported();
        void PSReset();
        void PSSetParams(TParams AParams);
        void PSSetCommandText([In] string CommandText);
        void PSStartTransaction();
    }
}
