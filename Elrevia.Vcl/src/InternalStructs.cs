/*
 * Declares small internal value types that bundle related values into one struct: SQL tokenizer
 * state, SQL command details, a single result string, filer holders and position-length pairs. All
 * use LayoutKind.Auto, so the runtime may reorder their fields, and none of them should be passed
 * where a fixed memory layout is expected.
 */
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
    [StructLayout( LayoutKind.Auto )]
    internal struct SqlTokenizerState {
        public string SQL;
        public TSQLToken CurSection;
        public bool DotStart;
        public int TokenStart;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct SqlCommandInfo {
        public TParams Params;
        public string QuoteChar;
        public bool Native;
        public string SQL;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct ResultBox {
        public string Result;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct ReaderFilerHolder {
        public TFiler Filer;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct WriterFilerHolder {
        public TFiler Filer;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct BindingState {
        public bool Binding;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct DataEventInfo {
        public object Info;
        public TDataEvent Event;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct NameValueChange {
        public string OldName;
        public string Value;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct SqlOriginCursor {
        public int Current;
        public int Len;
        public string Origin;
    }

    [StructLayout( LayoutKind.Auto )]
    internal struct PositionLength {
        public int P;
        public int Len;
    }
}
