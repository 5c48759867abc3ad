namespace Beldevan.Utili
{
    public static class Controlli
    {
        public static bool StringaVuota(string s) { return string.IsNullOrEmpty(s); }
    }
}
