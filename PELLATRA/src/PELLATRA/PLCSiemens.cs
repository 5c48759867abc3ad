using System;

namespace PELLATRA
{
    /// <summary>
    /// Wraps one libnodave ISO-on-TCP connection to a single PLC. Set IP, rack and slot before
    /// OpenConnectionWithPLC; every read and write uses the connection opened there.
    /// </summary>
    class PLCSiemens
    {
        private string _strIPPLC;
        private int _iPLCRack, _iPLCSlot;
        private libnodave.daveOSserialType _libNoDaveSerial;
        private libnodave.daveInterface _libNoDaveInterface;
        private libnodave.daveConnection _libNoDaveConnection;

        private bool _bPLCConnected;

        /// <summary>
        /// Read-only in effect: the setter body is empty, so only Open/CloseConnectionWithPLC
        /// change the flag.
        /// </summary>
        public bool BPlcConnected
        {
            get { return _bPLCConnected; }
            private set { }
        }
        
        public PLCSiemens()
        {
            _strIPPLC = "";
            _bPLCConnected = false;
        }

        /// <summary>
        /// Set IP of PLC Siemens
        /// </summary>
        /// <param name="strIp">IP</param>
        public void SetPLCIP(string strIp)
        {
            _strIPPLC = strIp;
        }

        /// <summary>
        /// Set Rack of PLC Siemens
        /// </summary>
        /// <param name="iRack">Rack</param>
        public void SetPLCRack(int iRack)
        {
            _iPLCRack = iRack;
        }
        
        /// <summary>
        /// Set Slot of PLC Siemens
        /// </summary>
        /// <param name="iSlot">Slot</param>
        public void SetPLCSlot(int iSlot)
        {
            _iPLCSlot = iSlot;
        }

        /// <summary>
        /// Open Connection With PLC
        /// </summary>
        /// <returns>True if Done</returns>
        public bool OpenConnectionWithPLC()
        {
            // A second call while connected opens nothing new and returns false, so false does not
            // always mean the PLC is unreachable.
            if (!_bPLCConnected)
            {
                // Port 102 is the ISO-on-TCP port; the same socket handle serves both reading and
                // writing.
                _libNoDaveSerial.rfd = libnodave.openSocket(102, _strIPPLC);
                _libNoDaveSerial.wfd = _libNoDaveSerial.rfd;
                // A non-positive handle means the socket did not open; the method then falls
                // through and returns false with nothing to release.
                if (_libNoDaveSerial.rfd > 0)
                {
                    _libNoDaveInterface = new libnodave.daveInterface(_libNoDaveSerial, "IF1", 0, libnodave.daveProtoISOTCP, libnodave.daveSpeed187k);
                    // Timeout is in microseconds for libnodave, so 1000000 is 1 s per exchange.
                    _libNoDaveInterface.setTimeout(1000000);
                    _libNoDaveConnection = new libnodave.daveConnection(_libNoDaveInterface, 0, _iPLCRack, _iPLCSlot);
                    if (_libNoDaveConnection.connectPLC() == 0)
                    {
                        _bPLCConnected = true;
                        return true;
                    }
                    else
                    {
                        // Release adapter and socket on a refused connect so a retry starts from a
                        // fresh socket.
                        _libNoDaveInterface.disconnectAdapter();
                        libnodave.closeSocket(_libNoDaveSerial.rfd);
                        return false;
                    }
                }
                
            }
            return false;
        }


