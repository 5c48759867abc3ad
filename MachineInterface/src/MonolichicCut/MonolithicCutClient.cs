/*
 * Presents a MachineClient as an IMonolithicCut, adding nothing but constructors that forward to
 * the base class.
 */
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using MachineInterface;

namespace MachineInterface.MonolichicCut
{
    public class MonolithicCutClient : MachineClient, IMonolithicCut
    {
        public MonolithicCutClient()
            : base()
        {
        }
        /// <summary>
        /// Wraps an existing client through the base constructor.
        /// </summary>
        public MonolithicCutClient(MachineClient mc)
            : base(mc)
        {
        }
    }
}
