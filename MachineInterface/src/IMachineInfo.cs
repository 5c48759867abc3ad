/*
 * Read-only description of a machine: its type, model, GG code, server and NC endpoints, a
 * Recursive flag and a list of connected machines.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace MachineInterface
{
    public interface IMachineInfo
    {
        bool Recursive { get; }
        MachineType Type { get; }
        string GGCode { get; }
        string Model { get; }
        IPEndPoint ServerAddress { get; }
        IPEndPoint NCAddress { get; }
        IMachineInfoList ConnectedMachines { get; }
    }

    public interface IMachineInfoList
    {
        List<IMachineInfo> Items { get; }
    }
}
