// Namespaces that the files name in their usings and that hold nothing the builders use.
namespace Beldevan.HardWare { }
namespace Beldevan.Sistemi { }
namespace Beldevan.Sistemi.Allarmi { }
namespace Beldevan.EtherCAT.Eeprom { }
namespace Beldevan.EtherCAT.XmlBuilder.Twincat { }
