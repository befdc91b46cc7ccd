/*
 * Runs the host side of the link to a device whose parameters include EQ, mic, music, echo, reverb
 * and volume settings. It opens a transport (a serial-port server, or a TCP client as a fallback),
 * performs a connection handshake, reads or writes module and system parameters, and keeps the
 * link alive with a periodic heartbeat. Every caller shares one instance from GetInstance. Its
 * commEntity field points at whichever transport last took part in connecting, and every request
 * and reply goes through that object's SendWait and _recvBuffer. Three longer workflows run on
 * background threads: connect and read, download all data, and call a device mode. The threadIsRun
 * flag admits only one of them at a time, and each reports progress through OutputInfo and its
 * result, with the commProcess value naming it, through ConnectEnd.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using renleTec;

namespace lmComm
{
    public class lmCommService
    {
        /// <summary>
        /// Each wait value is passed as the second argument of SendWait before the reply in
        /// _recvBuffer is checked, so slower exchanges such as whole-module transfers and
        /// device-mode calls get larger values.
        /// </summary>
        const int ConnectDeviceWaitTime = 1000;

        const int LoadNonSysteModuleWaitTime = 2000;
        const int WriteNonSysteModuleWaitTime = 2000;

        const int LoadSystemModuleDataWaitTime = 1000;
        const int WriteSystemModuleDataWaitTime = 1000;
        const int LoadDeviceModeWaitTime = 1000;
        const int WriteDeviceModeWaitTime = 2000;

        const int LoadDeviceModelWaitTime = 1000;

        const int WriteHeartbeatWaitTime = 50;
        const int WriteParamWaitTime = 30;
        const int WriteAUXModuleWaitTime = 128;
        /// <summary>
        /// Number of consecutive failed heartbeat replies CheckOnline allows; the third failure in
        /// a row declares the device offline.
        /// </summary>
        const int MaxCheckOnlineCount = 3;

        /// <summary>
        /// Number of device-mode name slots LoadDeviceModeName reads, indices 0 through 8.
        /// </summary>
        const int DeviceModeCount = 9;
        /// <summary>
        /// Value the third byte of a mode-name reply must equal for LoadDeviceModeName to accept
        /// it.
        /// </summary>
        const int DeviceModeNameLength = 24;

        const int ReadBufferLength = 10;
        const int ModuleBufferLength = 256;
        const int SystemBufferLength = 32;

        /// <summary>
        /// Heartbeat period in milliseconds for the Windows Forms timer. With MaxCheckOnlineCount
        /// at 3, a device that stops answering is reported offline on the third failing tick, about
        /// 3000 ms after the first one.
        /// </summary>
        const int OnlineTimerInterval = 1500;

        /// <summary>
        /// Shared serial-port server transport: it is tried first by OpenDeviceAndConnect, stopped
        /// by StopService, and sent its quit-client message by ResetSPServer.
        /// </summary>
        public static SerialPortServer SPServer = new SerialPortServer();
        /// <summary>
        /// Serial-port transport used by TryConnectBySerialPort; being static, the same object is
        /// reused on every attempt.
        /// </summary>
        static lmSerialPort SerialPort = new lmSerialPort();
        
        /// <summary>
        /// Port names found by the most recent serial connection attempt.
        /// </summary>
        string[] ports;

        /// <summary>
        /// The single shared instance; the constructor is private, so all callers share this
        /// object's transport, timer and flags.
        /// </summary>
        private static readonly lmCommService _instance = new lmCommService();

        /// <summary>
        /// Localized strings keyed by name; every progress message below is assembled from _strDict
        /// entries.
        /// </summary>
        private renleTec.lmResource resource = renleTec.lmResource.GetInstance();

        
        /// <summary>
        /// Current transport. It starts as a plain lmCommBase and is replaced by SPServer,
        /// SerialPort or a new lmTCPClient when a connection attempt begins, so later sends and
        /// reads of _recvBuffer go to whichever transport was tried last.
        /// </summary>
        private lmCommBase commEntity = new lmCommBase();

        /// <summary>
        /// Heartbeat timer; its Tick handler is wired once in Init, and it runs only between
        /// StartOnline and StopOnline.
        /// </summary>
        private System.Windows.Forms.Timer onlineTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Guards the two flags below so that worker threads, the timer handler and callers of
        /// deviceIsConnected read and write them under one lock.
        /// </summary>
        private object commLock = new object();
        private bool _isConnected = false;
        private bool _threadIsRun = false;
        /// <summary>
        /// Names the workflow started most recently; ConnectEnd passes it to the handlers so they
        /// can tell which operation finished.
        /// </summary>
        private lmCommProcess commProcess;
        private norviNo.OutputInfoHandler _outputInfo;
        private norviNo.ConnectEndHandler _connectEnd;
        private norviNo.OfflineHandler _offline;

        /// <summary>
        /// Receive targets passed to CheckReadResponseIsOk and then to the parse calls:
        /// whole-module reads use the 256-byte buffer, while system-parameter and mode-name reads
        /// use the 32-byte one. The buffers are reused for every read.
        /// </summary>
        private byte[] moduleDataBuffer = new byte[ModuleBufferLength];
        private byte[] readBuffer = new byte[ReadBufferLength];
        private byte[] systemDataBuffer = new byte[SystemBufferLength];

        /// <summary>
        /// Consecutive heartbeat failures; it is reset to zero after a good reply, when it reaches
        /// the limit, and in Disconnect.
        /// </summary>
        int onlineErrCount = 0;

        /// <summary>
        /// Init configures the timer here, so it is set up before any caller can reach StartOnline
        /// through GetInstance.
        /// </summary>
        lmCommService()
        {
            Init();
        }

        public static lmCommService GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Each Start method sets this before launching its worker, and the worker clears it when
        /// it ends, including on every failure path. While it is true, further Start calls return
        /// at once.
        /// </summary>
        bool threadIsRun
        {
            get
            {
                lock (commLock)
                {
                    return _threadIsRun;
                }
            }
            set
            {
                lock (commLock)
                {
                    _threadIsRun = value;
                }
            }
        }

        /// <summary>
        /// Takes the result of each workflow and is cleared by CheckOnline after repeated heartbeat
        /// failures and by Disconnect. While it is false, the Update methods, SendOnlineSignal and
        /// Disconnect send nothing to the device.
        /// </summary>
        bool isConnected
        {
            get
            {
                lock (commLock)
                {
                    return _isConnected;
                }
            }
            set
            {
                lock(commLock)
                {
                    _isConnected = value;
                }
            }
        }

        /// <summary>
        /// Read-only view of the connection flag for callers outside this class.
        /// </summary>
        public bool deviceIsConnected
        {
            get 
            {
                lock (commLock)
                {
                    return _isConnected;
                }
            }
        }

        /// <summary>
        /// Disconnects first, which sends the offline command only while connected, and then stops
        /// the serial-port server.
        /// </summary>
        public void StopService()
        {
            Disconnect();
            SPServer.StopServer();
        }

        /// <summary>
        /// Closes whichever transport commEntity currently refers to, without sending the offline
        /// command or changing the connection flag.
        /// </summary>
        public void ClosePort()
        {
            commEntity.Close();
        }

        /// <summary>
        /// Handlers are combined with +=, so registering the same handler twice makes it run twice
        /// per event; the other two Register methods behave the same way.
        /// </summary>
        public void RegisterOfflineHandler(norviNo.OfflineHandler handler)
        {
            this._offline += handler;
        }

        public void RegisterOutputInfoHandler(norviNo.OutputInfoHandler handler)
        {
            this._outputInfo += handler;
        }

        public void RegisterConnectEnd(norviNo.ConnectEndHandler handler)
        {
            this._connectEnd += handler;
        }

        /// <summary>
        /// Forwards a progress message to the registered handlers, if there are any. The workflows
        /// call it from their worker threads, so in those cases the handlers run on that thread.
        /// </summary>
        void OutputInfo(string info)
        {
            if (_outputInfo != null)
            {
                _outputInfo(info);
            }
        }

        /// <summary>
        /// Reports the end of a workflow with its result and the commProcess value set by the Start
        /// method that launched it.
        /// </summary>
        void ConnectEnd(bool isConnect)
        {
            if (_connectEnd != null)
            {
                _connectEnd(isConnect, commProcess);
            }
        }

        void Offline()
        {
            if (_offline != null)
            {
                _offline();
            }
        }

        /// <summary>
        /// Only prepares the timer; it stays disabled until StartOnline is called.
        /// </summary>
        void Init()
        {
            onlineTimer.Enabled = false;
            onlineTimer.Interval = OnlineTimerInterval;
            onlineTimer.Tick += new EventHandler(onlineTimer_Tick);
        }

        void onlineTimer_Tick(object sender, EventArgs e)
        {
            CheckOnline();
        }

        #region Update Value
        /// <summary>
        /// Sends one EQ write for the module. Like every Update method in this region, it sends
        /// nothing while disconnected and does not inspect the device's reply.
        /// </summary>
        public void UpdateModuleEQ(int moduleIndex, lmEQ.lmEQ eq)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteEQ(moduleIndex, eq), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Sends one write per EQ in array order, each followed by its own wait, so three EQs take
        /// three waits of WriteParamWaitTime; an empty array sends nothing.
        /// </summary>
        public void UpdateModuleEQs(int moduleIndex, lmEQ.lmEQ[] eqs)
        {
            if (isConnected)
            {
                for (int i = 0; i < eqs.Length; i++)
                {
                    commEntity.SendWait(lmCommProtocol.GetWriteEQ(moduleIndex, eqs[i]), WriteParamWaitTime);
                }
            }
        }

        /// <summary>
        /// Update EQ.isPass
        /// </summary>
        /// <param name="moduleIndex">moduleIndex</param>
        /// <param name="isPass">isPass</param>
        public void UpdateEQIsPass(int moduleIndex, bool isPass)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteEQIsPass(moduleIndex, isPass), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update MusicIn
        /// </summary>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateMusicParam(lmCommProtocol.lmMusicParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteMusicParam(param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update MIC
        /// </summary>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateMICParam(lmCommProtocol.lmMICParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteMICParam(param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update isPass by moduleIndex and eqIndex
        /// </summary>
        /// <param name="moduleIndex">moduleIndex</param>
        /// <param name="eqIndex">eqIndex</param>
        /// <param name="isPass">isPass</param>
        public void UpdateDEQIsPass(int moduleIndex, int eqIndex, bool isPass)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteDEQIsPass(moduleIndex, eqIndex, isPass), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update DEQ baseParam
        /// </summary>
        /// <param name="moduleIndex">moduleIndex</param>
        /// <param name="deq">deq</param>
        /// <param name="param">param</param>
        public void UpdateDEQ(int moduleIndex, renleTec.lmDEQ deq, lmCommProtocol.lmDEQParam param)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteDEQParam(moduleIndex, deq, param), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update EchoEffect
        /// </summary>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteEchoEffect(param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update ReverbEffect
        /// </summary>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateReverbEffect(lmCommProtocol.lmReverbEffectParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteReverbEffect(param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update OutputBaseParam
        /// </summary>
        /// <param name="moduleIndex">moduleIndex</param>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateOutputBase(short moduleIndex, lmCommProtocol.lmOutputBaseParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteOutputBase(moduleIndex, param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update OutputParam
        /// </summary>
        /// <param name="moduleIndex">moduleIndex</param>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateOutput(short moduleIndex, lmCommProtocol.lmOutputParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteOutput(moduleIndex, param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update AUXParam
        /// </summary>
        /// <param name="moduleIndex">moduleIndex</param>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateAUX(short moduleIndex, lmCommProtocol.lmAUXParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteAUX(moduleIndex, param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update SystemModule
        /// </summary>
        /// <param name="param">param</param>
        /// <param name="value">value</param>
        public void UpdateSystem(lmCommProtocol.lmSystemParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteSystemModule(param, value), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update Device Mode
        /// </summary>
        /// <param name="modeIndex">modeIndex</param>
        /// <param name="modeName">modeName</param>
        public void UpdateDeviceMode(short modeIndex, string modeName) 
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteDeviceMode(modeIndex, modeName), WriteParamWaitTime);
            }
        }

        /// <summary>
        /// Update SystemModule password
        /// </summary>
        /// <param name="param">param</param>
        /// <param name="password">value</param>
        public void UpdateSystemPassword(lmCommProtocol.lmSystemParam param, byte[] password)
        {
            if (isConnected)
            {
                // The password bytes go to GetWriteSystemPasswordModule unchanged, together with
                // the parameter that selects which password is written.
                commEntity.SendWait(lmCommProtocol.GetWriteSystemPasswordModule(param, password), WriteParamWaitTime);
            }
        }
        #endregion
        
        /// <summary>
        /// Heartbeat step run on each timer tick. The reply is judged from whatever _recvBuffer
        /// holds after the send, and when not connected SendOnlineSignal sends nothing but the
        /// buffer is still checked. A good reply resets the count and clears the buffer.
        /// </summary>
        void CheckOnline()
        {
            SendOnlineSignal();
            if (lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer))
            {
                onlineErrCount = 0;
                commEntity.ClearRecvBuffer();
            }
            else
            {
                onlineErrCount++;
                // On the third consecutive failure, the timer is stopped so no further heartbeats
                // are sent and the buffer and count are cleared. The service is then marked
                // disconnected, and only after that is Offline raised, so handlers already see the
                // flag as false.
                if (onlineErrCount >= MaxCheckOnlineCount)
                {
                    StopOnline();
                    commEntity.ClearRecvBuffer();
                    onlineErrCount = 0;
                    isConnected = false;
                    Offline();
                }
            }
        }

        /// <summary>
        /// Starts heartbeats every OnlineTimerInterval milliseconds; onlineErrCount is not reset
        /// here, only where that field's comment says.
        /// </summary>
        public void StartOnline()
        {
            onlineTimer.Start();
        }

        public void StopOnline()
        {
            onlineTimer.Stop();
        }

        #region Device Mode operate
        /// <summary>
        /// Start call device mode
        /// </summary>
        /// <param name="modeIndex"></param>
        public void StartCallDeviceMode(short modeIndex)
        {
            // Only one workflow may run at a time; a call made while another is active is dropped
            // with no message or callback.
            if (threadIsRun)
            {
                return;
            }

            threadIsRun = true;
            commProcess = lmCommProcess.CallDeviceMode;
            // The worker is a background thread, so an unfinished call does not keep the process
            // alive at exit.
            Thread callDeviceModeThread = new Thread(new ParameterizedThreadStart(CallDeviceMode));
            callDeviceModeThread.IsBackground = true;
            callDeviceModeThread.Start(modeIndex);
        }

        /// <summary>
        /// Call device mode
        /// </summary>
        /// <param name="obj"></param>
        void CallDeviceMode(object obj)
        {
            //Send call device mode cmd
            OutputInfo(resource._strDict["CallingDeviceMode"]);
            // Unboxing must name the exact boxed type; StartCallDeviceMode passes a short, so this
            // cast matches.
            short modeIndex = (short)obj;
            // Clears old bytes so the reply check below does not see data left over from an
            // earlier exchange.
            commEntity.ClearRecvBuffer();
            // Calling a mode is a system-module write of the deviceModeCall parameter, with the
            // mode index as its value.
            byte[] cmd = lmCommProtocol.GetWriteSystemModule(lmCommProtocol.lmSystemParam.deviceModeCall, modeIndex);
            commEntity.SendWait(cmd, WriteDeviceModeWaitTime);
            bool isOk = lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer);
            if (!isOk)
            {
                OutputInfo(resource._strDict["CallDeviceModeFailed"]);
                // A refused call is treated as a lost connection: the flag is cleared and
                // ConnectEnd reports false.
                isConnected = false;
                ConnectEnd(false);
                threadIsRun = false;
                return;
            }
            OutputInfo(resource._strDict["CallDeviceModeSuccess"]);

            // After a successful call, only the non-system modules and the nine volume parameters
            // are read again. Passwords, device settings and mode names are not reread, because
            // LoadAllNonDeviceModeData leaves them out.
            isConnected = LoadAllNonDeviceModeData();
            ConnectEnd(isConnected);
            threadIsRun = false;
        }
        #endregion


        #region DownloadData2Device
        /// <summary>
        /// Uses the same single-worker guard as the other Start methods. commProcess is set to
        /// DownloadData before the thread starts, so ConnectEnd reports that value.
        /// </summary>
        public void StartDownloadData2Device()
        {
            if (threadIsRun)
            {
                return;
            }

            threadIsRun = true;
            commProcess = lmCommProcess.DownloadData;
            Thread downloadDataThread = new Thread(new ThreadStart(DownloadData2Device));
            downloadDataThread.IsBackground = true;
            downloadDataThread.Start();
        }

        void DownloadData2Device()
        {
            // The connection flag takes the result of the writes, so a failed download leaves the
            // service marked disconnected.
            isConnected = WriteAllModuleData();
            ConnectEnd(isConnected);
            threadIsRun = false;            
        }

        /// <summary>
        /// Writes the non-system modules first and the system parameters second; the first failure
        /// stops the sequence and nothing after it is sent.
        /// </summary>
        bool WriteAllModuleData()
        {
            if (!WriteNonSysteModuleData())
            {
                return false;
            }

            if (!WriteSystemModuleData())
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Start Connect
        /// </summary>
        public void StartConnect()
        {
            if (threadIsRun)
            {
                return;
            }

            threadIsRun = true;
            commProcess = lmCommProcess.Connect;
            Thread connectThread = new Thread(new ThreadStart(ConnectDeviceReadData));
            connectThread.IsBackground = true;
            connectThread.Start();
        }

        /// <summary>
        /// Worker for StartConnect. If a connection already exists, it skips opening a transport
        /// and just reloads everything; otherwise it must open and handshake first.
        /// </summary>
        void ConnectDeviceReadData()
        {
            if (!isConnected)
            {
                bool isOK = OpenDeviceAndConnect();
                if (!isOK)
                {
                    // On this path isConnected was already false and is left unchanged.
                    OutputInfo(resource._strDict["ConnectionFailed"]);
                    ConnectEnd(false);
                    threadIsRun = false;
                    return;
                }
            }
                        
            // The connection counts as established only when the full read also succeeds, so a
            // good handshake followed by a failed read leaves isConnected false.
            isConnected = LoadAllModuleData();
            ConnectEnd(isConnected);
            threadIsRun = false;
        }

        /// <summary>
        /// Pushes each non-system module in the order lmModules lists them. Each write clears the
        /// receive buffer first and must be acknowledged before the next is sent, and the first
        /// refusal returns false.
        /// </summary>
        bool WriteNonSysteModuleData()
        {
            lmModules modules = lmModules.GetInstance();
            foreach (int moduleIndex in modules.nonSystemModules)
            {
                commEntity.ClearRecvBuffer();
                byte[] writeModuleCmd = lmCommProtocol.GetWriteModuleCmd(moduleIndex);
                commEntity.SendWait(writeModuleCmd, LoadNonSysteModuleWaitTime);
                bool writeIsOk = lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer);
                // The module name is used only to label the progress message.
                string moduleName = lmResource.GetInstance()._moduleDict[moduleIndex];
                if (!writeIsOk)
                {
                    OutputInfo(string.Format("{0} {1} {2} {3}!", resource._strDict["Write"], moduleName, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
                OutputInfo(string.Format("{0} {1} {2} {3}.", resource._strDict["Write"], moduleName, resource._strDict["Data"], resource._strDict["Succeeded"]));
            }
            return true;
        }

        /// <summary>
        /// Single-module write with a short wait. Unlike the Update methods, it sends even when
        /// isConnected is false, and its reply is not checked.
        /// </summary>
        public void WriteAUXModuleData(int moduleIndex)
        {
            byte[] writeModuleCmd = lmCommProtocol.GetWriteModuleCmd(moduleIndex);
            commEntity.SendWait(writeModuleCmd, WriteAUXModuleWaitTime);
        }

        /// <summary>
        /// Reads each non-system module in lmModules order and parses a module only after its read
        /// succeeded. The first failed read returns false, leaving later modules unread while
        /// earlier ones are already parsed.
        /// </summary>
        bool LoadNonSysteModuleData()
        {
            foreach (int moduleIndex in lmModules.GetInstance().nonSystemModules)
            {
                byte[] readModuleCmd = lmCommProtocol.GetReadModuleCmd(moduleIndex);
                commEntity.SendWait(readModuleCmd, LoadNonSysteModuleWaitTime);
                // The same moduleDataBuffer is passed to the check and then to ParseModuleData,
                // and each module's read reuses it.
                bool readIsOk = lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, moduleDataBuffer);
                string moduleName = lmResource.GetInstance()._moduleDict[moduleIndex];
                if (!readIsOk)
                {
                    OutputInfo(string.Format("{0} {1} {2} {3}!", resource._strDict["Read"], moduleName, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
                OutputInfo(string.Format("{0} {1} {2} {3}.", resource._strDict["Read"], moduleName, resource._strDict["Data"], resource._strDict["Succeeded"]));
                lmCommProtocol.ParseModuleData(moduleDataBuffer);
            }
            return true;
        }

        /// <summary>
        /// Reload used after a device-mode call: the modules first, then only the nine volume
        /// parameters.
        /// </summary>
        bool LoadAllNonDeviceModeData()
        {
            if (!LoadNonSysteModuleData())
            {
                return false;
            }

            if (!LoadSystemNonDeviceModeData())
            {
                return false;
            } 
            return true;
        }
                                                                    
        /// <summary>
        /// Full reload used on connect: the modules first, then every system parameter and the mode
        /// names, stopping at the first failure.
        /// </summary>
        bool LoadAllModuleData()
        {
            if (!LoadNonSysteModuleData())
            {
                return false;
            }

            if (!LoadSystemModuleData())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the nine start, maximum and current volume parameters one at a time. Each success
        /// is parsed straight away, so when a later read fails the earlier values are already
        /// applied, and ConstraintParam runs only after all nine have been read.
        /// </summary>
        bool LoadSystemNonDeviceModeData()
        {
            // Two-argument entries: the value stays 0 because a read needs only the parameter and
            // its label.
            lmParamCommentValue[] paramCommentValues = new lmParamCommentValue[]
            {
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicStartVolume, resource._strDict["MusicStartVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicMaxVolume, resource._strDict["MusicMaxVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micStartVolume, resource._strDict["MICStartVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micMaxVolume, resource._strDict["MICMaxVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectStartVolume, resource._strDict["EffectStartVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectMaxVolume, resource._strDict["EffectMaxVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicVolume, resource._strDict["MusicVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micVolume, resource._strDict["MICVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectVolume, resource._strDict["EffectVolume"])
            };

            foreach (lmParamCommentValue param in paramCommentValues)
            {
                byte[] ReadParamCmd = lmCommProtocol.GetReadSystemModule(param.param);
                commEntity.SendWait(ReadParamCmd, LoadSystemModuleDataWaitTime);
                if (lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, systemDataBuffer))
                {
                    OutputInfo(string.Format("{0} {1} {2}.", resource._strDict["Read"], param.comment, resource._strDict["Data"]));
                    lmCommProtocol.ParseSystemData(systemDataBuffer);
                }
                else
                {
                    OutputInfo(string.Format("{0} {1} {2}{3}!", resource._strDict["Read"], param.comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
            }
            lmModules.GetInstance().system.ConstraintParam();
            return true;
        }

        /// <summary>
        /// Writes the same nine volume parameters, taking their values from the system module as
        /// they stand when the array is built. Each write must be acknowledged before the next is
        /// sent.
        /// </summary>
        bool WriteSystemModuleData()
        {
            lmSystemModule system = lmModules.GetInstance().system;
            lmParamCommentValue[] paramCommentValues = new lmParamCommentValue[]
            {
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicStartVolume, resource._strDict["MusicStartVolume"], system._musicStartVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicMaxVolume, resource._strDict["MusicMaxVolume"], system._musicMaxVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micStartVolume, resource._strDict["MICStartVolume"], system._micStartVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micMaxVolume, resource._strDict["MICMaxVolume"], system._micMaxVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectStartVolume, resource._strDict["EffectStartVolume"], system._effectStartVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectMaxVolume, resource._strDict["EffectMaxVolume"], system._effectMaxVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicVolume, resource._strDict["MusicVolume"], system._musicVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micVolume, resource._strDict["MICVolume"], system._micVolume),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectVolume, resource._strDict["EffectVolume"], system._effectVolume),                
            };

            foreach (lmParamCommentValue param in paramCommentValues)
            {
                // Clears the buffer before each write so its acknowledgement is not mixed with the
                // previous parameter's reply.
                commEntity.ClearRecvBuffer();
                byte[] writeParamCmd = lmCommProtocol.GetWriteSystemModule(param.param, param.value);
                commEntity.SendWait(writeParamCmd, WriteSystemModuleDataWaitTime);
                if (lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer))
                {
                    OutputInfo(string.Format("{0} {1} {2}...", resource._strDict["Write"], param.comment, resource._strDict["Data"]));
                }
                else
                {
                    OutputInfo(string.Format("{0} {1} {2}{3}!", resource._strDict["Write"], param.comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads all nineteen system parameters below in order: the nine volumes, the music input
        /// gain and port, both passwords, the user, the auto-lock and remote settings, mode save
        /// and call, and the device ID. It then applies ConstraintParam and finally reads the nine
        /// mode names.
        /// </summary>
        bool LoadSystemModuleData()
        {
            lmParamCommentValue[] paramCommentValues = new lmParamCommentValue[]
            {
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicStartVolume, resource._strDict["MusicStartVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicMaxVolume, resource._strDict["MusicMaxVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micStartVolume, resource._strDict["MICStartVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micMaxVolume, resource._strDict["MICMaxVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectStartVolume, resource._strDict["EffectStartVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectMaxVolume, resource._strDict["EffectMaxVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicVolume, resource._strDict["MusicVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micVolume, resource._strDict["MICVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectVolume, resource._strDict["EffectVolume"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicInputGain, resource._strDict["MusicInputGain"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicInputPort, resource._strDict["MusicInputPort"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.systemAuthorityPassword, resource._strDict["SystemAuthPassword"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.keyboardLockPassword, resource._strDict["KeyLockPassword"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.authorityUser, resource._strDict["SystemUser"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.autoLockKeyboard, resource._strDict["AutoLockKeyControl"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.enableRomote, resource._strDict["EnableRemote"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.deviceModeSave, resource._strDict["SaveDeviceMode"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.deviceModeCall, resource._strDict["CallDeviceMode"]),
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.deviceId, resource._strDict["DeviceID"])
            };

            foreach (lmParamCommentValue param in paramCommentValues)
            {
                byte[] ReadParamCmd = lmCommProtocol.GetReadSystemModule(param.param);
                commEntity.SendWait(ReadParamCmd, LoadSystemModuleDataWaitTime);
                if (lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, systemDataBuffer))
                {
                    OutputInfo(string.Format("{0} {1} {2}.", resource._strDict["Read"], param.comment, resource._strDict["Data"]));
                    lmCommProtocol.ParseSystemData(systemDataBuffer);
                }
                else
                {
                    OutputInfo(string.Format("{0} {1} {2}{3}!", resource._strDict["Read"], param.comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
            }
            
            // ConstraintParam runs before the mode names are read, so it has already been applied
            // even if a mode-name read fails afterwards.
            lmModules.GetInstance().system.ConstraintParam();

            if (!LoadDeviceModeName())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the deviceType parameter. On success the parsed reply supplies the model; on
        /// failure the model is set to A100 and false is returned, so the caller gets a fallback
        /// model along with the failure.
        /// </summary>
        bool LoadDeviceModel()
        {
            lmParamCommentValue paramCommentValue = new lmParamCommentValue(lmCommProtocol.lmSystemParam.deviceType, resource._strDict["DeviceModel"]);
            byte[] ReadParamCmd = lmCommProtocol.GetReadSystemModule(paramCommentValue.param);
            commEntity.SendWait(ReadParamCmd, LoadDeviceModelWaitTime);
            if (lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, systemDataBuffer))
            {
                OutputInfo(string.Format("{0} {1} {2}.", resource._strDict["Read"], paramCommentValue.comment, resource._strDict["Data"]));
                lmCommProtocol.ParseSystemData(systemDataBuffer);
                return true;
            }
            else
            {
                lmModules.GetInstance().system._deviceModel = renleTec.lmSystemModule.DeviceModel.A100;
                return false;
            }            
        }

        /// <summary>
        /// Reads the mode names for indices 0 to 8. A reply is accepted only when it passes the
        /// read check and its third byte equals DeviceModeNameLength (24). Messages number modes
        /// from 1, so index 0 appears as mode 1.
        /// </summary>
        bool LoadDeviceModeName()
        {
            for (int modeIndex = 0; modeIndex < DeviceModeCount; modeIndex++)
            {
                // The cast to byte keeps the value, since modeIndex stays between 0 and 8.
                byte[] readCmd = lmCommProtocol.GetReadDeviceModeName((byte)modeIndex);
                commEntity.SendWait(readCmd, LoadDeviceModeWaitTime);
                if (lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, systemDataBuffer) && systemDataBuffer[2] == DeviceModeNameLength)
                {
                    OutputInfo(string.Format("{0}{1} {2} {3}.", resource._strDict["Read"], resource._strDict["DeviceMode"], modeIndex + 1, resource._strDict["Data"]));
                    lmCommProtocol.ParseDeviceModeNameData(systemDataBuffer, modeIndex);
                }
                else
                {
                    OutputInfo(string.Format("{0}{1} {2} {3} {4}!", resource._strDict["Read"], resource._strDict["DeviceMode"], modeIndex + 1, resource._strDict["Data"], resource._strDict["Failed"]));
                    // The first rejected name ends the loop; names for lower indices have already
                    // been parsed.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the heartbeat only while connected and does not read the reply; CheckOnline does
        /// that.
        /// </summary>
        public void SendOnlineSignal()
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetOnline(),WriteHeartbeatWaitTime);
            }
        }

        /// <summary>
        /// Handshake over the transport that is already open: clear old bytes, send the connection
        /// request, wait ConnectDeviceWaitTime, and accept only a good write acknowledgement. It
        /// does not change isConnected; the workflows set that from their own results.
        /// </summary>
        public bool Connect()
        {
            OutputInfo(resource._strDict["SendConnectRequest"] + "...");
            commEntity.ClearRecvBuffer();
            commEntity.SendWait(lmCommProtocol.GetConnection(), ConnectDeviceWaitTime);
            if (lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer))
            {
                OutputInfo(resource._strDict["ConnectionSucceeded"] + ".");
                return true;
            }
            else
            {
                OutputInfo(resource._strDict["ResponseIsIncorrectly"]);
                return false;
            }
        }

        /// <summary>
        /// Stops the heartbeat timer and resets the failure count even when not connected. The
        /// offline command, the close, the buffer clear and the flag reset happen only while
        /// connected.
        /// </summary>
        public void Disconnect()
        {
            StopOnline();
            onlineErrCount = 0;
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetOffline(), WriteParamWaitTime);
                // The reply to the offline command is checked but the result is discarded, and the
                // transport is closed either way.
                lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer);
                commEntity.Close();
                commEntity.ClearRecvBuffer();
                isConnected = false;
            }
        }

        /// <summary>
        /// Replaces commEntity with a new TCP client built from lmTCPClient's static remote address
        /// and port. The ref portName argument is required by Open but is not read afterwards here.
        /// </summary>
        bool TryConnectByTCP()
        {
            commEntity = new lmTCPClient();
            string portName = string.Empty;
            string name = string.Format("TCP(IP:{0}, Port:{1})", lmTCPClient.remoteIpAddress.ToString(), lmTCPClient.remotePort);
            string tryConnectInfo = string.Format(resource._strDict["TryConnect"], name);
            OutputInfo(tryConnectInfo);
            if (commEntity.Open(ref portName))
            {
                bool connected = Connect();
                if (connected)
                {
                    return true;
                }
                else
                {
                    // A client that opens but fails the handshake is closed before failure is
                    // reported.
                    commEntity.Close();
                }
            }
            OutputInfo(resource._strDict["FailedConnectTCP"]);
            return false;
        }

        /// <summary>
        /// Closes the current transport, then sends the serial-port server its quit-client message.
        /// </summary>
        public void ResetSPServer()
        {
            ClosePort();
            SPServer.SendQuitClientMessage();
        }

        /// <summary>
        /// Points commEntity at SPServer and tries each port it reports, in order, stopping at the
        /// first one that opens and passes the handshake; that port is saved as LastValidPort. With
        /// no ports it returns false without any message.
        /// </summary>
        bool TryConnectBySPServer()
        {
            commEntity = SPServer;
            ports = SPServer.GetAllPorts();
            if (ports.Length == 0)
            {
                return false;
            }
            string tryConnectInfo = string.Format(resource._strDict["TryConnect"], "Serial Port");
            OutputInfo(tryConnectInfo);
            for (int i = 0; i < ports.Length; i++)
            {
                SPServer.PortName = ports[i];
                string portName = string.Empty;
                if (SPServer.Open(ref portName))
                {
                    OutputInfo(resource._strDict["OpenPort"] + ports[i]);
                    // Clears the server's receive buffer after opening; Connect clears it again
                    // through commEntity, which is the same object here.
                    SPServer.ClearRecvBuffer();
                    bool connected = Connect();
                    if (connected)
                    {
                        SPServer.LastValidPort = ports[i];
                        return true;
                    }
                    else
                    {
                        // A port that opens but fails the handshake is closed before the next port
                        // is tried.
                        SPServer.Close();
                        OutputInfo(resource._strDict["ClosePort"] + ports[i]);
                    }
                }
                else
                {
                    // Reports the name returned through the ref argument, not ports[i].
                    OutputInfo(resource._strDict["FailedOpenPort"] + portName);
                }
            }
            return false;
        }

        /// <summary>
        /// Same port scan as TryConnectBySPServer, but over the static lmSerialPort transport and
        /// the ports from lmSerialPort.GetValidPorts. A success is stored in the static
        /// lmSerialPort.LastValidPort.
        /// </summary>
        bool TryConnectBySerialPort()
        {
            commEntity = SerialPort;
            // The local named lmCommService refers to the same object as commEntity, typed as
            // lmSerialPort so that PortName, Open and Close can be reached.
            lmSerialPort lmCommService = commEntity as lmSerialPort;
            ports = lmSerialPort.GetValidPorts();
            if (ports.Length == 0)
            {
                return false;
            }
            string tryConnectInfo = string.Format(resource._strDict["TryConnect"], "Serial Port");
            OutputInfo(tryConnectInfo);
            for (int i = 0; i < ports.Length; i++)
            {
                lmCommService.PortName = ports[i];
                string portName = string.Empty;
                if (lmCommService.Open(ref portName))
                {
                    OutputInfo(resource._strDict["OpenPort"] + ports[i] + ".");
                    bool connected = Connect();
                    if (connected)
                    {
                        lmSerialPort.LastValidPort = ports[i];
                        return true;
                    }
                    else
                    {
                        lmCommService.Close();
                        OutputInfo(resource._strDict["ClosePort"] + ports[i] + ".");
                    }                    
                }
                else
                {
                    OutputInfo(resource._strDict["FailedOpenPort"] + portName);                    
                }
            }
            return false;
        }        

        /// <summary>
        /// Tries the serial-port server first and TCP second. When both fail, commEntity is left
        /// pointing at the TCP client, since that attempt ran last.
        /// </summary>
        bool OpenDeviceAndConnect()
        {
            if (TryConnectBySPServer())
            {
                return true;
            }
            if (TryConnectByTCP())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs a system parameter with the localized label used in progress messages and, for
        /// writes, the value to send.
        /// </summary>
        public class lmParamCommentValue
        {
            public lmCommProtocol.lmSystemParam param;
            public string comment;
            public short value;

            /// <summary>
            /// Read form: value keeps its default of 0.
            /// </summary>
            public lmParamCommentValue(lmCommProtocol.lmSystemParam p, string c)
            {
                this.param = p;
                this.comment = c;
            }

            public lmParamCommentValue(lmCommProtocol.lmSystemParam p, string c, short v)
            {
                this.param = p;
                this.comment = c;
                this.value = v;
            }
        }


    }
}
