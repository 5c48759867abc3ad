/*
 * Builds the cyclic section of an EtherCAT configuration. The constructor keeps the caller's array
 * and node list, and Genera fills slot 0 of that array with one frame of seven commands. Each
 * command gets its states, its addressing items, its data length and a running input/output
 * offset. The fifth and sixth commands size themselves from the nodes of type 0 and type 100.
 * Genera turns any exception into a false result, so callers must check it before using the array.
 */
using Beldevan.EtherCAT.Config;
using System;
using System.Collections.Generic;



namespace Beldevan.EtherCAT.XmlBuilder
{
    class CyclicTwincatT
    {
        /// <summary>
        /// Shared with the caller: Genera writes its result into element 0 of this array, so the
        /// array must hold at least one slot.
        /// </summary>
        EtherCATConfigConfigCyclic[] _cyclic;
        List<SingoloNodo> _nodi;

        public CyclicTwincatT(EtherCATConfigConfigCyclic[] cyclic, List<SingoloNodo> cards)
        {
            _cyclic = cyclic;
            _nodi = cards;
        }

        /// <summary>
        /// Returns true once all seven commands of the single frame are filled in.
        /// </summary>
        public bool Genera()
        {
            try
            {
                // Slot 0 is replaced with a fresh object, so Frame and Cmd are null here and the
                // checks below always allocate; anything the caller had in slot 0 is discarded.
                _cyclic[0] = new EtherCATConfigConfigCyclic();
                if (_cyclic[0].Frame == null)
                    _cyclic[0].Frame = new EtherCATConfigConfigCyclicFrame[1];

                _cyclic[0].Frame[0] = new EtherCATConfigConfigCyclicFrame();

                if (_cyclic[0].Frame[0].Cmd == null)
                    _cyclic[0].Frame[0].Cmd = new EtherCATConfigConfigCyclicFrameCmd[7];

                for (int I = 0; I < 7; ++I)
                    _cyclic[0].Frame[0].Cmd[I] = new EtherCATConfigConfigCyclicFrameCmd();

                // Offsets start at 0x10, and each command moves the offset on by its data length
                // plus 12. Traced through, the first five commands land at 16, 32, 52, 72 and 85,
                // and the last two shift by the summed node data lengths.
                int offset = 0x10;
                // primo elemento
                EtherCATConfigConfigCyclicFrameCmd cmd = _cyclic[0].Frame[0].Cmd[0];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[3] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 0;
                // ItemsElementName and Items are parallel arrays: each name tags the value at the
                // same index, here Adp with 0 and Ado with 0x900.
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x900 };
                cmd.Item = 4;        // seconda seconda word WcState (So numerazione da zero ...)
                cmd.InputOffs = cmd.OutputOffs = offset;
                offset += 12 + (int)cmd.Item;        // offset è dimensione campo + header pacchetto

                cmd = _cyclic[0].Frame[0].Cmd[1];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[3] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 0xd;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x910 };
                cmd.Item = 0x8;      // terza seconda word WcState (So numerazione da zero ...)
                cmd.InputOffs = cmd.OutputOffs = offset;
                offset += 12 + (int)cmd.Item;        // offset è dimensione campo + header pacchetto

                cmd = _cyclic[0].Frame[0].Cmd[2];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[3] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 0x02;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x910 };
                cmd.Item = 0x8;        // seconda word WcState (So numerazione da zero ...)
                cmd.InputOffs = cmd.OutputOffs = offset;
                offset += 12 + (int)cmd.Item;        // offset è dimensione campo + header pacchetto

                cmd = _cyclic[0].Frame[0].Cmd[3];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[3] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 0xa;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Addr };
                cmd.Items = new int[] { 0x09000000 };
                cmd.Item = 0x1;
                cmd.InputOffs = cmd.OutputOffs = offset;
                offset += 12 + (int)cmd.Item;        // offset è dimensione campo + header pacchetto

                cmd = _cyclic[0].Frame[0].Cmd[4];
                // Unlike the others, the two node data commands list only SAFEOP and OP, not INIT.
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[2] { EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 0xc;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Addr };
                cmd.Items = new int[] { 0x01000000 };
                int c1 = 0, c2 = 0;
                // Sums, over nodes of Type 0, the larger of each node's input and output byte
                // counts, and counts those nodes. For example, two nodes with 4/2 and 6/8 bytes
                // give Item 12 and Cnt 6. A null node list or a null Variabili throws, and Genera
                // then returns false.
                foreach (SingoloNodo nn in _nodi)
                    if (nn.Type == 0)
                    {
                        c1 += Math.Max(nn.Variabili.LenghtBytesInput, nn.Variabili.LenghtBytesOutput);
                        ++c2;
                    }

                cmd.Item = c1;
                cmd.Cnt = c2 * 3;
                cmd.CntSpecified = true;
                cmd.InputOffs = cmd.OutputOffs = offset;
                offset += 12 + (int)cmd.Item;        // offset è dimensione campo + header pacchetto

                cmd = _cyclic[0].Frame[0].Cmd[5];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[2] { EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 0xc;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Addr };
                cmd.Items = new int[] { 0x01000800 };

                c1 = 0; c2 = 0;
                // Same sum and count as above, but over nodes of Type 100; this block's offset
                // comes right after the Type 0 block.
                foreach (SingoloNodo nn in _nodi)
                    if (nn.Type == 100)
                    {
                        c1 += Math.Max(nn.Variabili.LenghtBytesInput, nn.Variabili.LenghtBytesOutput);
                        ++c2;
                    }

                cmd.Item = c1;
                cmd.Cnt = c2 * 3;
                cmd.CntSpecified = true;
                cmd.InputOffs = cmd.OutputOffs = offset;
                offset += 12 + (int)cmd.Item;        // offset è dimensione campo + header pacchetto          

                cmd = _cyclic[0].Frame[0].Cmd[6];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[3] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 7;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x130 };
                cmd.Item = 2;
                // Counts every node in the list, whatever its Type.
                cmd.Cnt = _nodi.Count;
                cmd.CntSpecified = true;
                cmd.InputOffs = cmd.OutputOffs = offset;
                // The final offset is not kept; only the per-command offsets assigned above
                // remain.
                offset += 12 + (int)cmd.Item;        // offset è dimensione campo + header pacchetto                 
            }
            catch (Exception)
            {
                // Slot 0 may already be partly built when this is reached, because it was assigned
                // before the step that failed.
                return false;
            }

            return true;
        }
    }
}
