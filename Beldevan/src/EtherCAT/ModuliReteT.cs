/*
 * Describes a network of nodes for configuration: SingoloNodo holds a node's type and its counts
 * of DI8, DO8, ENC, AI2 and AO2 groups, either parsed from a description string or passed in
 * directly, and NodiRete keeps the nodes in an ordered list. NodiRete.IsEqual checks the list
 * lengths first and then compares each pair of nodes in order through SingoloNodo.IsEqual. Each
 * node also carries a CalcolatiT whose values, such as addresses and byte lengths, are filled in
 * after the node is built. Its setters keep a byte-array copy of each number in step with it, and
 * none of these values take part in the equality check.
 */
using System;
using System.Collections.Generic;

namespace Beldevan.EtherCAT
{
    [Serializable()]
    public class SingoloNodo
    {
        int _type; //type dello slave... 0 per slave IO e 100 per slave EC motors
        
        int _cfg8diqty; //numero totale di gruppi di 8 DI 
        int _cfg8doqty; //numero totale di gruppi di 8 DO 
        int _cfgencqty; //numero totale di encoders 
        int _cfg2aiqty; //numero totale di AI2
        int _cfg2aoqty; //numero totale di AO2

        string _strDescr; //descrizione generale del nodo (da utilizzare solo in fase di aggiunta di nuovo nodo)

        /// <summary>
        /// Holds computed data for the node and is created fresh for every instance; IsEqual
        /// ignores it, so two nodes with different computed addresses still compare equal.
        /// </summary>
        internal CalcolatiT Variabili = new CalcolatiT();

        public SingoloNodo()
        {
        }
        /// <summary>
        /// Builds the counts from the description unless the type is 100; a null or empty
        /// description leaves all counts at their default of zero, and in every case the
        /// description itself is stored unchanged.
        /// </summary>
        public SingoloNodo(int type, string strDescr)
        {
            _type = type;
            // Type 100 skips parsing entirely, so any description given with it is kept but
            // contributes no counts.
            if (type == 100)
            {
                _cfg8diqty = 0;
                _cfg8doqty = 0;
                _cfgencqty = 0;
                _cfg2aiqty = 0;
                _cfg2aoqty = 0;
            }
            else if (strDescr != null && strDescr != "")
            {
                // Expects entries of the form "N-TAG" separated by '|'; for example
                // "2-DI8|1-ENC|1-DI8" gives three DI8 groups and one encoder, because repeated
                // tags add up.
                string[] arrDescr = strDescr.Split('|');
                string[] arrA;
                int a = 0;
                
                _cfg8diqty = 0;
                _cfg8doqty = 0;
                _cfgencqty = 0;
                _cfg2aiqty = 0;
                _cfg2aoqty = 0;
                
                foreach (string s in arrDescr)
                {
                    arrA = s.Split('-');
                    a = 0;
                    // Entries that do not split into exactly two parts, or whose count is not an
                    // integer, are skipped silently; "-1-DI8" splits into three parts and is
                    // skipped too.
                    if (arrA.Length == 2 && int.TryParse(arrA[0], out a))
                    {
                        // Tags are matched exactly and case-sensitively, so an unknown tag such as
                        // "di8" or "AI4" adds nothing.
                        switch (arrA[1])
                        {
                            case "DI8":
                                _cfg8diqty += a;
                                break;
                            case "DO8":
                                _cfg8doqty += a;
                                break;
                            case "ENC":
                                _cfgencqty += a;
                                break;
                            case "AI2":
                                _cfg2aiqty += a;
                                break;
                            case "AO2":
                                _cfg2aoqty += a;
                                break;
                        }
                    }
                }
            }
            _strDescr = strDescr;
        }
        /// <summary>
        /// Takes the counts as given, with no parsing and no check against the type or description,
        /// so a type-100 node can be built with nonzero counts here.
        /// </summary>
        public SingoloNodo(int type, int cfg8DIQty, int cfg8DOQty, int cfgENCQty, int cfg2AIQty, int cfg2AOQty, string strDescr)
        {
            _type = type;
            _cfg8diqty = cfg8DIQty;
            _cfg8doqty = cfg8DOQty;
            _cfgencqty = cfgENCQty;
            _cfg2aiqty = cfg2AIQty;
            _cfg2aoqty = cfg2AOQty;
            _strDescr = strDescr;
        }

        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public int Cfg8DiQty
        {
            get { return _cfg8diqty; }
            set { _cfg8diqty = value; }
        }
        public int Cfg8DoQty
        {
            get { return _cfg8doqty; }
            set { _cfg8doqty = value; }
        }
        public int CfgEncQty
        {
            get { return _cfgencqty; }
            set { _cfgencqty = value; }
        }
        public int Cfg2AiQty
        {
            get { return _cfg2aiqty; }
            set { _cfg2aiqty = value; }
        }
        public int Cfg2AoQty
        {
            get { return _cfg2aoqty; }
            set { _cfg2aoqty = value; }
        }
        public string StrDescr
        {
            get { return _strDescr; }
            set { _strDescr = value; }
        }

