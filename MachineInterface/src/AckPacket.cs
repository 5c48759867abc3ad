/*
 * Carries a single acknowledge flag as a machine packet: serialization writes the base packet
 * fields and then one boolean, and deserialization reads them back in the same order. The server
 * builds one for each incoming packet that asks for an acknowledgement.
 */
using NetDriverObjects;
using System.IO;
using System.Windows.Forms;
using GlassSheet;
using System.Xml.Serialization;

namespace MachineInterface
{
    public class AckPacket : MachineUserPacket, IAckPacket
    {
        #region Variables

        public bool ack;

        #endregion

        #region Constructors

        public AckPacket()
            : base(MachineType.Machine, (ushort)MachinePacketCode.Ack) { }

        public AckPacket(bool ack)
            : this()
        {
            this.ack = ack;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The boolean must follow the base fields, because InitFromStream reads in exactly this
        /// order.
        /// </summary>
        public override void GetStream(ref MemoryStream stream)
        {
            base.GetStream(ref stream);
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(ack);
            writer.Flush();
        }

        public override void InitFromStream(ref MemoryStream stream)
        {
            base.InitFromStream(ref stream);
            BinaryReader reader = new BinaryReader(stream);
            ack = reader.ReadBoolean();
        }

        #endregion

        #region IAckPacket Membres
        bool IAckPacket.Ack
        {
            get
            {
                return ack;
            }
            set
            {
                ack = value;
            }
        }

        /// <summary>
        /// Always reports the Ack code itself, and the setter discards its value.
        /// </summary>
        public ushort CodeAcked
        {
            get
            {
                return (ushort)MachinePacketCode.Ack;
            }
            set
            {
                // Nothing. Read-only.
            }
        }

        #endregion
    }
}
