/*
 * Three text lines paired with a flag marking them valid.
 */
namespace PELLATRA
{
    public struct HeaderInfoT
    {
        public bool Valid;
        public string line1;
        public string line2;
        public string line3;
    }
}
