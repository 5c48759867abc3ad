/*
 * Event data for ResultHandler, holding the IOpCall whose result is being reported, which the
 * setter can replace.
 */
namespace MachineInterface
{
    public class OpResultEventArgs
    {
        private IOpCall opCall;
        public OpResultEventArgs(IOpCall opCall)
        {
            this.opCall = opCall;
        }
        public IOpCall OpCall
        {
            get { return this.opCall; }
            set { this.opCall = value; }
        }
    }
}
