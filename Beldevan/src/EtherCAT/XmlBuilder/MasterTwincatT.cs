/*
 * Fills in the master section of an EtherCAT configuration object from a list of card
 * descriptions, writing straight into the master instance the caller passes in. Genera runs three
 * builders in a fixed order: master identity and frame header bytes, then the mailbox-state block
 * sized from the cards, then a fixed table of twelve initialisation commands. Each builder catches
 * its own exceptions and reports failure as false, and Genera stops at the first false. Changes
 * made by builders that already ran stay on the master object when a later one fails.
 */
using Beldevan.EtherCAT.Config;
using Beldevan.EtherCAT.Info;
using System;
using System.Collections.Generic;

namespace Beldevan.EtherCAT.XmlBuilder
{
    internal class MasterTwincatT
    {
        /// <summary>
        /// The master object being edited in place; the caller sees every change made through this
        /// reference.
        /// </summary>
        private EtherCATConfigConfigMaster _master;
        /// <summary>
        /// Card descriptions read only by CreateMailboxStates; the list itself is never modified.
        /// </summary>
        private List<SingoloNodo> _cards;

        public MasterTwincatT(EtherCATConfigConfigMaster master, List<SingoloNodo> cards)
        {
            _master = master;
            _cards = cards;
        }

        /// <summary>
        /// Returns false at once if either input is null, leaving the master untouched. An empty
        /// card list is not a failure: no mailbox block is written and the result is true.
        /// </summary>
        public bool Genera()
        {
            if (_master == null || _cards == null)
                return false;

            // Order is fixed: Info first, then MailboxStates, then InitCmds. A failure leaves the
            // earlier sections already written on _master.
            if (CreateInfo() == false)
                return false;

            if (CreateMailboxStates() == false)
                return false;

            if (CreateInitCmds() == false)
                return false;

            return true;
        }

        /// <summary>
        /// Reuses an existing Info object when present, so only the four fields set below are
        /// overwritten and any other Info fields keep their values.
        /// </summary>
        private bool CreateInfo()
        {
            try
            {
                if (_master.Info == null)
                    _master.Info = new EtherCATConfigConfigMasterInfo();

                _master.Info.Name = "BrataTra";
                // Destination, Source and EtherType are fixed byte arrays, identical for every
                // configuration and independent of the cards.
                _master.Info.Destination = new byte[] { 0x01, 0x01, 0x05, 0x01, 0x00, 0x00 };
                _master.Info.Source = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                _master.Info.EtherType = new byte[] { 0xa4, 0x88 };
            }
            catch (Exception)
            {
                // Any exception is reported as false rather than rethrown, so Genera sees only a
                // failed step.
                return false;
            }


            return true;
        }