        /// <summary>
        /// Requires other to be non-null; compares the description, the type and the five counts,
        /// returning false at the first difference.
        /// </summary>
        internal bool IsEqual(SingoloNodo other)
        {
            //confronto gli elementi di config che stan dentro node... 
            if (other.StrDescr != this.StrDescr) return false;

            if (other.Type != this.Type) return false;

            if (other.CfgEncQty != this.CfgEncQty) return false;
            if (other.Cfg8DoQty != this.Cfg8DoQty) return false;
            if (other.Cfg8DiQty != this.Cfg8DiQty) return false;
            if (other.Cfg2AoQty != this.Cfg2AoQty) return false;
            if (other.Cfg2AiQty != this.Cfg2AiQty) return false;

            return true;

        }
    }

    [Serializable()]
    public class NodiRete
    {
        List<SingoloNodo> _nodi;

        public NodiRete()
        {
            _nodi = new List<SingoloNodo>();
        }
           
        public List<SingoloNodo> Nodi
        {
            get { return _nodi; }
            set { _nodi = value; }
        }

        internal bool IsEqual(NodiRete other)
        {
            // A length mismatch returns false before any node is looked at; both lists must be
            // non-null.
            if (this.Nodi.Count != other.Nodi.Count) return false; //compare numero elementi

            // Order matters: the same nodes in a different order compare unequal.
            for (int i = 0; i < this.Nodi.Count; i++) //compare sigoli valori
            {
                if (!this.Nodi[i].IsEqual(other.Nodi[i])) return false;
            }
            return true;
        }

    }


    /// <summary>
    /// Stores per-node values set after the node is built; the setters for addresses and lengths
    /// also refresh a matching byte array through Utili.Converti.ConvIntToBytes, two bytes for the
    /// physical and incremental addresses and the lengths, four for the logical addresses.
    /// </summary>
    public class CalcolatiT
    {
        Dictionary<string, Info.EtherCATInfoDescriptionsModule> _objDict;

        Info.EtherCATInfo _ecatInfo;
        public Info.EtherCATInfo EcatInfo
        {
            get { return _ecatInfo; }
            set { _ecatInfo = value; }
        }

        string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        int _phisicalAddress = 0;
        public int PhysicalAddress
        {
            get { return _phisicalAddress; }
            set
            {
                _phisicalAddress = value;
                // Replaces the byte array on every set; until the first set BytePhysicalAddress is
                // null, because its field has no initializer.
                _bytePhysicalAddress = Utili.Converti.ConvIntToBytes(_phisicalAddress, 2, true);
            }
        }

        byte[] _bytePhysicalAddress;
        public byte[] BytePhysicalAddress
        {
            get { return _bytePhysicalAddress; }
        }

        int _incrementalAddress = 0;
        public int IncrementalAddress
        {
            get { return _incrementalAddress; }
            set
            {
                _incrementalAddress = value;
                _byteIncrementalAddress = Utili.Converti.ConvIntToBytes(_incrementalAddress, 2, true);
            }
        }

        /// <summary>
        /// Starts as a zero-filled 2-byte array, so the byte form can be read before
        /// IncrementalAddress is ever set.
        /// </summary>
        byte[] _byteIncrementalAddress = new byte[2];
        public byte[] ByteIncrementalAddress
        {
            get { return _byteIncrementalAddress; }
        }

        bool _referenceClock;
        public bool ReferenceClock
        {
            get { return _referenceClock; }
            set { _referenceClock = value; }
        }

        /// <summary>
        /// Starts at -1, unlike the other integer values here, which start at 0.
        /// </summary>
        int _previousPort = -1;
        public int PreviousPort
        {
            get { return _previousPort; }
            set { _previousPort = value; }
        }

        int _indexInFamily = 0;
        public int IndexInFamily
        {
            get { return _indexInFamily; }
            set { _indexInFamily = value; }
        }

