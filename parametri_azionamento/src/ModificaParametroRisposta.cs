/*
 * Holds a parameter's name and current value as text for ModificaParametro to display.
 */
namespace parametri_azionamento
{
    public class ModificaParametroRisposta
    {
        public ModificaParametroRisposta()
        {
        }

        public string n_param;
        public string valore;
        public bool modif=false;

           }
}