        /// <summary>
        /// Counts cards rather than FMMU entries, and looks only at the first device of each card's
        /// description.
        /// </summary>
        private bool CreateMailboxStates()
        {
            try
            {
                int countMbox = 0;

                foreach (SingoloNodo sing in _cards)
                {
                    // Throws if any link in this chain is null or Devices is empty; the catch
                    // below turns that into false. Because counting ends before _master is
                    // touched, such a failure leaves MailboxStates as it was.
                    foreach (DeviceTypeFmmu fm in sing.Variabili.EcatInfo.Descriptions.Devices[0].Fmmu)
                    {
                        if (fm.Value == "MBoxState")
                        {
                            countMbox++;
                            // Stopping at the first match counts a card at most once. Example:
                            // three cards, one with two MBoxState entries, one with one, one with
                            // none, give countMbox = 2.
                            break;
                        }
                    }
                }

                // With no matching card, MailboxStates is neither created nor cleared, so a block
                // already on the master keeps its old StartAddr and Count.
                if (countMbox > 0)
                {
                    if (_master.MailboxStates == null)
                        _master.MailboxStates = new EtherCATConfigConfigMasterMailboxStates();

                    // The start address is a fixed constant; only Count depends on the cards.
                    _master.MailboxStates.StartAddr = 0x9000000;
                    _master.MailboxStates.Count = countMbox;
                }

            }
            catch (Exception)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Rebuilds the whole command table on every call, replacing any InitCmds array already on
        /// the master rather than appending to it.
        /// </summary>
        private bool CreateInitCmds()
        {
            try
            {
                if (_master.Info == null)
                    _master.Info = new EtherCATConfigConfigMasterInfo();

                // The array position sets the order of the commands in the generated table; all
                // twelve slots are filled below, so none stays null.
                _master.InitCmds = new ECatCmdType[12];

                _master.InitCmds[0] = new ECatCmdType();
                _master.InitCmds[0].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[0].BeforeSlave = true;
                _master.InitCmds[0].Comment = "read slave count";
                _master.InitCmds[0].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[0].Cmd = 0x07;
                // ItemsElementName and Items are parallel arrays: the first name tags the first
                // value, so Adp pairs with 0 and Ado pairs with the register offset. Both arrays
                // must keep the same length and order.
                _master.InitCmds[0].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[0].Items = new int[] { 0, 0x130 };
                _master.InitCmds[0].Item = new byte[] { 0, 0 };
                // The first two commands use 0 retries; every later command uses 3.
                _master.InitCmds[0].Retries = 0;

                // A second entry with the same settings as entry 0, so this command appears twice
                // in the table.
                _master.InitCmds[1] = new ECatCmdType();
                _master.InitCmds[1].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[1].BeforeSlave = true;
                _master.InitCmds[1].Comment = "read slave count";
                _master.InitCmds[1].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[1].Cmd = 0x07;
                _master.InitCmds[1].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[1].Items = new int[] { 0, 0x130 };
                _master.InitCmds[1].Item = new byte[] { 0, 0 };
                _master.InitCmds[1].Retries = 0;

                _master.InitCmds[2] = new ECatCmdType();
                _master.InitCmds[2].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[2].BeforeSlave = true;
                _master.InitCmds[2].Comment = "enable ECAT IRQ";
                _master.InitCmds[2].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[2].Cmd = 0x08;
                _master.InitCmds[2].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[2].Items = new int[] { 0, 0x200 };
                _master.InitCmds[2].Item = new byte[] { 4, 0 };
                _master.InitCmds[2].Retries = 3;

                _master.InitCmds[3] = new ECatCmdType();
                _master.InitCmds[3].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[3].BeforeSlave = true;
                _master.InitCmds[3].Comment = "clear configured addresses";
                _master.InitCmds[3].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[3].Cmd = 0x08;
                _master.InitCmds[3].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[3].Items = new int[] { 0, 0x010 };
                _master.InitCmds[3].Item = new byte[] { 0, 0 };
                _master.InitCmds[3].Retries = 3;

                _master.InitCmds[4] = new ECatCmdType();
                _master.InitCmds[4].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[4].BeforeSlave = true;
                _master.InitCmds[4].Comment = "clear crc register";
                _master.InitCmds[4].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[4].Cmd = 0x08;
                _master.InitCmds[4].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[4].Items = new int[] { 0, 0x300 };
                // The data written here is eight zero bytes, longer than the two-byte payloads of
                // the earlier commands.
                _master.InitCmds[4].Item = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                _master.InitCmds[4].Retries = 3;

                _master.InitCmds[5] = new ECatCmdType();
                // The only command tied to five transitions; every other entry runs on IP alone.
                _master.InitCmds[5].Transition = new TransitionType[] { TransitionType.IP, TransitionType.PI, TransitionType.BI, TransitionType.SI, TransitionType.OI };
                _master.InitCmds[5].BeforeSlave = true;
                _master.InitCmds[5].Comment = "clear fmmu";
                _master.InitCmds[5].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[5].Cmd = 0x08;
                _master.InitCmds[5].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[5].Items = new int[] { 0, 0x600 };
                // Item receives an int here instead of a byte array, as it also does in entries 6
                // and 7.
                _master.InitCmds[5].Item = 0x100;
                _master.InitCmds[5].Retries = 3;

                _master.InitCmds[6] = new ECatCmdType();
                _master.InitCmds[6].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[6].BeforeSlave = true;
                _master.InitCmds[6].Comment = "clear sm";
                _master.InitCmds[6].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[6].Cmd = 0x08;
                _master.InitCmds[6].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[6].Items = new int[] { 0, 0x800 };
                _master.InitCmds[6].Item = 0x100;
                _master.InitCmds[6].Retries = 3;

                _master.InitCmds[7] = new ECatCmdType();
                _master.InitCmds[7].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[7].BeforeSlave = true;
                _master.InitCmds[7].Comment = "clear dc system time";
                _master.InitCmds[7].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[7].Cmd = 0x08;
                _master.InitCmds[7].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[7].Items = new int[] { 0, 0x910 };
                _master.InitCmds[7].Item = 0x20;
                _master.InitCmds[7].Retries = 3;

                _master.InitCmds[8] = new ECatCmdType();
                _master.InitCmds[8].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[8].BeforeSlave = true;
                _master.InitCmds[8].Comment = "clear dc cycle cfg";
                _master.InitCmds[8].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[8].Cmd = 0x08;
                _master.InitCmds[8].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[8].Items = new int[] { 0, 0x981 };
                // One-byte payload, as in entry 11; most other entries write two bytes.
                _master.InitCmds[8].Item = new byte[] { 0 };
                _master.InitCmds[8].Retries = 3;

                _master.InitCmds[9] = new ECatCmdType();
                _master.InitCmds[9].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[9].BeforeSlave = true;
                _master.InitCmds[9].Comment = "reset dc speed";
                _master.InitCmds[9].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[9].Cmd = 0x08;
                _master.InitCmds[9].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[9].Items = new int[] { 0, 0x930 };
                _master.InitCmds[9].Item = new byte[] { 0, 0x10 };
                _master.InitCmds[9].Retries = 3;

                _master.InitCmds[10] = new ECatCmdType();
                _master.InitCmds[10].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[10].BeforeSlave = true;
                _master.InitCmds[10].Comment = "configure dc filter";
                _master.InitCmds[10].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[10].Cmd = 0x08;
                _master.InitCmds[10].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[10].Items = new int[] { 0, 0x934 };
                _master.InitCmds[10].Item = new byte[] { 0, 0x0c };
                _master.InitCmds[10].Retries = 3;


                // Last slot of the twelve; adding a command means enlarging the array allocated
                // above as well as filling the new index.
                _master.InitCmds[11] = new ECatCmdType();
                _master.InitCmds[11].Transition = new TransitionType[] { TransitionType.IP };
                _master.InitCmds[11].BeforeSlave = true;
                _master.InitCmds[11].Comment = "en/disable second physical address";
                _master.InitCmds[11].Requires = ECatCmdTypeRequires.cycle;
                _master.InitCmds[11].Cmd = 0x08;
                _master.InitCmds[11].ItemsElementName = new ItemsChoiceType[] { ItemsChoiceType.Adp, ItemsChoiceType.Ado };
                _master.InitCmds[11].Items = new int[] { 0, 0x103 };
                _master.InitCmds[11].Item = new byte[] { 0x00 };
                _master.InitCmds[11].Retries = 3;




            }
            catch (Exception)
            {
                // Any exception while building the table is reported as false. The array assigned
                // above may then already be on _master with only part of its entries filled.
                return false;
            }


            return true;
        }

    }
}