        /// <summary>
        /// Close connection with PLC Siemens
        /// </summary>
        /// <returns>True if done</returns>
        public bool CloseConnectionWithPLC()
        {
            // Teardown runs in reverse order of setup: PLC connection, then adapter, then socket.
            if (_bPLCConnected)
            {
                _libNoDaveConnection.disconnectPLC();
                _libNoDaveInterface.disconnectAdapter();
                libnodave.closeSocket(_libNoDaveSerial.rfd);
                _bPLCConnected = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Read Byte form PLC DB
        /// </summary>
        /// <param name="iDb">DB Index</param>
        /// <param name="iPos">Position inside DB</param>
        /// <param name="iValue">byte value</param>
        /// <returns>true if done</returns>
        public bool ReadByteFromDB(int iDb, int iPos, ref int iValue)
        {
            // A null buffer leaves the reply in libnodave's internal buffer, which getS8 then
            // reads.
            int iResult = _libNoDaveConnection.readBytes(libnodave.daveDB, iDb, iPos, 1, null);

            if (iResult == 0)
            {
                // getS8 is signed, so a byte of 0xFF comes back as -1, not 255.
                iValue = Convert.ToInt32(_libNoDaveConnection.getS8());
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Read Word form PLC DB
        /// </summary>
        /// <param name="iDb">DB Index</param>
        /// <param name="iPos">Position inside DB</param>
        /// <param name="iValue">word value</param>
        /// <returns>true if done</returns>
        public bool ReadWordFromDB(int iDb, int iPos, ref int iValue)
        {
            int iResult = _libNoDaveConnection.readBytes(libnodave.daveDB, iDb, iPos, 2, null);

            if (iResult == 0)
            {
                // Signed 16-bit: 0x8000 comes back as -32768.
                iValue = Convert.ToInt32(_libNoDaveConnection.getS16());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Read Double Word form PLC DB
        /// </summary>
        /// <param name="iDb">DB Index</param>
        /// <param name="iPos">Position inside DB</param>
        /// <param name="iValue">double value</param>
        /// <returns>true if done</returns>
        public bool ReadDoubleWordFromDB(int iDb, int iPos, ref int iValue)
        {
            int iResult = _libNoDaveConnection.readBytes(libnodave.daveDB, iDb, iPos, 4, null);

            if (iResult == 0)
            {
                iValue = Convert.ToInt32(_libNoDaveConnection.getS32());
                return true;
            }

            return false;
        }

        /// <summary>
        /// Read Double Word Array form PLC DB
        /// </summary>
        /// <param name="iDb">DB Index</param>
        /// <param name="iPos">Position inside DB</param>
        /// <param name="iNumElement">Number of Double Word to read</param>
        /// <param name="buffer">double word values</param>
        /// <returns>true if done</returns>
        public bool ReadDoubleWordStreamFromDb(int iDb, int iPos, int iNumElement, ref int[] buffer)
        {
            int i, n, iResult;
            // One PLC double word is 4 bytes; 10 elements read 40 bytes starting at iPos.
            byte[] abtResult = new byte[iNumElement * 4];

            iResult = _libNoDaveConnection.readBytes(libnodave.daveDB, iDb, iPos, iNumElement * 4, abtResult);

            n = 0;
            // The buffer is filled before iResult is checked, so on a failed read it holds zeros
            // from the empty byte array. The caller's buffer must hold at least iNumElement items.
            for (i = 0; i < iNumElement; i++)
            {
                // Big-endian decode, most significant byte first: bytes 00 00 01 2C give 300.
                buffer[i] = Convert.ToInt32(abtResult[n++] << 24);
                buffer[i] += Convert.ToInt32(abtResult[n++] << 16);
                buffer[i] += Convert.ToInt32(abtResult[n++] << 8);
                buffer[i] += Convert.ToInt32(abtResult[n++]);
            }
            if (iResult == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    
        /// <summary>
        /// Read Byte value From Merker
        /// </summary>
        /// <param name="iPos">Byte number</param>
        /// <param name="iValue">byte value</param>
        /// <returns>true if done</returns>
        public bool ReadByteFromMerker(int iPos, ref int iValue)
        {
            // Merker (flag) area has no DB number, so 0 is passed as the area index.
            int iResult = _libNoDaveConnection.readBytes(libnodave.daveFlags, 0, iPos, 1, null);
            if (iResult == 0)
            {
                iValue = Convert.ToInt32(_libNoDaveConnection.getS8());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Read Word value From Merker
        /// </summary>
        /// <param name="iPos">Byte number</param>
        /// <param name="iValue">word value</param>
        /// <returns>true if done</returns>
        public bool ReadWordFromMerker(int iPos, ref int iValue)
        {
            int iResult = _libNoDaveConnection.readBytes(libnodave.daveFlags, 0, iPos, 2, null);
            if (iResult == 0)
            {
                iValue = Convert.ToInt32(_libNoDaveConnection.getS16());
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Read Double Word value From Merker
        /// </summary>
        /// <param name="iPos">Byte number</param>
        /// <param name="iValue">double word value</param>
        /// <returns>true if done</returns>
        public bool ReadDoubleWordFromMerker(int iPos, ref int iValue)
        {
            int iResult = _libNoDaveConnection.readBytes(libnodave.daveFlags, 0, iPos, 4, null);
            if (iResult == 0)
            {
                iValue = Convert.ToInt32(_libNoDaveConnection.getS32());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Write Byte Array To PLC DB
        /// </summary>
        /// <param name="iDb">DB Number</param>
        /// <param name="iPos">Position inside Pb</param>
        /// <param name="iNumElement">Number of Word to write</param>
        /// <param name="buffer">Buffer to Write</param>
        /// <returns>True if Done</returns>
        public bool WriteByteStreamToDB(int iDb, int iPos, int iNumElement, int[] buffer)
        {
            int i;
            int n;
            int iResult;
            // Only the low 8 bits of each int are sent; 300 is written as 44.
            byte[] abtBuffer = new byte[iNumElement];

            n = 0;
            for (i = 0; i < iNumElement; i++)
            {
                abtBuffer[n++] = (byte)buffer[i];
            }

            iResult = _libNoDaveConnection.writeBytes(libnodave.daveDB, iDb, iPos, iNumElement, abtBuffer);
            if (iResult == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Write Word Array To PLC DB
        /// </summary>
        /// <param name="iDb">DB Number</param>
        /// <param name="iPos">Position inside Pb</param>
        /// <param name="iNumElement">Number of Word to Write</param>
        /// <param name="buffer">Buffer to Write</param>
        /// <returns>True if Done</returns>
        public bool WriteWordStreamToDB(int iDb, int iPos, int iNumElement, int[] buffer)
        {
            int i;
            int n;
            int iResult;
            byte[] abtBuffer = new byte[iNumElement * 2];

            n = 0;
            for (i = 0; i < iNumElement; i++)
            {
                // High byte first to match the PLC's big-endian layout: 0x1234 goes out as 12 34.
                abtBuffer[n++] = (byte)(buffer[i] >> 8);
                abtBuffer[n++] = (byte)buffer[i];
            }

            iResult = _libNoDaveConnection.writeBytes(libnodave.daveDB, iDb, iPos, iNumElement * 2, abtBuffer);
            if (iResult == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Write Double Word Array To PLC DB
        /// </summary>
        /// <param name="iDb">DB Number</param>
        /// <param name="iPos">Position inside Pb</param>
        /// <param name="iNumElement">Number of Word to Write</param>
        /// <param name="buffer">Buffer to Write</param>
        /// <returns>Daveconnection result</returns>
        public int WriteDoubleWordStreamToDB(int iDb, int iPos, int iNumElement, int[] buffer)
        {
            int i;
            int n;
            int iResult = 0;
            byte[] abtBuffer = new byte[iNumElement * 4];

            n = 0;
            for (i = 0; i < iNumElement; i++)
            {
                // Big-endian split: 300 becomes 00 00 01 2C.
                abtBuffer[n++] = (byte)(buffer[i] >> 24);
                abtBuffer[n++] = (byte)(buffer[i] >> 16);
                abtBuffer[n++] = (byte)(buffer[i] >> 8);
                abtBuffer[n++] = (byte)buffer[i];
            }
            
            iResult = _libNoDaveConnection.writeBytes(libnodave.daveDB, iDb, iPos, iNumElement * 4, abtBuffer);
            
            return iResult;
        }

        /// <summary>
        /// Write DoubleWord To PLC DB
        /// </summary>
        /// <param name="iDb">DB Number</param>
        /// <param name="iPos">Position inside DB</param>
        /// <param name="iValue">Double Word Value</param>
        /// <returns>True if Done</returns>
        public bool WriteDoubleWordToDB(int iDb, int iPos, int iValue)
        {
            int n;
            int iResult;
            byte[] abtBuffer = new byte[4];

            n = 0;
            abtBuffer[n++] = (byte)(iValue >> 24);
            abtBuffer[n++] = (byte)(iValue >> 16);
            abtBuffer[n++] = (byte)(iValue >> 8);
            abtBuffer[n++] = (byte)iValue;

            iResult = _libNoDaveConnection.writeBytes(libnodave.daveDB, iDb, iPos, 4, abtBuffer);
            if (iResult == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Write Word To PLC DB
        /// </summary>
        /// <param name="iDb">DB Number</param>
        /// <param name="iPos">Position inside DB</param>
        /// <param name="iValue">Word Value</param>
        /// <returns>True if Done</returns>
        public bool WriteWordToDB(int iDb, int iPos, int iValue)
        {
            int n;
            int iResult;
            byte[] abtBuffer = new byte[2];

            n = 0;
            abtBuffer[n++] = (byte)(iValue >> 8);
            abtBuffer[n++] = (byte)iValue;

            iResult = _libNoDaveConnection.writeBytes(libnodave.daveDB, iDb, iPos, 2, abtBuffer);
            if (iResult == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get error string for error provided
        /// </summary>
        /// <param name="errorNum">Error Nunmber</param>
        /// <returns>string for pr provided</returns>
        public string GetErrorString(int errorNum)
        {
            return libnodave.daveStrerror(errorNum);
        }
        
    }

}