        /// <summary>
        /// Unlike the address setters above, these start-address arrays are assigned directly and
        /// are not derived from any integer property.
        /// </summary>
        byte[] _bytePhysicalStartAddressInput = new byte[2];
        public byte[] BytePhysicalStartAddressInput
        {
            get { return _bytePhysicalStartAddressInput; }
            set { _bytePhysicalStartAddressInput = value; }
        }

        byte[] _bytePhysicalStartAddressOutput = new byte[2];
        public byte[] BytePhysicalStartAddressOutput
        {
            get { return _bytePhysicalStartAddressOutput; }
            set { _bytePhysicalStartAddressOutput = value; }
        }

        /// <summary>
        /// CyclicT.Genera takes the larger of this and LenghtBytesInput for each node when sizing
        /// its commands, so both must be set before it runs.
        /// </summary>
        int _lenghtBytesOutput;
        public int LenghtBytesOutput
        {
            get { return _lenghtBytesOutput; }
            set
            {
                _lenghtBytesOutput = value;
                _byteLenghtBytesOutput = Utili.Converti.ConvIntToBytes(_lenghtBytesOutput, 2, true);
            }
        }

        byte[] _byteLenghtBytesOutput = new byte[2];
        public byte[] ByteLenghtBytesOutput
        {
            get { return _byteLenghtBytesOutput; }
        }

        int _lenghtBytesInput;
        public int LenghtBytesInput
        {
            get { return _lenghtBytesInput; }
            set
            {
                _lenghtBytesInput = value;
                _byteLenghtBytesInput = Utili.Converti.ConvIntToBytes(_lenghtBytesInput, 2, true);
            }
        }

        /// <summary>
        /// No initializer, so ByteLenghtBytesInput returns null until LenghtBytesInput is set,
        /// while ByteLenghtBytesOutput already returns two zero bytes.
        /// </summary>
        byte[] _byteLenghtBytesInput;
        public byte[] ByteLenghtBytesInput
        {
            get { return _byteLenghtBytesInput; }
        }

        /// <summary>
        /// Logical addresses use a 4-byte array, unlike the 2-byte physical and incremental
        /// addresses.
        /// </summary>
        int _logicalStartAddressInput;
        public int LogicalStartAddressInput
        {
            get { return _logicalStartAddressInput; }
            set
            {
                _logicalStartAddressInput = value;
                _byteLogicalStartAddressInput = Utili.Converti.ConvIntToBytes(_logicalStartAddressInput, 4, true);
            }
        }
        byte[] _byteLogicalStartAddressInput = new byte[4];
        public byte[] ByteLogicalStartAddressInput
        {
            get { return _byteLogicalStartAddressInput; }
        }

        int _logicalStartAddressOutput;
        public int LogicalStartAddressOutput
        {
            get { return _logicalStartAddressOutput; }
            set
            {
                _logicalStartAddressOutput = value;
                _byteLogicalStartAddressOutput = Utili.Converti.ConvIntToBytes(_logicalStartAddressOutput, 4, true);
            }
        }
        byte[] _byteLogicalStartAddressOutput = new byte[4];
        public byte[] ByteLogicalStartAddressOutput
        {
            get { return _byteLogicalStartAddressOutput; }
        }

        int _logicalStartAddressMailboxState;
        public int LogicalStartAddressMailboxState
        {
            get { return _logicalStartAddressMailboxState; }
            set
            {
                _logicalStartAddressMailboxState = value;
                _byteLogicalStartAddressMailboxState = Utili.Converti.ConvIntToBytes(_logicalStartAddressMailboxState, 4, true);
            }
        }

        byte[] _byteLogicalStartAddressMailboxState = new byte[4];
        public byte[] ByteLogicalStartAddressMailboxState
        {
            get { return _byteLogicalStartAddressMailboxState; }
        }

        int _startIndexIn;
        public int StartIndexIn
        {
            get { return _startIndexIn; }
            set { _startIndexIn = value; }
        }

        int _startIndexOut;
        public int StartIndexOut
        {
            get { return _startIndexOut; }
            set { _startIndexOut = value; }
        }

        public CalcolatiT()
        {
            // The dictionary starts empty; the ObjDict setter can replace it wholesale, including
            // with null.
            _objDict = new Dictionary<string, Info.EtherCATInfoDescriptionsModule>();
        }
        public Dictionary<string, Info.EtherCATInfoDescriptionsModule> ObjDict
        {
            get { return _objDict; }
            set { _objDict = value; }
        }
    }
}
