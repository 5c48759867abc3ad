/*
 * Connects a base MachineClient, reads the type the machine reports and looks up the client class
 * its MachineType attribute names. For a Loader, that is LoaderClient, built through its
 * constructor taking the connected MachineClient. Types mapped to MachineClient get the base
 * client back. A null clientType fails the equality test and reaches the throw, as does a class
 * without that constructor. The "as" cast yields null for a class not deriving from MachineClient.
 */
using System;
using System.Reflection;

namespace MachineInterface
{
    public class MachineFactory
    {
        public static MachineClient Connect(string ipAddress, long port,long timeout)
        {
            MachineClient client = new MachineClient();
            client.Connect(ipAddress, port,timeout);
            IMachineInfo info = client.Info;
            Type clientType = MachineTypeAttribute.GetClientFromMachineType(info.Type);
            if (clientType == client.GetType()) return client;
            if (null == clientType) throw new Exception("Machine client not found !");
            ConstructorInfo ci = clientType.GetConstructor(new Type[] { typeof(MachineClient) });
            if (null == ci) throw new Exception("Machine client implementation error missing ctor!");
            return ci.Invoke(new object[] { client }) as MachineClient;
        }
    }
}
