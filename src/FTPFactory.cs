/*
 * Implements a small FTP client over raw sockets: a control connection opened by Login, command
 * and reply exchange, directory change and query, and directory listings over a separate data
 * connection. Host, port, user, password and passive mode are stored through the setters and must
 * be set before Login, which connects, checks the 220 greeting and logs on. Every command goes
 * through SendCommand or SendCommandEx, which write one CRLF-terminated line on ClientSocket and
 * parse the reply code through ReadReply and ReadLine. Dir opens a data channel by PASV
 * (CreateDataSocket) or by PORT (CreateListenChannel), sends LIST and reads into the shared buffer
 * until the server closes the connection. Close sends QUIT and closes the control socket, while
 * Dispose closes both sockets without sending QUIT.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using rcMessageDialog = Quest.Tuning.Common.rcMessageDialog;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Login must succeed before Chdir, GetCurrentDir or Dir are called, because they all send on
    /// ClientSocket.
    /// </summary>
    public class FTPFactory : IDisposable
    {
        #region data members

        private string FTPHost;
        /// <summary>
        /// Holds the directory last set by SetFTPLogDir or accepted by Chdir; no method here sends
        /// it to the server on its own.
        /// </summary>
        private string FTPLogDir;
        private string FTPUser;
        private string FTPPassword;
        /// <summary>
        /// Defaults to 21 in the constructor and is read only by Login when it builds the control
        /// endpoint.
        /// </summary>
        private int FTPPort;
        /// <summary>
        /// False unless SetFTPPassive is called; Dir reads it to choose between PASV and PORT.
        /// </summary>
        private bool FTPPassiveMode;

        // Variables to be used with class
        private Socket ClientSocket = null;
        /// <summary>
        /// During Dir this holds the connected data socket in both modes: the PASV connection, or
        /// the socket returned by Accept in active mode. Dir closes it but leaves the reference
        /// set.
        /// </summary>
        private Socket ListenSocket = null;

        private bool disposed = false;

        /// <summary>
        /// Receive buffer for listing data in Dir.
        /// </summary>
        private byte[] buffer = new byte[BLOCK_SIZE];
        private Encoding ASCII = Encoding.ASCII;
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is called when the object is being disposed. 
        /// If the disposing parameter is true then the call is coming from 
        /// the IDispose.Dispose method. 
        /// If the disposing paramater is false and the disposed variable
        /// is false then the function is being called by the finalizer.
        /// </summary>
        /// <param name="disposing">
        /// A boolean value signifying whether the function is being called by 
        /// the IDisposable.Dispose method or by the finalizer
        /// </param>
        protected virtual void Dispose(bool disposing)
        {

            // We check to see if we the method has already executed using the disposed flag. 
            if (!this.disposed)
            {
                // If so we check to see if the execution is being called by the IDispose. 
                // If so we can safely free managed resources because everything is
                // still valid.
                if (disposing)
                {
                    // The stored settings are dropped, the control socket is closed through
                    // Cleanup without sending QUIT, and the data socket is closed.
                    FTPHost = null;
                    FTPLogDir = null;
                    FTPUser = null;
                    FTPPassword = null;


                    Cleanup();
                    if (ListenSocket != null)
                        ListenSocket.Close();
                    ListenSocket = null;
                    buffer = null;
                    ASCII = null;
                }
            }
            // Set even when disposing is false, so any later call does nothing.
            disposed = true;
        }

        #endregion

        #region Constructor
        public FTPFactory()
        {
            FTPHost = "";
            FTPLogDir = "";
            FTPUser = "";
            FTPPassword = "";
            // Default FTP control port; passive mode keeps its default of false, so Dir uses PORT
            // unless SetFTPPassive(true) is called.
            FTPPort = 21;
        }
        #endregion
        //---------------------
        // Socket Help Functions.
        //---------------------
        #region Socket Help Functions
        private string[] ReadLine(out string aMsg)
        {
            // Reads one server reply from the control socket. Receive is repeated while it fills
            // the whole 512-byte buffer, since a full buffer may mean more bytes are waiting; a
            // shorter chunk ends the loop, and Receive blocks while nothing has arrived.
            byte[] szBuffer = new byte[512];
            Encoding TmpASCII = Encoding.ASCII;
            string szData = "";
            StringBuilder sb = new StringBuilder();

            int RetValue;
            // Loop until we recieve some data.
            do
            {
                RetValue = ClientSocket.Receive(szBuffer, szBuffer.Length, SocketFlags.None);
                sb.Append(TmpASCII.GetString(szBuffer, 0, RetValue));
            }
            while (RetValue >= szBuffer.Length);


            // Convert results to string
            szData = sb.ToString();

            // Splitting on '\n' leaves an empty last element after the final CRLF, so for data
            // longer than two characters the second-to-last element is the last complete line,
            // e.g. "230-Hi\r\n230 OK\r\n" gives ["230-Hi\r", "230 OK\r", ""] and the line "230
            // OK\r".
            string[] RetVal = szData.Split('\n');
            if (szData.Length > 2)
                szData = RetVal[RetVal.Length - 2];
            else
                szData = RetVal[0];

            // Checks in the message starts with numbers and a blank. (Format Accept)
            if ((szData.Length > 3) && !szData.Substring(3, 1).Equals(" "))
                return ReadLine(out aMsg);

            // Reached only when the chosen line has a space after its code or is three characters
            // or shorter; a line such as "220-Welcome" instead makes ReadLine call itself and
            // return only that later read's lines. aMsg keeps the trailing '\r' left by the split.
            aMsg = szData;
            return RetVal;
        }
        private string[] ReadReply(out string aMsg, out int aRetValue)
        {
            // Stays -1 when the final line is shorter than three characters; otherwise its first
            // three characters are parsed, e.g. "150 Opening" gives 150, and Int32.Parse throws
            // FormatException if they are not digits.
            aRetValue = -1;
            // Read the reply.
            string[] RetVal = ReadLine(out aMsg);
            // If empty, return -1
            if (aMsg.Length < 3)
                return RetVal;
            // Try to return Return code (first 3 digits).
            aRetValue = Int32.Parse(aMsg.Substring(0, 3));
            return RetVal;
        }
        // Function to send a command and read reply.
        private void SendCommand(string aCommand, out string aMsg, out int aRetValue)
        {
            // Send command
            byte[] cmdBytes = Encoding.ASCII.GetBytes((aCommand + "\r\n").ToCharArray());
            // The reply lines other than the final one are discarded here, unlike in
            // SendCommandEx.
            ClientSocket.Send(cmdBytes, cmdBytes.Length, SocketFlags.None);
            // Read status and return only status.
            ReadReply(out aMsg, out aRetValue);
        }
        // Function to send a command and read all reply.
        private string[] SendCommandEx(string aCommand, out string aMsg, out int aRetValue)
        {
            // Send command
            byte[] cmdBytes = Encoding.ASCII.GetBytes((aCommand + "\r\n").ToCharArray());
            // Same exchange as SendCommand, but every line of the last read is returned so callers
            // can report the full server text on errors.
            ClientSocket.Send(cmdBytes, cmdBytes.Length, SocketFlags.None);
            // Read status and reply.
            return ReadReply(out aMsg, out aRetValue);
        }
        // Cleanup Data and FTP Channel.
        private void Cleanup()
        {
            // Closes the control connection without QUIT; it can be called repeatedly because the
            // field is set to null.
            if (ClientSocket != null)
            {
                ClientSocket.Close();
                ClientSocket = null;
            }
        }
        #endregion

        //------------------------------
        // Methods to control ftp data.
        //------------------------------
        #region get/set functions
        public void Close()
        {
            // QUIT is sent only while a control connection exists; its reply is read but not
            // checked before the socket is closed.
            if (ClientSocket != null)
            {
                string aMsg;
                int aRetValue;
                SendCommand("QUIT", out aMsg, out aRetValue);
            }
            Cleanup();
        }
        public void SetFTPPassive(bool aPassive)
        {
            FTPPassiveMode = aPassive;
        }
        public bool GetFTPPassive()
        {
            return FTPPassiveMode;
        }
        public void SetFTPHost(string aHost)
        {
            FTPHost = aHost;
        }
        public string GetFTPHost()
        {
            return FTPHost;
        }
        public void SetFTPLogDir(string aLogDir)
        {
            FTPLogDir = aLogDir;
        }
        public string GetFTPLogDir()
        {
            return FTPLogDir;
        }
        public void SetFTPUser(string aUser)
        {
            FTPUser = aUser;
        }
        public string GetFTPUser()
        {
            return FTPUser;
        }
        public void SetFTPPassword(string aPassword)
        {
            FTPPassword = aPassword;
        }
        public string GetFTPPassword()
        {
            return FTPPassword;
        }
        public void SetFTPPort(int aPort)
        {
            FTPPort = aPort;
        }
        public int GetFTPPort()
        {
            return FTPPort;
        }
        #endregion

        // Function that open the Connection and reads hello ftp string.
        // and logon.
        public bool Login(out string aErrMsg)
        {
            // Connection and logon errors are reported through aErrMsg and a false result; on
            // success the control socket stays open for later commands.
            string aMsg;
            int aRetValue = -1;
            aErrMsg = "";
            try
            {
                // Create ClientSocket.
                ClientSocket =
                new Socket(AddressFamily.InterNetwork,
                    SocketType.Stream, ProtocolType.Tcp);
                // Create EndPoint.
                IPHostEntry IPHost = Dns.GetHostEntry(FTPHost);
                IPAddress addr;
                // Uses the first address DNS returns; when the list is empty, FTPHost is parsed as
                // a literal IP address instead.
                if (IPHost.AddressList.Length != 0)
                    addr = IPHost.AddressList[0];
                else
                    IPAddress.TryParse(FTPHost, out addr);
                IPEndPoint EPhost = new IPEndPoint(addr, FTPPort);
                // Connect to Remote Host.
                ClientSocket.Connect(EPhost);
            }
            catch (Exception anException)
            {
                aErrMsg = anException.Message;
                return false;
            }
            // Give us some info and return.
            ReadReply(out aMsg, out aRetValue);
            // 220 is the service-ready greeting; any other code closes the connection, sending
            // QUIT, and fails.
            if (aRetValue != 220)
            {
                aErrMsg = rsOracleCommon.FailedToBrowseTheTraceFileLocationThereIsNoActiveSession;
                Close();
                return false;
            }

            try
            {
                SendCommand(string.Format("USER {0}", FTPUser), out aMsg, out aRetValue);
                // 331 asks for a password and 230 means the user is already logged in, so only 331
                // leads to PASS.
                if ((aRetValue != 331) && (aRetValue != 230))
                {
                    aErrMsg = rsOracleCommon.FailedToBrowseTheTraceFileLocationReasonTheFTPUseridIsInvalid;
                    Cleanup();
                    return false;
                }
                if (aRetValue != 230)
                {
                    SendCommand(string.Format("PASS {0}", FTPPassword), out aMsg, out aRetValue);
                    // 230 and 202 both count as success; the empty-password test only picks which
                    // message to return.
                    if ((aRetValue != 230) && (aRetValue != 202))
                    {
                        if (FTPPassword == "")
                            aErrMsg = rsOracleCommon.FailedToBrowseTheTraceFileLocationReasonAPasswordIsRequired;
                        else
                            aErrMsg = rsOracleCommon.FailedToBrowseTheTraceFileLocationReasonThePasswordIsInvalid;
                        Cleanup();
                        return false;
                    }
                }
            }
            catch (Exception anException)
            {
                aErrMsg = String.Format(rsOracleCommon.FailedToBrowseTheTraceFileLocation0, anException.Message);
                return false;
            }

            // Reset ...
            SendCommand("REST 1", out aMsg, out aRetValue);
            // REST 1 followed by REST 0 leaves the server's restart offset at zero; these replies
            // and the SYST reply after them are read to keep the control stream in step but are
            // not checked.
            SendCommand("REST 0", out aMsg, out aRetValue);
            // Get SYST 
            SendCommand(" SYST", out aMsg, out aRetValue);

            return true;
        }
        // Change the remote directory.
        public void Chdir(string aLogDir)
        {
            string aMsg = "";
            int aRetValue = -1;

            // "." returns at once, without contacting the server or changing FTPLogDir.
            if (aLogDir.Equals("."))
                return;
            string[] RetStr = SendCommandEx(string.Format("CWD {0}", aLogDir), out aMsg, out aRetValue);
            if (aRetValue != 250)
            {
                string aErrorDetails = "";
                // On any code other than 250 the first reply line becomes the error detail, or a
                // generic message is used when there is none.
                if (RetStr.Length > 0)
                    aErrorDetails = RetStr[0];
                if (string.IsNullOrEmpty(aErrorDetails))
                    throw new System.IO.IOException(string.Format(rsOracleCommon.FailedToBrowseTheTraceFileLocation0, string.Empty));
                throw new System.IO.IOException(string.Format(rsOracleCommon.FailedToBrowseTheTraceFileLocationReason0, aErrorDetails));
            }
            // Recorded only after the server accepts the change.
            FTPLogDir = aLogDir;
        }
        // Get current directory.
        public void GetCurrentDir(out string aCurrDir)
        {
            string aMsg;
            int aRetValue;
            SendCommand("PWD", out aMsg, out aRetValue);
            // For a 257 reply the code and the space after it are dropped, keeping the rest of the
            // line as the server sent it; otherwise the local directory separator is returned,
            // e.g. "\" on Windows.
            if (aRetValue == 257)
                aCurrDir = aMsg.Substring(4);
            else
                aCurrDir = System.IO.Path.DirectorySeparatorChar + "";
        }

        // Create a DataSocket, connect to remote host.
        private Socket CreateDataSocket()
        {
            // Send PASV.
            string aMsg;
            int aRetValue;
            // The server answers 227 with six comma-separated numbers in parentheses: four address
            // bytes, then two port bytes.
            SendCommand("PASV", out aMsg, out aRetValue);
            if (aRetValue != 227)
                throw new IOException(aMsg.Substring(4));
            // Get Server Values.
            int index1 = aMsg.IndexOf('(');
            int index2 = aMsg.IndexOf(')');

            string ipData = aMsg.Substring(index1 + 1, index2 - index1 - 1);

            int[] parts = new int[6];

            int len = ipData.Length;
            int partCount = 0;
            StringBuilder buf = new StringBuilder();

            // Digits build the current number, and a comma or the last character flushes it into
            // parts. Any other character, a seventh number (an index past the array) or an empty
            // number such as ",," ends in an IOException for a malformed reply; fewer than six
            // numbers leave the remaining parts at 0.
            for (int i = 0; i < len && partCount <= 6; i++)
            {
                char ch = Char.Parse(ipData.Substring(i, 1));
                if (Char.IsDigit(ch))
                    buf.Append(ch);
                else if (ch != ',')
                    throw new IOException(String.Format(rcMessageDialog.MalformedPASVReply0, aMsg));
                if (ch == ',' || i + 1 == len)
                {
                    try
                    {
                        parts[partCount++] = Int32.Parse(buf.ToString());
                        buf = new StringBuilder();
                    }
                    catch (Exception)
                    {
                        throw new IOException(String.Format(rcMessageDialog.MalformedPASVReply0, aMsg));
                    }
                }
            }
            // Get Ip and Port.
            string ipAddress = parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3];
            int port = (parts[4] << 8) + parts[5];

            // Create Socket and connect.
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint ep = new IPEndPoint(Dns.Resolve(ipAddress).AddressList[0], port);
            try
            {
                // Any connect failure is rethrown as an IOException with a fixed message, so the
                // original exception text is lost.
                s.Connect(ep);
            }
            catch (Exception)
            {
                throw new IOException(rcMessageDialog.CanTConnectToRemoteServer);
            }
            return s;
        }
        // Get a List of files.
        public string[] Dir()
        {
            string aMsg = "";
            string[] RetValue;
            int AckValue = -1;
            // Passive mode connects out now, before LIST; active mode opens a listening socket and
            // sends PORT, and the server's connection is accepted after the LIST reply.
            Socket s = null;

            // Create Data Socket.
            if (FTPPassiveMode)
                ListenSocket = CreateDataSocket();
            else
                s = CreateListenChannel();

            // Send List and parse result.
            RetValue = SendCommandEx("LIST", out aMsg, out AckValue);
            // A 150 preliminary reply is followed by reading the next reply, normally the
            // completion code, before any data is read; 125 and 226 are also accepted.
            if (AckValue == 150)
                ReadReply(out aMsg, out AckValue);
            if ((AckValue != 150) && (AckValue != 125) && (AckValue != 226))
            {
                // Any other code throws, with the final line when a code was parsed and the line
                // is not empty, and otherwise with all reply lines joined by new lines.
                if ((AckValue >= 0) && (aMsg.Length > 0))
                    throw new IOException(aMsg);
                else
                    throw new IOException(Quest.Tuning.Common.TCommon.ConcatElement(RetValue, Environment.NewLine));
            }

            StringBuilder sb = new StringBuilder();
            // In active mode Accept blocks until the server connects back, and the accepted socket
            // becomes the data socket.
            if (s != null)
                ListenSocket = s.Accept();
            int RetValueByte;
            // Reading continues until the server closes the data connection. Lines split on '\n'
            // keep their trailing '\r'.
            do
            {
                RetValueByte = ListenSocket.Receive(buffer, buffer.Length, SocketFlags.None);
                sb.Append(ASCII.GetString(buffer, 0, RetValueByte));
            }
            while (RetValueByte > 0);

            // Split retValue
            RetValue = sb.ToString().Split('\n');

            // Close Data Sockets.
            ListenSocket.Close();
            // The listening socket used in active mode is closed after the data socket; the
            // control connection stays open for further commands.
            if (s != null)
                s.Close();
            // Return Data.
            return RetValue;
        }

        /// <summary>
        /// Binds a listening socket to the first address of the local host name on a port the
        /// system chooses (port 0), then tells the server where to connect with PORT. Dir takes
        /// ownership of the returned socket and closes it.
        /// </summary>
        public Socket CreateListenChannel()
        {
            string aMsg;
            int AckValue;

            IPAddress serverIp = new IPAddress(Dns.GetHostByName(Dns.GetHostName()).AddressList[0].Address);

            IPEndPoint ep;
            Socket s = null;
            try
            {
                // Create Socket and connect.
                ep = new IPEndPoint(serverIp, 0);
                s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.Bind(ep);
                // Backlog of one, since only the server's single data connection is expected.
                s.Listen(1);
            }
            catch (Exception)
            {
                return s;
            }
            if (s == null)
                return s;

            // Format Listen Command 
            int portValue = ((IPEndPoint)s.LocalEndPoint).Port;
            int p1 = portValue / 256;
            int p2 = portValue % 256;
            string pl1 = p1.ToString();
            string pl2 = p2.ToString();
            string ipl = serverIp.ToString();
            ipl = ipl.Replace('.', ',');
            string szCommand = string.Format("PORT {0},{1},{2}", ipl, pl1, pl2);
            // Send out.
            SendCommand(szCommand, out aMsg, out AckValue);
            // Only 200 is accepted; any other code throws an IOException.
            if (AckValue != 200)
                throw new IOException(rcMessageDialog.Error);
            return s;
        }

        /// <summary>
        /// Static, so it is set before any instance field initializer reads it, which gives buffer
        /// its 512 bytes.
        /// </summary>
        private static int BLOCK_SIZE = 512;
    }
}
