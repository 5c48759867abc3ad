namespace Beldevan.Utili
{
    public enum MeasureUnit { Millimetri, PolliciDecimali, PolliciFrazionali, PolliciTaiwanesi }
}
namespace Beldevan.HardWare { }
namespace Beldevan.Sistemi { }
namespace Beldevan.Sistemi.Allarmi { }
namespace Beldevan.EtherCAT.Eeprom { }
namespace Beldevan.EtherCAT.XmlBuilder.Twincat { }
namespace Beldevan.Utili
{
    public static class Controlli
    {
        public static bool StringaVuota(string s) { return string.IsNullOrEmpty(s); }
    }
}
