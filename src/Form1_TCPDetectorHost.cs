/*
 * Runs a line-based TCP command server next to the form. S4S_Host_TCP_Server creates a listener on
 * the detector port and starts a background thread that accepts clients, and each accepted client
 * is served on its own background thread. Every received line is split into a command word and an
 * optional argument, and S4S_Host_Answer returns exactly one line in reply. Commands that act on
 * the form (XML update, start, stop) are marshalled to the UI thread with Invoke, while the others
 * read or write OPCInterface and XMLInterface fields directly. S4S_Host_TCP_Server_Disconnect
 * stops the listener, which ends the accept loop, and then aborts the threads.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        #region TCP DETECTOR HOST
        /// <summary>
        /// Starts the TCP detector host on OPCInterface.objTCPDetector.intPort.
        /// </summary>
        private void S4S_Host_TCP_Server()
        {
            // The listener is only created here and is started on the listen thread, so a bind
            // failure such as a port in use is logged there instead of being thrown to the caller.
            this.S4S_Host_TCP_Listener = new TcpListener(IPAddress.Any, OPCInterface.objTCPDetector.intPort);
            this.S4S_Host_TCP_listenThread = new Thread(new ThreadStart(S4S_Host_ListenForClients));
            this.S4S_Host_TCP_listenThread.IsBackground = true;
            this.S4S_Host_TCP_listenThread.Start();
        }

        /// <summary>
        /// Stops the TCP detector host: the listener and both threads.
        /// </summary>
        private void S4S_Host_TCP_Server_Disconnect()
        {
            // Stopping the listener first unblocks AcceptTcpClient, so the listen thread leaves
            // its loop through an Interrupted SocketException.
            if (this.S4S_Host_TCP_Listener != null)
            {
                this.S4S_Host_TCP_Listener.Stop();
            }
            if ((this.S4S_Host_TCP_listenThread != null) && this.S4S_Host_TCP_listenThread.IsAlive)
            {
                this.S4S_Host_TCP_listenThread.Abort();
            }
            if ((this.S4S_Host_clientThread != null) && this.S4S_Host_clientThread.IsAlive)
            {
                this.S4S_Host_clientThread.Abort();
            }
            this.S4S_Host_isConnected = false;
        }

        private void S4S_Host_ListenForClients()
        {
            try
            {
                this.S4S_Host_TCP_Listener.Start();
                OPC_LOG(enumImageLOG.Info, "OPC Server", "TCP detector host listening on port " + OPCInterface.objTCPDetector.intPort + ".");
                while (true)
                {
                    TcpClient client = this.S4S_Host_TCP_Listener.AcceptTcpClient();
                    this.S4S_Host_clientThread = new Thread(new ParameterizedThreadStart(S4S_Host_HandleClientComm));
                    this.S4S_Host_clientThread.IsBackground = true;
                    this.S4S_Host_clientThread.Start(client);
                }
            }
            catch (Exception exc)
            {
                // An Interrupted socket error from Stop and the ThreadAbortException from Abort
                // are the normal ways this loop ends, so only other errors are logged.
                if (!(exc is ThreadAbortException) && !(exc is SocketException && ((SocketException)exc).SocketErrorCode == SocketError.Interrupted))
                {
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "TCP detector host: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Serves one client of the detector host: one remote-control word a line, one line in answer.
        /// </summary>
        private void S4S_Host_HandleClientComm(object client)
        {
            TcpClient tcpClient = (TcpClient)client;
            // Set while a client is being served and cleared in finally when its connection ends.
            this.S4S_Host_isConnected = true;
            try
            {
                using (StreamReader reader = new StreamReader(tcpClient.GetStream()))
                using (StreamWriter writer = new StreamWriter(tcpClient.GetStream()) { AutoFlush = true })
                {
                    string line;
                    // ReadLine returns null once the client closes its side, which ends the
                    // session; AutoFlush sends each answer at once.
                    while ((line = reader.ReadLine()) != null)
                    {
                        writer.WriteLine(S4S_Host_Answer(line.Trim()));
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                tcpClient.Close();
                this.S4S_Host_isConnected = false;
            }
        }

        private string S4S_Host_Answer(string line)
        {
            // A count of 2 keeps everything after the first space as one argument, so for "CMD
            // C:\My Files\a.xml" the path with its space stays whole in words[1].
            string[] words = line.Split(new char[] { ' ' }, 2);
            try
            {
                // The command word is upper-cased before it is compared with the Config constants.
                switch (words[0].ToUpper())
                {
                    case Config._TCP_COMMAND_ID:
                        return OPCInterface.objTCPDetector.intID.ToString();
                    case Config._TCP_COMMAND_HELP:
                        return string.Join(" ", Config._TCP_COMMAND_ID, Config._TCP_COMMAND_HELP, Config._TCP_COMMAND_GET_PATH, Config._TCP_COMMAND_SET_PATH,
                            Config._TCP_COMMAND_GET_IP, Config._TCP_COMMAND_GET_HOST_NAME, Config._TCP_COMMAND_UPDATE_XML,
                            Config._TCP_COMMAND_START_TIMER_DETECTORE, Config._TCP_COMMAND_STOP_TIMER_DETECTORE);
                    case Config._TCP_COMMAND_GET_PATH:
                        return XMLInterface.strPathXMLFile;
                    case Config._TCP_COMMAND_SET_PATH:
                        // A missing or blank argument answers NACK and leaves the path unchanged.
                        if (words.Length < 2 || words[1].Trim() == "") { return Config._TCP_COMMAND_NACK; }
                        XMLInterface.strPathXMLFile = words[1].Trim();
                        return Config._TCP_COMMAND_ACK;
                    case Config._TCP_COMMAND_GET_IP:
                        return OPCInterface.HostIPaddress;
                    case Config._TCP_COMMAND_GET_HOST_NAME:
                        return OPCInterface.HostName;
                    case Config._TCP_COMMAND_UPDATE_XML:
                        // Invoke runs the update on the UI thread and blocks this client thread
                        // until it returns; its bool result chooses ACK or NACK.
                        return (bool)this.Invoke(new Func<bool>(() => OPC_Update_XMLdate_to_OPCdate(false))) ? Config._TCP_COMMAND_ACK : Config._TCP_COMMAND_NACK;
                    case Config._TCP_COMMAND_START_TIMER_DETECTORE:
                        // Start and stop return nothing, so ACK only means the call on the UI
                        // thread finished without throwing.
                        this.Invoke(new Action(OPC_Start));
                        return Config._TCP_COMMAND_ACK;
                    case Config._TCP_COMMAND_STOP_TIMER_DETECTORE:
                        this.Invoke(new Action(OPC_Stop));
                        return Config._TCP_COMMAND_ACK;
                    default:
                        return Config._TCP_COMMAND_NACK;
                }
            }
            catch (Exception)
            {
                // Any exception while answering, including one from Invoke, becomes NACK, and the
                // client's session stays open.
                return Config._TCP_COMMAND_NACK;
            }
        }
        #endregion
    }
}
