/*
 * Links the tool to the device through one shared base that keeps a byte list of replies and an
 * auto-reset event. A caller sends a frame with SendWait, which records whether the frame is a
 * read command. Each chunk that a serial or TCP receive handler passes to AppendRecvData is
 * checked against the read or write reply rule until the event fires. The serial subclass receives
 * through the port's data-received event, and the TCP subclass through a chain of asynchronous
 * receives started once the connection completes. A static helper opens and closes each serial
 * port in turn to list the ones that work, testing the remembered last port first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.IO.Ports;
using System.Threading;


namespace lmComm
{
	/// <summary>
	/// 通讯基类
	/// </summary>
    public class lmCommBase
    {
        //等待通讯反馈默认超时时间
        const int DefWaitTime = 30;

        /// <summary>
        /// 打开
        /// </summary>
        public virtual bool Open(ref string err)
        {
            // The base has no transport, so it always reports failure.
            return false;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public virtual void Close()
        {
        }

        /// <summary>
        /// 发送
        /// </summary>
        protected virtual void Send(byte[] data)
        {
        }

        /// <summary>
        /// 清除接收缓冲
        /// </summary>
        public void ClearRecvBuffer()
        {
            // SendWait calls this before each read command so a read reply is judged without
            // earlier bytes; before a write command the buffer keeps what it already holds.
            lock (_recvBuffer)
                _recvBuffer.Clear();
        }

        /// <summary>
        /// 追加接收到的数据
        /// </summary>
        public void AppendRecvData(byte[] data)
        {
            //检查数据是否完整
            List<byte> reserverbyte = new System.Collections.Generic.List<byte>();
            lock (_recvBuffer)
            {
                //添加数据
                _recvBuffer.AddRange(data);

                // The checks get a separate list holding the whole buffer, so whatever they do to
                // their argument leaves _recvBuffer unchanged.
                reserverbyte.AddRange(_recvBuffer);
            }
            // cmdIsRead comes from the last SendWait. Every chunk rechecks the buffer from its
            // start, so a reply split over several chunks is signalled only once its last part has
            // arrived.
            if (cmdIsRead)
            {
                if (lmCommProtocol.CheckReadResponseIsOk(reserverbyte))
                {
                    // Wakes one waiter in SendWait or WaitResponse; as an auto-reset event it then
                    // resets itself.
                    responseEvent.Set();
                }
            }
            else
            {
                if (lmCommProtocol.CheckWriteResponseIsOk(reserverbyte))
                {
                    responseEvent.Set();
                }
            }
        }

        /// <summary>
        /// 发送并等待反馈
        /// </summary>
        public void SendWait(byte[] data, int timeout = DefWaitTime)
        {
            // Resetting first stops a signal left by an earlier, unwaited reply from ending this
            // wait at once.
            responseEvent.Reset();
            // Stored before sending, because AppendRecvData may run on a receive thread as soon as
            // reply bytes arrive and must apply the matching check.
            cmdIsRead = lmCommProtocol.CmdIsRead(data);
            if (cmdIsRead)
                ClearRecvBuffer();
            Send(data);
            // A timeout of zero or less sends without waiting; otherwise the wait lasts at most
            // timeout milliseconds (30 by default) and its result is not returned.
            if (timeout > 0)
                responseEvent.WaitOne(timeout);
        }

        /// <summary>
        /// 等通讯应答
        /// </summary>
        public bool WaitResponse(int timeout)
        {
            // Returns true if a complete reply is signalled within timeout milliseconds; a signal
            // already consumed by SendWait's wait is not seen again here.
            return responseEvent.WaitOne(timeout);
        }

        /// <summary>
        /// Written by SendWait and read by AppendRecvData, possibly on a receive thread.
        /// </summary>
        private bool cmdIsRead = false;

        //接收缓存
        public List<byte> _recvBuffer = new List<byte>();
        //命令应答事件
        private AutoResetEvent responseEvent = new AutoResetEvent(false);

    }

    //=======================================================================================================

    /// <summary>
    /// 串口类
    /// </summary>
    public class lmSerialPort : lmCommBase
    {
        SerialPort sp;

        /// <summary>
        /// 串口构造,需要初始化串口参数
        /// </summary>
        public lmSerialPort()
        {
            // The handler is attached before any open, so bytes arriving after Open go straight
            // into the shared buffer; the port starts as COM1 at 57600 baud, 8 data bits, one stop
            // bit, no parity and a 200 ms write timeout.
            sp = new SerialPort();
            sp.DataReceived += serialPort_DataReceived;
            sp.PortName = defPortName;
            sp.BaudRate = baudRate;
            sp.DataBits = dataBits;
            sp.StopBits = stopBits;
            sp.Parity = parity;
            sp.WriteTimeout = writeTimeout;
        }

        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName
        {
            get
            {
                return sp.PortName;
            }
            set
            {
                // A new name is ignored while the port is open, so Close must come before
                // switching ports.
                if (!sp.IsOpen)
                    sp.PortName = value;
            }
        }

        /// <summary>
        /// 获取有效的端口
        /// </summary>
        /// <returns></returns>
        public static string[] GetValidPorts()
        {
            // 枚举出电脑所有COM端口
            string[] totalCOMList = SerialPort.GetPortNames();

            // The dictionary drops duplicate port names and lets the last valid port be removed so
            // it is tested only once.
            Dictionary<string, string> totalPortDict = new Dictionary<string, string>();
            foreach (string p in totalCOMList)
            {
                totalPortDict[p] = p;
            }
            // 上次端口
            List<string> testPortList = new List<string>();
            // For example, with COM1, COM3 and COM4 present and LastValidPort set to COM3, COM3 is
            // tried first, then COM1 and COM4; a remembered port no longer listed is still tried.
            if (LastValidPort != string.Empty)
            {
                testPortList.Add(LastValidPort);
                if (totalPortDict.ContainsKey(LastValidPort))
                    totalPortDict.Remove(LastValidPort);
            }

            foreach (string p in totalPortDict.Keys)
            {
                testPortList.Add(p);
            }

            // 测试是否能够打开这个具体的COM端口连接
            List<string> validPortList = new List<string>();
            // One instance is reused for every test; a port that opens is closed again at once and
            // a failed open leaves it closed, so the PortName setter takes effect on each pass.
            lmSerialPort lmsp = new lmSerialPort();
            foreach (string p in testPortList)
            {
                lmsp.PortName = p;
                string err = String.Empty;
                if (lmsp.Open(ref err))
                {
                    validPortList.Add(p);
                    lmsp.Close();
                }
            }

            // LastValidPort is not updated here.
            return validPortList.ToArray();
        }

        /// <summary>
        ///  是否打开
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return sp.IsOpen;
            }
        }

        /// <summary>
        /// 接收数据缓冲区数据
        /// </summary>
        public int RecvBufferCount
        {
            get
            {
                // Counts bytes waiting in the driver, not bytes in _recvBuffer.
                return sp.BytesToRead;
            }
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        public void Recv()
        {
            // Reads only the count taken here; bytes arriving meanwhile stay for the next
            // DataReceived event.
            int n = RecvBufferCount;

            if (n > 0)
            {
                byte[] buf = new byte[n];
                sp.Read(buf, 0, n);
                AppendRecvData(buf);
            }
        }

        /// <summary>
        /// 串口数据处理
        /// </summary>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;

            try
            {
                // Runs on the thread SerialPort raises the event on, not the UI thread; the IsOpen
                // check keeps a read from starting on a closed port.
                if (IsOpen && sp.BytesToRead > 0)
                {
                    Recv();
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 打开串口
        /// </summary>
        public override bool Open(ref string err)
        {
            // An already open port returns true and leaves err untouched.
            if (IsOpen)
                return true;

            try
            {
                sp.Open();
                return true;
            }
            catch (Exception e)
            {
                // err receives the exception text, such as when the port is held by another
                // program.
                err = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public override void Close()
        {
            if (IsOpen)
            {
                try
                {
                    sp.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        protected override void Send(byte[] data)
        {
            // On a closed port the frame is dropped, and SendWait then waits its full timeout.
            if (!IsOpen)
                return;

            try
            {
                // Can block for up to the 200 ms write timeout.
                sp.Write(data, 0, data.Length);
            }
            catch
            {
            }
        }

        //端口参数
        static string defPortName = "COM1";
        static int baudRate = 57600;
        static int dataBits = 8;
        static StopBits stopBits = StopBits.One;
        static Parity parity = Parity.None;
        static int writeTimeout = 200;

        /// <summary>
        /// 上次打开的COM口
        /// </summary>
        public static string LastValidPort = String.Empty;
    }

    #region =========================TCP客户端实现==========================
    /// <summary>
    /// TCP Client
    /// </summary>
    class lmTCPClient : lmCommBase
    {
        /// <summary>
        /// 默认远程IP
        /// </summary>
        public const string DEF_REMOTE_IPADDRESS = "192.168.8.1";

        const int DEF_REMOTE_PORT = 8889;

        public const int RECV_BUFFER_SIZE = 1024;
        const int TCP_SEND_TIME_OUT = 100;
        /// <summary>
        /// Milliseconds AsynConnect waits for the connection before giving up.
        /// </summary>
        const int TCP_CONNECT_TIME_OUT = 300;

        private TcpClient tcpClient;    //TCP客户端
        private IPEndPoint remoteEP;    //远程IP

        /// <summary>
        /// Init reads these on every Open, so changing them affects the next connection.
        /// </summary>
        public static IPAddress remoteIpAddress = null;
        public static int remotePort = DEF_REMOTE_PORT;

        /// <summary>
        /// A single receive buffer serves every BeginReceive, so each chunk is copied out before
        /// the next receive is posted.
        /// </summary>
        public byte[]redvBuffer= new byte [RECV_BUFFER_SIZE];       //接收缓冲

        static lmTCPClient()
        {
            remoteIpAddress = IPAddress.Parse(DEF_REMOTE_IPADDRESS);
            remotePort = DEF_REMOTE_PORT;
        }

        public lmTCPClient()
        {
            Init();
        }

        private void Init()
        {
            // Each Open builds a fresh TcpClient because a closed one can't be reconnected;
            // NoDelay sends each small command frame at once instead of holding it back to combine
            // with later data.
            tcpClient = new TcpClient();
            tcpClient.NoDelay = true;
            tcpClient.SendTimeout = TCP_SEND_TIME_OUT;

            remoteEP = new IPEndPoint(remoteIpAddress, remotePort);
        }

        #region lmCommBase抽象类函数声明
        /// <summary>
        /// 联TCP连接
        /// </summary>
        public override bool Open(ref string err)
        {
            // Always tears down and rebuilds, so the current static address and port apply.
            Close();
            Init();
            return AsynConnect();
        }

        /// <summary>
        /// 关闭TCP链接
        /// </summary>
        public override void Close()
        {
            try
            {
                if (tcpClient != null)
                {
                    tcpClient.Close();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        protected override void Send(byte[] data)
        {
            try
            {
                if (tcpClient.Client != null && tcpClient.Connected)
                {
                    NetworkStream stream = tcpClient.GetStream();
                    if (stream.CanWrite)
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 异步连接
        /// </summary>
        private bool AsynConnect()
        {
            // tcpClient is passed as state so ConnectCallback receives the client this attempt
            // used.
            IAsyncResult iar = tcpClient.BeginConnect(remoteIpAddress, remotePort,
                new AsyncCallback(ConnectCallback), tcpClient);
            // Waits at most 300 ms; if the attempt is still pending or did not connect, closing
            // the client abandons it and Open returns false.
            iar.AsyncWaitHandle.WaitOne(TCP_CONNECT_TIME_OUT, false);
            if (!iar.IsCompleted || !tcpClient.Connected)
            {
                tcpClient.Close();
                return false;
            }
            // Gives ConnectCallback, on another thread, 50 ms to post the first receive before the
            // caller's first send.
            Thread.Sleep(50);      
            return true;
        }

        /// <summary>
        /// 连接回调函数
        /// </summary>
        private void ConnectCallback(IAsyncResult iar)
        {
            TcpClient _tcpClient = (TcpClient)iar.AsyncState;
            try
            {
                // Receiving starts only when the socket reports connected; otherwise no receive
                // chain exists and no replies will arrive.
                if (_tcpClient.Client != null && _tcpClient.Client.Connected)
                {
                    tcpClient.EndConnect(iar);
                    StartReceive();
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// 开始异步接收数据
        /// </summary>
        public void StartReceive()
        {
            try
            {
                tcpClient.Client.BeginReceive(redvBuffer, 0, RECV_BUFFER_SIZE, SocketFlags.None, 
                    new AsyncCallback(ReceiveCallback), tcpClient);
            }
            catch (Exception ex)
            {
                Console.WriteLine("StartReceive 异常: " + ex.Message);
            }
        }

        /// <summary>
        /// 接收数据回掉函数
        /// </summary>
        public void ReceiveCallback(IAsyncResult result)
        {
            // Once the socket is closed, the callback returns without posting another receive,
            // ending the chain.
            if (tcpClient.Client == null || !tcpClient.Client.Connected)
            {
                return;
            }

            int len = 0;
            try
            {
                len = tcpClient.Client.EndReceive(result);
            }
            catch (Exception)
            {
                return;
            }


            // A length of zero means the remote side closed the connection, so no further receive
            // is posted.
            if (len > 0)
            {
                // 数据处理
                byte[] data = new byte[len];
                // Copied out because the next receive overwrites redvBuffer.
                Array.Copy(redvBuffer, data, len);
                AppendRecvData(data);

                try
                {
                    tcpClient.Client.BeginReceive(redvBuffer, 0, RECV_BUFFER_SIZE, SocketFlags.None, 
                        new AsyncCallback(ReceiveCallback), tcpClient);
                }
                catch
                {
                }
            }
        }
    }

    #endregion


}
