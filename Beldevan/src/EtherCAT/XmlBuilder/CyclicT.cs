/*
 * Fills the first element of a caller-supplied cyclic array with one frame of seven commands, laid
 * out one after another from offset 16. Most commands are fixed, but the commands at indices 4 and
 * 5 take their data size and count from the node list, split into type 0 and type 100 nodes, and
 * the last command counts all nodes. The input and output lengths in each node's Variabili must be
 * set before Genera runs. Any exception makes Genera return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using Beldevan.EtherCAT.Config;

namespace Beldevan.EtherCAT.XmlBuilder
{
    class CyclicT
    {
        EtherCATConfigConfigCyclic[] _cyclic;
        List<SingoloNodo> _nodi;

        /// <summary>
        /// Keeps references to the caller's array and list, so Genera writes its result into the
        /// array the caller holds.
        /// </summary>
        public CyclicT(EtherCATConfigConfigCyclic[] cyclic, List<SingoloNodo> cards)
        {
            _cyclic = cyclic;
            _nodi = cards;
        }

        /// <summary>
        /// Needs _cyclic to have at least one slot; a null or empty array throws inside the try and
        /// yields false, and anything built before the exception stays in place.
        /// </summary>
        public bool Genera()
        {
            try
            {
                _cyclic[0] = new EtherCATConfigConfigCyclic();

                if (_cyclic[0].Frame == null) { _cyclic[0].Frame = new EtherCATConfigConfigCyclicFrame[1]; }
                _cyclic[0].Frame[0] = new EtherCATConfigConfigCyclicFrame();
                if (_cyclic[0].Frame[0].Cmd == null) _cyclic[0].Frame[0].Cmd = new EtherCATConfigConfigCyclicFrameCmd[7];
                for (int i = 0; i < 7; i++) { _cyclic[0].Frame[0].Cmd[i] = new EtherCATConfigConfigCyclicFrameCmd(); }
                // Running offset: each command takes 12 bytes plus its data length, so with the
                // fixed sizes the first four commands start at 16, 32, 52 and 72, and the fifth at
                // 85.
                int addr = 16;
                EtherCATConfigConfigCyclicFrameCmd cmd = _cyclic[0].Frame[0].Cmd[0];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 0;
                // Items and ItemsElementName are paired by index, so the first value is written as
                // Adp and the second as Ado.
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x0900 };
                cmd.Item = 4;
                cmd.InputOffs = cmd.OutputOffs = addr;
                addr += 0xC + (int)cmd.Item;

                cmd = _cyclic[0].Frame[0].Cmd[1];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 13;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x0910 };
                cmd.Item = 8;
                cmd.InputOffs = cmd.OutputOffs = addr;
                addr += 0xC + (int)cmd.Item;

                cmd = _cyclic[0].Frame[0].Cmd[2];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 2;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x0910 };
                cmd.Item = 8;
                cmd.InputOffs = cmd.OutputOffs = addr;
                addr += 0xC + (int)cmd.Item;

                cmd = _cyclic[0].Frame[0].Cmd[3];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 10;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Addr };
                cmd.Items = new int[] { 0x09000000 };
                cmd.Item = 1;
                cmd.InputOffs = cmd.OutputOffs = addr;
                addr += 0xC + (int)cmd.Item;

                cmd = _cyclic[0].Frame[0].Cmd[4];
                // Unlike the other commands, this one and the next are listed only for SAFEOP and
                // OP.
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[] { EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 12;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Addr };
                cmd.Items = new int[] { 0x01000000 };
                
                int counter = 0;
                int size = 0;
                // Sums, over type-0 nodes only, the larger of each node's input and output length;
                // for two such nodes with lengths (2 in, 1 out) and (4 in, 4 out), Item becomes 6
                // and Cnt becomes 2 × 3 = 6.
                foreach (SingoloNodo s in _nodi)
                {
                    if (s.Type == 0)
                    {
                        size += Math.Max(s.Variabili.LenghtBytesInput, s.Variabili.LenghtBytesOutput);
                        counter++;
                    }
                }
                cmd.Item = size;
                // With no nodes of this type, both Item and Cnt are 0 and the next command starts
                // 12 bytes later.
                cmd.Cnt = counter * 3;
                cmd.CntSpecified = true;
                cmd.InputOffs = cmd.OutputOffs = addr;
                addr += 0xC + (int)cmd.Item;

                cmd = _cyclic[0].Frame[0].Cmd[5];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[] { EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 12;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Addr };
                cmd.Items = new int[] { 0x01000800 };

                size = 0;
                counter = 0;
                // Same sum as above but over type-100 nodes; nodes of any other type count toward
                // neither command.
                foreach (SingoloNodo s in _nodi)
                {
                    if (s.Type == 100)
                    {
                        size += Math.Max(s.Variabili.LenghtBytesInput, s.Variabili.LenghtBytesOutput);
                        counter++;
                    }
                }
                cmd.Item = size;
                cmd.Cnt = counter * 3;
                cmd.CntSpecified = true;
                cmd.InputOffs = cmd.OutputOffs = addr;
                addr += 0xC + (int)cmd.Item;

                cmd = _cyclic[0].Frame[0].Cmd[6];
                cmd.State = new EtherCATConfigConfigCyclicFrameCmdState[] { EtherCATConfigConfigCyclicFrameCmdState.INIT, EtherCATConfigConfigCyclicFrameCmdState.SAFEOP, EtherCATConfigConfigCyclicFrameCmdState.OP };
                cmd.Comment = "cyclic cmd";
                cmd.Cmd = 7;
                cmd.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Adp, ItemsChoiceType2.Ado };
                cmd.Items = new int[] { 0, 0x0130 };
                cmd.Item = 2;
                // Counts every node, whatever its type.
                cmd.Cnt = _nodi.Count;
                cmd.CntSpecified = true;
                cmd.InputOffs = cmd.OutputOffs = addr;
                addr += 0xC + (int)cmd.Item;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
