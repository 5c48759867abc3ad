/*
 * Plain mutable holder for whether the monolithic cut is enabled; ToString prints the flag, so
 * true gives "MonolithicCut production data, Cut enabled: True".
 */
namespace MachineInterface.MonolithicCut
{
    public class MonolithicCutProductionData
    {
        /// <summary>
        /// False when built with the parameterless constructor.
        /// </summary>
        private bool cutEnabled;

        //
        // Public
        //

        public MonolithicCutProductionData( )
        {
        }

        public MonolithicCutProductionData( bool cutEnabled )
        {
            this.cutEnabled = cutEnabled;
        }

        // CutEnabled
        public bool CutEnabled
        {
            get
            {
                return this.cutEnabled;
            }

            set
            {
                this.cutEnabled = value;
            }
        }

        // ToString
        public override string ToString( )
        {
            return string.Format( "MonolithicCut production data, Cut enabled: {0}", this.cutEnabled );
        }
    }
}
