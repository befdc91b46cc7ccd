using System;
using System.Collections.Generic;
using System.Text;
using renleTec;
using norviNo;
using lmEQ;

namespace lmComm
{
    /// <summary>
    /// H6协议
    /// </summary>
    public class lmCommProtocol
    {
        #region 常量
        /// <summary>
        /// First byte of every packet; CheckReadResponseIsOk treats each occurrence of this value
        /// as a possible packet start, and CalcCheckSum begins its sum with it.
        /// </summary>
        private const Byte Header = 0xFC;           // 包头
        /// <summary>
        /// Second byte of every packet; a header byte counts as a packet start only when this value
        /// follows it, and CalcCheckSum XORs the low byte of its sum with it.
        /// </summary>
        private const Byte Identity = 0x32;         // 身份识别码
        /// <summary>
        /// Written to byte 4 of every system packet, including whole-module writes and module read
        /// requests; GetValidData and ParseSystemData accept a response only when its byte 4 equals
        /// this value.
        /// </summary>
        public static Byte systemModuleIndex = 0x0A;  // 系统模块在所有模块中的索引
        /// <summary>
        /// Module byte used by GetWriteMusicParam and by the whole-module write from
        /// WriteMusicModuleCmd; its value equals lmAllModuleIndex.Music.
        /// </summary>
        public static Byte musicModuleIndex = 0x00; // 音乐模块在所有模块中的索引
        /// <summary>
        /// Module byte used by GetWriteMICParam and WriteMICModuleCmd; its value equals
        /// lmAllModuleIndex.MIC.
        /// </summary>
        public static Byte micModuleIndex   = 0x01; // 麦克风模块在所有模块中的索引
        /// <summary>
        /// Module byte used by GetWriteEchoEffect and WriteEchoEffectModuleCmd; its value equals
        /// lmAllModuleIndex.EchoEffect.
        /// </summary>
        public static Byte echoEffectModule = 0x04; // 回音模块在所有模块中的索引
        /// <summary>
        /// Module byte used by GetWriteReverbEffect and WriteReverbEffectModuleCmd; its value
        /// equals lmAllModuleIndex.ReverbEffect.
        /// </summary>
        public static Byte reverbEffectModule = 0x05;//混响模块在所有模块中的索引
        /// <summary>
        /// Placed in byte 3 of read requests; CmdIsRead, ParseModuleData, GetValidData and
        /// ParseSystemData also require it in byte 3 before they treat a buffer as a response.
        /// </summary>
        private const Byte ReadCmd = 0xA0;          // 读取类型命令
        /// <summary>
        /// Placed in byte 3 of every packet that sets a value, sends a whole module, or changes the
        /// connection state.
        /// </summary>
        private const Byte WriteCmd = 0xA7;         // 写入类型命令
        /// <summary>
        /// These values are written into byte 6 of the connectionStatus packets built by
        /// GetConnection, GetOnline and GetOffline, with byte 7 set to 0.
        /// </summary>
        public enum lmConnectionFlag { Connect = 0x11, Online = 0X66, Disconnect = 0xAA };
        #endregion

        #region 数据包成员位置索引
        // 数据包成员在包中的位置索引
        private const int DataStartIndex = 6;       // 数据起始位置(下标从1开始,包括系统参数数据和模块数据)
        /// <summary>
        /// Size of every single-value packet: bytes 0 to 5 are header, identity, length, command,
        /// module and sub-command, bytes 6 and 7 hold the 16-bit value, and byte 8 the checksum.
        /// The Parse methods also use it as the smallest buffer they will read.
        /// </summary>
        private const byte DataLength = 9;          // 最小数据长度
        /// <summary>
        /// Size of the packet GetWriteEQ builds: six leading bytes, six 16-bit EQ fields in bytes 6
        /// to 17, and the checksum in byte 18, giving a length byte of 16.
        /// </summary>
        private const byte WriteEQCmdLength = 19;   // 写入EQ模块的数据长度
        private const byte BeforCmdLength = 3;      // 命令包中, 校验和之前/包头包身长度之和的长度
        /// <summary>
        /// Size of a GetReadSystemModule request, which carries no data bytes: header, identity,
        /// length byte 4, read command, module, sub-command and checksum.
        /// </summary>
        private const byte ReadSysCmdLength = 7;    // 读取系统参数的命令包长度
        /// <summary>
        /// Size of the DEQ packets: six leading bytes, a band byte, a zero byte, a 16-bit value in
        /// bytes 8 and 9, and the checksum in byte 10.
        /// </summary>
        private const byte WriteDEQCmdLength = 11;   // 写入DEQ数据长度
        private const int DoubleByteSize = 2;       // 双字节数据长度
        private const byte ASCIICodeOffset = 32;    // 字符串偏移
        private const byte PasswordOffset = 48;     // 密码偏移
        #endregion
       
        #region 命令包成员枚举
        /// <summary>
        /// 所有模块的索引
        /// </summary>
        protected enum lmAllModuleIndex
        {
            /// <summary>
            /// These numbers match the integer cases in GetWriteModuleCmd, GetEQIsPassAddr and
            /// moduleCurrEQIndex, which switch on plain ints rather than on this enum, so
            /// renumbering here does not change them.
            /// </summary>
            Music = 0,
            MIC = 1,
            MusicDEQ = 2,
            MICDEQ = 3,
            EchoEffect = 4,
            ReverbEffect = 5,
            MainOutput=6,
            AUX1=7,
            AUX2=8,
            SUROutput=9,
            System=10
        }
        
        /// <summary>
        /// music指令的子命令
        /// </summary>
        public enum lmMusicParam
        {
            /// <summary>
            /// Sent as byte 5 by GetWriteMusicParam to name which music setting the value in bytes
            /// 6 and 7 changes.
            /// </summary>
            workMode = 0x00,
            workSelect = 0x01,
            hpfFreq = 0x02
        };

        /// <summary>
        /// 输出参数
        /// </summary>
        public enum lmOutputBaseParam
        {
            /// <summary>
            /// Slot numbers of the 27 values shared by all output-style modules:
            /// WriteOutputBaseData lays them out from byte 0 of its 54-byte block and
            /// ParseOutputBaseData reads them from byte 6 of a response, both in this order;
            /// GetWriteOutputBase sends one as byte 5.
            /// </summary>
            singMusicLevel = 0,
            discoMusicLevel,
            singMusicLevelPhase,
            discoMusicLevelPhase,
            singMicLevel,
            discoMicLevel,
            singMicLevelPhase,
            discoMicLevelPhase,
            singEchoLevel,
            discoEchoLevel,
            singEchoLevelPhase,
            discoEchoLevelPhase,
            singReverbLevel,
            discoReverbLevel,
            singReverbLevelPhase,
            discoReverbLevelPhase,
            hpfType,
            hpfFreq,
            hpfQ,
            lpfType,
            lpfFreq,
            lpfQ,
            at,
            rt,
            al,
            lr,
            lm 
        }
        /// <summary>
        /// output指令的子命令
        /// </summary>
        public enum lmOutputParam
        {
            /// <summary>
            /// Numbering continues after the 27 base slots, so leftChDelay is slot 27 (0x1B) and
            /// sits at byte 54 of the payload; WriteOutputModuleCmd and ParseOutputData both start
            /// their own fields from this slot.
            /// </summary>
            leftChDelay = 0x1B,
            rightChDelay,
            leftChMute,
            rightChMute,
            EQcm,
            /// <summary>
            /// Slot 0x20, between EQcm (31) and isPass (33), holds the current left-channel EQ
            /// index, which moduleCurrEQIndex addresses as 32 for modules 6 and 9; isPass is the
            /// slot where ParseOutputData reads the left-channel pass flag.
            /// </summary>
            isPass = 0x21
        };


        /// <summary>
        /// AUX指令的子命令
        /// </summary>
        public enum lmAUXParam
        {
            /// <summary>
            /// AUX modules also start their own fields at slot 27 after the shared base block:
            /// delay 27, mute 28, current EQ index 29 and pass flag 30, the order ParseAUXData
            /// reads and WriteAUXModuleCmd writes.
            /// </summary>
            delay = 0x1B,
            mute,
            currEQIndex,
            isPass
        }

        /// <summary>
        /// DEQ指令的子命令
        /// </summary>
        public enum lmDEQParam
        {
            /// <summary>
            /// Sent as byte 5 by GetWriteDEQParam; numbering starts at 7, and
            /// GetDEQParamValueAndAddress maps each member to the lmDEQ field whose value goes in
            /// bytes 8 and 9.
            /// </summary>
            cm = 7,
            at,
            rt,
            al,
            dr,
            dm
        }

        /// <summary>
        /// 系统参数
        /// </summary>
        public enum lmSystemParam
        {
            //指令
            deviceModeName,         // 设备模式命令集
            /// <summary>
            /// Implicit values count up from deviceModeName = 0, so deviceModeSave is 1,
            /// musicInputGain 3, pcDataDownload2Device 15 and enableRomote 17; each is sent as byte
            /// 5 of a system packet and read back from byte 5 by ParseSystemData.
            /// </summary>
            deviceModeSave,         // 设备保存模式命令
            deviceModeCall,         // 设备调用模式命令
            musicInputGain,         // 歌曲输入增益设定命令
            systemAuthorityPassword,// 系统权限密码
            keyboardLockPassword,   // 系统锁定密码
            musicStartVolume,			// 音乐开机音量
            musicMaxVolume,				// 音乐最大音量
            micStartVolume,				// 麦克风开机音量
            micMaxVolume,					// 麦克风最大音量	
            effectStartVolume,	    // 特效开机音量	
            effectMaxVolume,			// 特效最大音量	
            authorityUser,			    // 设备某些权限
            autoLockKeyboard,       // 自动锁定键盘状态
            musicInputPort,         // 选择音乐输入通道
            /// <summary>
            /// Sub-command 15, used by FillWriteModuleCmd to carry a whole module's payload to the
            /// device.
            /// </summary>
            pcDataDownload2Device,  // 上位机数据下载到设备命令集数据
            /// <summary>
            /// Sub-command 16, used by GetReadModuleCmd to request one module's data, with the
            /// module number in byte 6.
            /// </summary>
            deviceDataUpload2Pc,        // 设备数据上传到上位机命令集数据
            enableRomote,//是否开启robot
            // 设备无响应数据,这里是当用户强行重设时
            // 前面收不到下面返回数据，因此要把它们提出出来
            //状态
            musicVolume = 0x20,					// 当前音乐音量
            micVolume,									// 当前麦克风音量
            effectVolume,								// 当前特效音量
            //连接状态
            connectionStatus = 0x30,    // 用于设置设备区分连接工作状态
            /// <summary>
            /// ParseSystemData copies the identifier bytes for this sub-command only when the
            /// response's length byte is 8.
            /// </summary>
            deviceId = 0x40,
            //软件参数
            deviceType = 0x50              // 服务器定义设备类型
        };

        /// <summary>
        /// 麦克风输入参数
        /// </summary>
        public enum lmMICParam
        {
            //指令
            at,
            /// <summary>
            /// Members run from 0 (at) to 5 (fbe), the order of the first six slots
            /// ParseMICModuleData reads; GetWriteMICParam sends one of them as byte 5.
            /// </summary>
            rt,
            al,
            ratio,
            hpf,
            fbe,
        };

        /// <summary>
        /// Echo模块参数
        /// </summary>
        public enum lmEchoEffectParam
        {
            /// <summary>
            /// Numbered 0 to 10 in the order of the first eleven slots that
            /// ParseEchoEffectModuleData reads and WriteEchoEffectModuleCmd writes;
            /// GetWriteEchoEffect sends one as byte 5.
            /// </summary>
            echoLevelPhase,
            echoLevel,// 回音增益
            directLevelPhase,
            directLevel,
            echoHPF,// 回音高通
            echoLPF,// 回音低通
            echoPreDelay,// 回音预延时
            echoDelayTime,// 回音延时大小
            echoRepeat,// 回音反复多少次
            echoRChDelayTime,
            echoRChPreDelay
        };

        /// <summary>
        /// 混响模块参数
        /// </summary>
        public enum lmReverbEffectParam
        {
            /// <summary>
            /// Numbered 0 to 13 in the order of the fourteen slots of the reverb payload shared by
            /// WriteReverbEffectModuleCmd and ParseReverbEffectModuleData.
            /// </summary>
            reverbMicLevelPhase=0,//干音相位
            reverbMicLevel,// 混响增益
            directMicLevelPhase,//直达相位
            directMicLevel,
            reverbTime,// 混响时间
            reverbPreDelay,// 混响预延时
            reverbMicHPF,// 混响高通
            reverbMicLPF,// 混响低通
            reverbMusicLevelPhase,//音乐干音相位
            reverbMusicLevel,// 混响音乐增益
            reverbMusicHPF,// 混响音乐高通
            reverbMusicLPF,// 混响音乐低通
            reverbBassDamp,// 混响低频衰减
            reverbTrebleDamp,// 混响高频衰减
        };
        #endregion

        /// <summary>
        /// 判断缓冲区是否是用于读取参数
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static bool CmdIsRead(Byte[] buffer)
        {
            // 160 is 0xA0, the ReadCmd value; a buffer of four bytes or fewer is never treated as
            // a read, and the length test also keeps buffer[3] in range.
            if (buffer.Length > 4 && buffer[3] == 160)
            {
                return true;
            }
            return false;
        }

        #region 生成命令缓冲
        /// <summary>
        /// 生成设置MUSIC指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteMusicParam(lmMusicParam param, short value)
        {
            // A 9-byte buffer: FillThe1st3Byte writes header, identity and the length byte 6, and
            // the command, module and sub-command follow in bytes 3 to 5.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = musicModuleIndex;
            buffer[5] = (byte)param;
            // The value goes low byte first; for example 300 (0x012C) is sent as 0x2C then 0x01,
            // and -1 as 0xFF, 0xFF.
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            // Must run after every other byte is set, since the checksum covers byte 0 and bytes 3
            // to 7 and is written into byte 8.
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置MIC指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteMICParam(lmMICParam param, short value)
        {
            // Same 9-byte layout as GetWriteMusicParam, addressed to micModuleIndex with an
            // lmMICParam in byte 5.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = micModuleIndex;
            buffer[5] = (byte)param;
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置DEQ指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteDEQIsPass(int moduleIndex, int eqIndex, bool isPass)
        {
            // An 11-byte packet with length byte 8; moduleIndex is cast to a byte, so only its low
            // 8 bits are sent.
            Byte[] buffer = new Byte[WriteDEQCmdLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = (byte)moduleIndex;
            // The pass-flag address comes from a per-module table; module numbers outside 0 to 9
            // get address 0.
            buffer[5] = GetEQIsPassAddr(moduleIndex);
            // Byte 6 selects the EQ band, byte 7 is 0, and bytes 8 and 9 carry the flag as a
            // 16-bit 1 or 0.
            buffer[6] = (byte)eqIndex;
            buffer[7] = 0;
            buffer[8] = (byte)(isPass ? 0x01 : 0x00);
            buffer[9] = 0x00;
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置DEQ指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        private static void GetDEQParamValueAndAddress(lmDEQ deq, lmDEQParam param, out short value)
        {
            // Starts at 0, so a parameter without a case, such as an integer cast to lmDEQParam
            // outside 7 to 12, makes the caller send 0.
            value = 0;
            switch (param)
            {
                case lmDEQParam.cm:
                    // Mode fields are cast to short so their underlying numbers are sent; the
                    // index fields are assigned directly.
                    value = (short)deq.controlMode;
                    break;
                case lmDEQParam.at:
                    value = deq.attackTimeIndex;
                    break;
                case lmDEQParam.rt:
                    value = deq.releaseTimeIndex;
                    break;
                case lmDEQParam.al:
                    value = deq.attackLevelIndex;
                    break;
                case lmDEQParam.dr:
                    value = deq.dynamicScaleIndex;
                    break;
                case lmDEQParam.dm:
                    value = (short)deq.dynamicMode;
                    break;                    
                default:
                    break;
            }
            return;            
        }

        /// <summary>
        /// 生成设置DEQ指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteDEQParam(int moduleIndex, lmDEQ deq, lmDEQParam param)
        {
            short value = 0;
            // The value is looked up first; byte 5 then carries the parameter number itself (7 to
            // 12) and byte 6 the index of the band held in deq.EQ, truncated to a byte.
            GetDEQParamValueAndAddress(deq, param, out value);
            Byte[] buffer = new Byte[WriteDEQCmdLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = (byte)moduleIndex;
            buffer[5] = (byte)param;
            buffer[6] = (byte)deq.EQ.index;
            // Byte 7 is 0, so the 16-bit value sits in bytes 8 and 9 and the checksum in byte 10,
            // as in GetWriteDEQIsPass.
            buffer[7] = 0;
            buffer[8] = GetLowByte(value);
            buffer[9] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }


        /// <summary>
        /// 生成设置效果指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteEchoEffect(lmEchoEffectParam param, short value)
        {
            // Same 9-byte single-value layout, addressed to echoEffectModule with an
            // lmEchoEffectParam in byte 5.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = echoEffectModule;
            buffer[5] = (byte)param;
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置效果指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteReverbEffect(lmReverbEffectParam param, short value)
        {
            // Same 9-byte single-value layout, addressed to reverbEffectModule with an
            // lmReverbEffectParam in byte 5.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = reverbEffectModule;
            buffer[5] = (byte)param;
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置输出指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteOutputBase(short moduleIndex, lmOutputBaseParam param, short value)
        {
            // Unlike the effect builders, the module byte comes from the caller, so one method
            // serves every output-style module; the short is cast to a byte, keeping only its low
            // 8 bits.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = (byte)moduleIndex;
            buffer[5] = (byte)param;
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置输出指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteOutput(short moduleIndex, lmOutputParam param, short value)
        {
            // Same layout as GetWriteOutputBase, but byte 5 is an lmOutputParam slot numbered from
            // 27 onward, after the shared base slots.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = (byte)moduleIndex;
            buffer[5] = (byte)param;
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }    

        /// <summary>
        /// 生成设置AUX指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteAUX(short moduleIndex, lmAUXParam param, short value)
        {
            // Byte 5 is an lmAUXParam slot from 27 to 30, and moduleIndex chooses which AUX module
            // is changed.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = (byte)moduleIndex;
            buffer[5] = (byte)param;
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }  

        /// <summary>
        /// 读取设备模式名称
        /// </summary>
        /// <returns></returns>
        public static Byte[] GetReadDeviceModeName(Byte modeIndex)
        {
            // A read request in the 9-byte shape: sub-command deviceModeName (0), the mode number
            // in byte 6 and 0 in byte 7.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = ReadCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)lmSystemParam.deviceModeName;
            buffer[6] = modeIndex;
            buffer[7] = 0;
            GenCheckSum(buffer);

            return buffer;
        }
        
        /// <summary>
        /// 生成读取模块指令
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static Byte[] GetReadSystemModule(lmSystemParam param)
        {
            // Only 7 bytes: with no data the checksum lands in byte 6 right after the sub-command,
            // and the length byte is 4.
            Byte[] buffer = new Byte[ReadSysCmdLength];

            FillThe1st3Byte(buffer);
            buffer[3] = ReadCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)param;
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置系统模块指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteSystemModule(lmSystemParam param, short value)
        {
            // Write counterpart of GetReadSystemModule, adding the 16-bit value in bytes 6 and 7
            // and growing to 9 bytes.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)param;
            buffer[6] = GetLowByte(value);
            buffer[7] = GetHighByte(value);
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置密码系统模块指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteSystemPasswordModule(lmSystemParam param,Byte[] password)
        {              
            // A null password throws when its Length is read; an empty one still yields a 7-byte
            // packet with no data bytes.
            int len = (int)password.Length;
            // Six leading bytes, one byte per password byte, one checksum byte; a 4-byte password
            // gives 11 bytes and a length byte of 8.
            Byte[] buffer = new Byte[DataStartIndex +len+ 1]; 

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)param;

            // Bytes are copied as given with no offset applied here; lmPassword2Binary is the
            // method in this class that produces offset password bytes.
            for (int i = 0; i < (int)password.Length; i++)
            {
                buffer[DataStartIndex + i] = password[i];
            }
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成设置设备模式指令
        /// </summary>
        /// <param name="param"></param>
        /// <param name="fValue"></param>
        /// <returns></returns>
        public static Byte[] GetWriteDeviceMode(short modeIndex, String modeName)
        {
            // Fixed 29-byte packet: mode index in bytes 6 and 7, a 20-byte name field in bytes 8
            // to 27 and the checksum in byte 28, so the length byte is 26.
            int ccc = 20;
            Byte[] buffer = new Byte[DataStartIndex+2+ccc+ 1]; //2 为模式的索引，要存储成唯一的。每个模式名称20个字节长度。
            
            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)lmSystemParam.deviceModeSave;
            buffer[6] = GetLowByte(modeIndex);              
            buffer[7] = GetHighByte(modeIndex);
            // Each ASCII byte has 32 subtracted, so a space becomes 0 and 'A' (65) becomes 33;
            // characters outside ASCII first become '?' through the standard ASCII encoder
            // replacement.
            Byte[] newName = lmString2Binary(modeName, (byte)32);//32->空

            //复制名称长度
            int i;
            for (i = 0; i < (int)newName.Length; i++)
            {
                // Names longer than 20 bytes are cut to their first 20.
                if (i >= 20) break;
                buffer[DataStartIndex+2+i] = newName[i];
            }
            //默认值
            //如果用户输入的值小于20个字节，则后面补上默认值
            for (; i < 20; i++)
            {
                buffer[DataStartIndex + 2 + i] = 0;
            }

            GenCheckSum(buffer);

            return buffer;
        }
     
        /// <summary>
        /// 生成读取模块指令
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static Byte[] GetReadModuleCmd( int module )
        {
            // Module data is requested through the system module with sub-command
            // deviceDataUpload2Pc; the wanted module number goes in byte 6, truncated to a byte.
            Byte[] buffer = new Byte[ DataLength ];

            FillThe1st3Byte( buffer );
            buffer[ 3 ] = ReadCmd;
            buffer[ 4 ] = systemModuleIndex;
            buffer[ 5 ] = (byte)lmSystemParam.deviceDataUpload2Pc;
            buffer[ 6 ] = ( byte )module;
            buffer[ 7 ] = 0;
            GenCheckSum( buffer );

            return buffer;
        }

        /// <summary>
        /// 填充写入模块的命令
        /// </summary>
        /// <param name="moduleData">某个已经修改过的模块数据</param>
        /// <param name="moduleIndex">修改过的模块索引</param>
        /// <returns></returns>
        public static Byte[] FillWriteModuleCmd(Byte[] moduleData, byte moduleIndex)
        {
            int datalength = moduleData.Length;
            // Two bytes before the payload hold the target module and a zero, so the payload
            // starts at byte 8; a 28-byte payload gives a 37-byte packet whose checksum is byte
            // 36.
            int buflength = DataStartIndex + 2 + datalength + 1;
            Byte[] buffer = new Byte[buflength];
            FillThe1st3Byte(buffer);
            // Writes the same value FillThe1st3Byte stored, 34 for the 37-byte example; the byte
            // cast keeps only the low 8 bits, so the length field equals the real size only while
            // the payload is at most 249 bytes.
            buffer[2] = (Byte)(buflength-3);
            buffer[3] = WriteCmd;
            // Whole-module writes are addressed to the system module with pcDataDownload2Device as
            // sub-command, and the real target travels in byte 6.
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)lmSystemParam.pcDataDownload2Device;
            buffer[6] = moduleIndex;
            buffer[7] = 0;
            int index = DataStartIndex + 2;
            // The payload is copied unchanged; every caller in this class builds it as consecutive
            // little-endian 16-bit slots.
            Array.Copy(moduleData, 0, buffer, index, datalength);
            // The checksum is computed last so it covers the module byte and the whole payload.
            GenCheckSum(buffer);
            
            return buffer;
        }

        /// <summary>
        /// 生成写入模块命令
        /// </summary> 
        /// <param name="moduleIndex"> 要写入的模块索引</param>
        /// <returns></returns>
        public static Byte[] GetWriteModuleCmd(int moduleIndex)
        {
            // Stays null for numbers outside 0 to 9, so an unknown module gives null rather than
            // an exception.
            Byte[] buffer = null;
            // Cases follow lmAllModuleIndex; module 10, the system module, has no whole-module
            // writer and also yields null.
            switch(moduleIndex)
            {
                case 0:
                    {
                        buffer = WriteMusicModuleCmd();
                    }
                    break;
                case 1:
                    {
                        buffer = WriteMICModuleCmd();                            
                    }
                    break;
                case 2:
                    {
                        buffer = WriteMusicDEQModuleCmd();                            
                    }
                    break;
                case 3:
                    {
                        buffer = WriteMICDEQModuleCmd();                            
                    }
                    break;
                case 4:
                    {
                        buffer = WriteEchoEffectModuleCmd();                            
                    }
                    break;
                case 5:
                    {
                        buffer = WriteReverbEffectModuleCmd();
                    }
                    break;
                case 6:
                    {
                        buffer = WriteMainOutputModuleCmd();
                    }
                    break;
                case 7:
                    {
                        buffer = WriteAUX1ModuleCmd();
                    }
                    break;
                case 8:
                    {
                        buffer = WriteAUX2ModuleCmd();
                    }
                    break;
                case 9:
                    {
                        buffer = WriteSUROutputModuleCmd();
                    }
                    break;
                default:
                    return buffer;
            }
            return buffer;
        }

        /// <summary>
        /// Maps a module number to the slot of its pass flag, sent as byte 5 by GetWriteEQIsPass
        /// and GetWriteDEQIsPass. Mic 7, echo 15, output 33 and AUX 30 are the slots where
        /// ParseMICModuleData, ParseEchoEffectModuleData, ParseOutputData and ParseAUXData read
        /// that flag, and 1 is the first band's flag slot in the DEQ layout. Numbers without a case
        /// give 0.
        /// </summary>
        protected static byte GetEQIsPassAddr(int moduleIndex)
        {
            byte addr = 0;
            switch(moduleIndex)
            {
                case 0:
                    {
                        addr = 4;
                        break;
                    }
                case 1:
                    {
                        addr = 7;
                        break;
                    }
                case 2:
                    {
                        addr = 1;
                        break;
                    }
                case 3:
                    {
                        addr = 1;
                        break;
                    }
                case 4:
                    {
                        addr = 15;
                        break;
                    }
                case 5:
                    {
                        addr = 15;
                        break;
                    }
                case 6:
                    {
                        addr = (byte)lmOutputParam.isPass;
                        break;
                    }
                case 7:
                    {
                        addr = (byte)lmAUXParam.isPass;
                        break;
                     }
                case 8:
                    {
                        addr = (byte)lmAUXParam.isPass;
                        break;
                     }
                case 9:
                    {
                        addr = (byte)lmOutputParam.isPass;
                        break;
                    }
            }
            return addr;
        }

        public static Byte[] GetWriteEQIsPass(int moduleIndex, bool isPass)
        {
            // Sends the pass flag as a 16-bit 1 or 0 in bytes 6 and 7 of a 9-byte packet; unlike
            // GetWriteDEQIsPass it names no band.
            Byte[] buffer = new Byte[DataLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = (byte)moduleIndex;
            buffer[5] = GetEQIsPassAddr(moduleIndex);
            buffer[6] = (byte)(isPass ? 0x01 : 0x00);
            buffer[7] = 0x00;
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成写入EQ参数指令
        /// </summary> 
        /// <param name="moduleIndex">要模块索引</param>
        /// <param name="eq">要写入的EQ</param>
        /// <returns></returns>
        public static Byte[] GetWriteEQ(int moduleIndex, lmEQ.lmEQ eq)
        {

            // A 19-byte packet for one EQ band: byte 5 is the module's current-EQ slot, and bytes
            // 6 to 17 hold index, type, frequency, gain, Q and S as little-endian 16-bit values.
            Byte[] buffer = new Byte[WriteEQCmdLength];

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = (byte)moduleIndex;
            buffer[5] = moduleCurrEQIndex(moduleIndex);
	    	// Index and type are cast to short first, so only their low 16 bits are sent.
	    	buffer[6] = GetLowByte((short)eq.index);
	    	buffer[7] = GetHighByte((short)eq.index);
	    	buffer[8] = GetLowByte((short)eq.type);
            buffer[9] = GetHighByte((short)eq.type);
            buffer[10] = GetLowByte(eq.freqIndex);
            buffer[11] = GetHighByte(eq.freqIndex);
            buffer[12] = GetLowByte(eq.gainIndex);
            buffer[13] = GetHighByte(eq.gainIndex);
            buffer[14] = GetLowByte(eq.QIndex);
            buffer[15] = GetHighByte(eq.QIndex);
            buffer[16] = GetLowByte(eq.SIndex);
            buffer[17] = GetHighByte(eq.SIndex);
            GenCheckSum(buffer);

            return buffer;
        }


        /// <summary>
        /// Maps a module number to the slot of its current EQ index, sent as byte 5 by GetWriteEQ.
        /// Mic 6, echo 14, output 32, AUX 29 and DEQ 0 are the slots where the matching Parse
        /// methods read that index; numbers without a case give 0.
        /// </summary>
        protected static byte moduleCurrEQIndex(int moduleIndex)
        {
            byte addr = 0;
            switch (moduleIndex)
            {
                case 0:
                    {
                        addr = 3;
                        break;
                    }
                case 1:
                    {
                        addr = 6;
                        break;
                    }
                case 2:
                    {
                        addr = 0;
                        break;
                    }
                case 3:
                    {
                        addr = 0;
                        break;
                    }
                case 4:
                    {
                        addr = 14;
                        break;
                    }
                case 5:
                    {
                        addr = 14;
                        break;
                    }
                case 6:
                    {
                        addr = 32;
                        break;
                    }
                case 7:
                    {
                        addr = (byte)lmAUXParam.currEQIndex;
                        break;
                    }
                case 8:
                    {
                        addr = (byte)lmAUXParam.currEQIndex;
                        break;
                    }
                case 9:
                    {
                        addr = 32;
                        break;
                    }
            }
            return addr;
        }
        #endregion

        #region 解析缓冲
        /// <summary>
        /// 解析模块返回指令数据
        /// </summary>
        /// <param name="buffer"></param>
        public static void ParseModuleData(Byte[] buffer)
        {
            // Only responses carrying the read command are dispatched; any other buffer returns
            // with no module changed.
            if(buffer[3] != ReadCmd)
            {
                return;
            }
            // Bytes 4 and 5 are combined little-endian, byte 5 as the high byte; bytes 0x04, 0x00
            // give 4 and match only a module whose ModuleIndex is 4.
            short moduleIndex = GetDoublebyte(buffer, 1 + 3);
            // The tests run in this order and stop at the first match; each parser then checks
            // byte 4 against its own module before copying anything.
            if (moduleIndex == lmModules.GetInstance().music.ModuleIndex)
            {
                ParseMusicModuleData(buffer); 
            }
            else if (moduleIndex == lmModules.GetInstance().mic.ModuleIndex)
            {
                ParseMICModuleData(buffer); 
            }
            else if (moduleIndex == lmModules.GetInstance().musicDEQ.ModuleIndex)
            {
                // DEQ responses are not parsed here; ParseDEQModuleData handles them when it is
                // called directly.
                return;
            }
            else if (moduleIndex == lmModules.GetInstance().micDEQ.ModuleIndex)
            {
                return;
            }
            else if (moduleIndex == lmModules.GetInstance().echoEffect.ModuleIndex)
            {
                ParseEchoEffectModuleData(buffer);
            }
            else if (moduleIndex == lmModules.GetInstance().reverbEffect.ModuleIndex)
            {
                ParseReverbEffectModuleData(buffer);
            }
            else if(moduleIndex == lmModules.GetInstance().mainOutput.ModuleIndex)
            {
                ParseOutputData(buffer);
            }
            else if (moduleIndex == lmModules.GetInstance().aux1.ModuleIndex)
            {
                ParseAUXData(buffer);
            } 
            else if (moduleIndex == lmModules.GetInstance().aux2.ModuleIndex)
            {
                ParseAUXData(buffer);
            }
            else if (moduleIndex == lmModules.GetInstance().surOutput.ModuleIndex)
            {
                ParseOutputData(buffer);
            }
            
        }



        /// <summary>
        /// 把用字符表达的密码转换为命令
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static Byte[] lmPassword2Binary(String password)
        {
            // Offset 48 maps the characters '0' to '9' to the byte values 0 to 9.
            return lmString2Binary(password, 48);
        }

        /// <summary>
        /// 把用字符表达的二进制数据转换为通讯的命令
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static Byte[] lmString2Binary(String str, byte offset = 0x20)
        {
            // Non-ASCII characters become '?' (63) through the ASCII encoder's replacement; a null
            // string makes GetBytes throw ArgumentNullException.
            Byte[] data = Encoding.ASCII.GetBytes(str);
            for(int i = 0; i < data.Length; ++i)
            {
                // In the default unchecked context the byte subtraction wraps, so a character
                // below the offset, such as '!' (33) with offset 48, becomes 241.
                data[i] -= offset;
            }
            return data;
        }

        /// <summary>
        /// 把命令转换为用字符表达的密码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        private static String lmBinary2Password(Byte[] password)
        {
            // Inverse of lmPassword2Binary: adds 48 back, so bytes 0 to 9 read as '0' to '9'.
            return lmBinary2String(password,48);
        }

        /// <summary>
        ///  把命令转换为用字符表达的二进制数据
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        private static String lmBinary2String(Byte[] data, byte offset = 0x20)
        {           
            // A null array gives an empty string rather than an exception.
            if (data != null)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    // The offset is added in place, so the caller's array changes; passing the
                    // same array twice adds the offset twice.
                    data[i] += offset;
                }
                // 创建 Decoder。
                System.Text.Decoder utf8Decoder = Encoding.ASCII.GetDecoder();
                // The ASCII decoder turns any byte above 127 into '?', so every byte yields
                // exactly one character.
                int charCount = utf8Decoder.GetCharCount(data, 0, data.Length);
                char[] chars = new char[charCount];
                utf8Decoder.GetChars(data, 0, data.Length, chars, 0);
                return new String(chars);
            }
            return string.Empty;
        }   

        #region 解析系统命令
        /// <summary>
        /// Copies the data bytes of a system read response, from byte 6 up to but not including the
        /// checksum. A 29-byte response has length byte 26, so cmdlen is 29 and 29 - 1 - 6 = 22
        /// bytes, indexes 6 to 27, are copied. Returns null for another command or module, a
        /// declared length longer than the buffer, or no data bytes.
        /// </summary>
        private static Byte[] GetValidData(Byte[] buffer)
        {
            if (buffer[2] + 3 <= buffer.Length           //是否长度足够
                && buffer[3] == ReadCmd                           //module
                && buffer[4] == systemModuleIndex)                      //值是否相同
            {
                int  cmdlen = (int)buffer[2] + 3;  // 数据长度 + 3， 表示 数据长度 1字节 + 命令字1字节 + CMD 1字节
                int validDataLength = cmdlen - 1 - DataStartIndex;  // - 1表示checksum的长度。
                // A 7-byte response with length byte 4 has cmdlen 7 and no data bytes, and ends
                // here with null.
                if(validDataLength <= 0)
                {
                    return null;
                }
                Byte[] newName = new byte[validDataLength];
                Array.Copy(buffer, DataStartIndex, newName, 0, validDataLength);
                return newName;                
            }  
            return null;
        }             

        /// <summary>
        /// 解析设备模式名称数到设备模式
        /// </summary>
        /// <param name="buffer">待解析的设备模式数据</param>
        /// <returns> 是否是系统数据</returns>
        public static bool ParseDeviceModeNameData(Byte[] buffer, int modeIndex)
        {
            
            // Only mode numbers 0 to 8 are stored, others are ignored, and every path returns
            // false.
            if (modeIndex >= 0 && modeIndex < 9)
            {
                // Null comes back for a buffer that is not a system read response, and
                // lmBinary2String then stores an empty string for this mode.
                Byte[] newName = GetValidData(buffer);
                // Adds 32 back to each byte, undoing the offset GetWriteDeviceMode applies, so 0
                // padding reads as spaces; the in-place change touches only the copy from
                // GetValidData, not buffer.
                String str = lmBinary2String(newName, 32);//32->空
                lmModules.GetInstance().system._deviceModeNames[modeIndex] = str;
            }
            return false; 
        }

        /// <summary>
        /// 解析系统参数数据到系统模块
        /// </summary>
        /// <param name="buffer">待解析的系统数据</param>
        /// <returns> 是否是系统数据</returns>
        public static bool ParseSystemData(Byte[] buffer)
        {            
            // Accepts only system read responses; the length byte is not checked here, so the
            // buffer has to hold a complete packet already.
            if (buffer[3] == ReadCmd && buffer[4] == systemModuleIndex)
            {
                lmSystemModule smodule = lmModules.GetInstance().system;
                int subCmd = buffer[5];
                // Bytes 6 and 7 are read as a little-endian short for every sub-command, even
                // those that use other bytes; a buffer shorter than 8 bytes gives -1.
                short value = GetDoublebyte(buffer, 1 + 5);
                // Byte 5 selects the field; a handled sub-command returns true after storing,
                // while those without a case, such as deviceModeName, connectionStatus and the two
                // module-transfer codes, return false.
                switch ((lmSystemParam)subCmd)
                {
                    case lmSystemParam.deviceModeSave:
                        smodule.deviceModeSave_ = value;
                        break;
                    case lmSystemParam.deviceModeCall:
                        smodule.deviceModeCall_ = value;
                        break;
                    case lmSystemParam.musicInputGain:
                        smodule._musicInputGain = lmSystemModule.short2Gain(value);
                        break;
                    case lmSystemParam.systemAuthorityPassword:
                        // Password replies keep every data byte up to the checksum, still in
                        // offset form, and may store null when GetValidData rejects the buffer.
                        smodule._systemAuthorityPassword = GetValidData(buffer);
                        break;
                    case lmSystemParam.keyboardLockPassword:
                        smodule._keyboardLockPassword = GetValidData(buffer);
                        break;
                    case lmSystemParam.musicStartVolume:
                        smodule.musicStartVolume_ = value;
                        break;
                    case lmSystemParam.musicMaxVolume:
                        smodule.musicMaxVolume_ = value;
                        break;
                    case lmSystemParam.micStartVolume:
                        smodule.micStartVolume_ = value;
                        break;
                    case lmSystemParam.micMaxVolume:
                        smodule.micMaxVolume_ = value;
                        break;
                    case lmSystemParam.effectStartVolume:
                        smodule.effectStartVolume_ = value;
                        break;
                    case lmSystemParam.effectMaxVolume:
                        smodule.effectMaxVolume_ = value;
                        break;
                    case lmSystemParam.authorityUser:
                        smodule._user = lmSystemModule.short2User(value);
                        break;
                    case lmSystemParam.autoLockKeyboard:
                        // Any nonzero value counts as true.
                        smodule._isAutoLockKeyboard = (value==0 ? false : true);
                        break;
                    case lmSystemParam.musicInputPort:
                        smodule._musicInputPort = lmSystemModule.short2Port(value);
                        break;
                    case lmSystemParam.enableRomote:
                        smodule._isEnableRemote = (value == 0 ? false : true);
                        break;
                    case lmSystemParam.musicVolume:
                        smodule.musicVolume_ = value;
                        break;
                    case lmSystemParam.micVolume:
                        smodule.micVolume_ = value;
                        break;
                    case lmSystemParam.effectVolume:
                        smodule.effectVolume_ = value;
                        break;
                    case lmSystemParam.deviceId:
                        {                            
                            // The identifier is copied only when the length byte is 8, an 11-byte
                            // packet with data in bytes 6 to 9; any other length leaves it
                            // unchanged, yet the method still returns true.
                            if(buffer[2] == 8)
                            {
                                for (int i=0;i < smodule._deviceId.Length;i++)
                                {
                                    smodule._deviceId[i] = buffer[DataStartIndex + i];
                                }
                            }
                        }
                        break;
                    case lmSystemParam.deviceType:
                    {                            
                        smodule.UpdateDeviceModel(value);
                        break;
                    }
                    
                    default:
                        return false;
                }
                return true;
            }            
            return false;
        }
        #endregion

        #region 输出模块命令
        #region 解析输出模块命令
        public static void ParseOutputData(Byte[] buffer)
        {
            lmMainOutput mo = lmModules.GetInstance().mainOutput;
            lmSUROutput surOut = lmModules.GetInstance().surOutput;

            // Requires at least 9 bytes and a declared length that fits the buffer; reads past the
            // end then yield -1 from GetDoublebyte rather than throwing.
            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length)
            {
                lmOutput output = null;
                // Byte 4 picks the main or surround output, both handled as lmOutput from here on;
                // any other module returns with nothing changed.
                if (buffer[4] == mo.ModuleIndex)
                {
                    output = mo;
                }
                else if (buffer[4] == surOut.ModuleIndex)
                {
                    output = surOut;
                }
                else
                {
                    return;
                }

                // The 27 base slots fill bytes 6 to 59, so the output fields start at slot 27,
                // byte 6 + 2 × 27 = 60.
                ParseOutputBaseData(buffer, output);
                #region 重写此处代码,允许以后增加不同数量的EQ段数
                int addr = DataStartIndex + 2 * (int)lmOutputParam.leftChDelay;
                int addrShift = 0;     
                // addrShift++ * 2 multiplies the value before the increment, so each read advances
                // one 16-bit slot from addr.
                output.leftChDelay_ = (short)GetDoublebyte(buffer, addr + addrShift++ * 2);
                output.rightChDelay_ = (short)GetDoublebyte(buffer, addr + addrShift++ * 2);
                output._leftChMute = (GetDoublebyte(buffer, addr+addrShift++ * 2) ==0 ? false : true);
                output._rightChMute = (GetDoublebyte(buffer, addr + addrShift++ * 2) == 0 ? false : true);
                output._cm = (lmEQControlMode)norviNo.norviNo.Short2EQControlMode(GetDoublebyte(buffer, addr + addrShift++ * 2));
                output.currLeftChEQIndex_ = GetDoublebyte(buffer, addr + addrShift++ * 2); 
                output._leftChEQIsPass = (GetDoublebyte(buffer, addr + addrShift++ * 2) == 0 ? false : true);
                // Each band takes five slots: type, frequency, gain, Q and S. Left band 0's type
                // is slot 34, byte 74, and the right channel's current index and pass flag follow
                // the last left band.
                for (int i = 0;i < output.BandCount;i++)
                {
                    Int16 type =  GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 freqIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 gainIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 QIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 SIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    output.leftChEQs[i].type = norviNo.norviNo.Short2EQType(type);
                    output.leftChEQs[i].freqIndex = freqIndx;
                    output.leftChEQs[i].gainIndex = gainIndx;
                    output.leftChEQs[i].QIndex = QIndx;
                    output.leftChEQs[i].SIndex = SIndx;
                }
                output.currRightChEQIndex_ = GetDoublebyte(buffer, addr + addrShift++ * 2); 
                output._rightChEQIsPass = (GetDoublebyte(buffer, addr + addrShift++ * 2) == 0 ? false : true);
                for (int i = 0; i < output.BandCount; i++)
                {
                    Int16 type =  GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 freqIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 gainIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 QIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 SIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    output.rightChEQs[i].type = norviNo.norviNo.Short2EQType(type);
                    output.rightChEQs[i].freqIndex = freqIndx;
                    output.rightChEQs[i].gainIndex = gainIndx;
                    output.rightChEQs[i].QIndex = QIndx;
                    output.rightChEQs[i].SIndex = SIndx;
                }
#endregion

            }
        }
        #region 填充主输出指令集
        /// <summary>
        /// 填充主输出模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteMainOutputModuleCmd()
        {
            // Serializes the main output object held by the singleton through the shared output
            // writer.
            lmMainOutput mo = lmModules.GetInstance().mainOutput;
            return WriteOutputModuleCmd(mo);
        }
        #endregion

        #region 填充切换输出模块
        /// <summary>
        /// 填充切换输出模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteSUROutputModuleCmd()
        {
            // Serializes the surround output object through the same writer as the main output.
            lmSUROutput surOut = lmModules.GetInstance().surOutput;
            return WriteOutputModuleCmd(surOut);
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <param name="output"></param>
        /// <returns></returns>
        private static byte[] WriteOutputModuleCmd(lmOutput output)
        {
            // The 54-byte base block comes first, so the output fields continue at slot 27 (byte
            // 54) in the same order ParseOutputData reads them.
            byte[] outputBase = WriteOutputBaseData(output);
            // Adds 5 shared slots and, per channel, 2 slots plus 5 per band, at 2 bytes each; with
            // EQCount 3 that is (5 + 17 × 2) × 2 = 78 bytes, 132 in total.
            int buflen = outputBase.Length + (5 + (2 + 5 * output.EQCount) * 2) * 2;
            byte[] bufa = new byte[buflen];
            #region 重写此处代码,允许以后增加不同数量的EQ段数
            int addr_1b = (int)lmOutputParam.leftChDelay;
            Array.Copy(outputBase, 0, bufa, 0, outputBase.Length);
            FillData(bufa, 2 * addr_1b++, output._leftChDelay);
            FillData(bufa, 2 * addr_1b++, output._rightChDelay);
            FillData(bufa, 2 * addr_1b++, output._leftChMute);
            FillData(bufa, 2 * addr_1b++, output._rightChMute);
            FillData(bufa, 2 * addr_1b++, (short)output._cm);
            FillData(bufa, 2 * addr_1b++, output._currLeftChEQIndex);
            FillData(bufa, 2 * addr_1b++, output._leftChEQIsPass);
            for (int i = 0; i < output.EQCount; i++)
            {
                FillData(bufa, 2 * addr_1b++, (short)output.leftChEQs[i].type);
                FillData(bufa, 2 * addr_1b++, output.leftChEQs[i].freqIndex);
                FillData(bufa, 2 * addr_1b++, output.leftChEQs[i].gainIndex);
                FillData(bufa, 2 * addr_1b++, output.leftChEQs[i].QIndex);
                FillData(bufa, 2 * addr_1b++, output.leftChEQs[i].SIndex);
            }           
            FillData(bufa, 2 * addr_1b++, output._currRightChEQIndex);
            FillData(bufa, 2 * addr_1b++, output._rightChEQIsPass);
            for (int i = 0; i < output.EQCount; i++)
            {
                FillData(bufa, 2 * addr_1b++, (short)output.rightChEQs[i].type);
                FillData(bufa, 2 * addr_1b++, output.rightChEQs[i].freqIndex);
                FillData(bufa, 2 * addr_1b++, output.rightChEQs[i].gainIndex);
                FillData(bufa, 2 * addr_1b++, output.rightChEQs[i].QIndex);
                FillData(bufa, 2 * addr_1b++, output.rightChEQs[i].SIndex);
            }
            #endregion
            // The 132-byte example becomes a 141-byte packet with length byte 138, addressed to
            // this output's module number.
            return FillWriteModuleCmd(bufa, (byte)output.ModuleIndex);
        }
        #endregion
        #endregion

        #region AUX功放输出模块命令
        #region 解析输出模块命令
        /// <summary>
        /// 解析AUX模块数据指令
        /// </summary>
        /// <param name="buffer"></param>
        public static void ParseAUXData(Byte[] buffer)
        {
            lmAUX1 aux1 = lmModules.GetInstance().aux1;
            lmAUX2 aux2 = lmModules.GetInstance().aux2;

            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length)
            {                
                 lmAUX at = null;
                // Byte 4 selects aux1 or aux2; any other module number returns with nothing
                // changed.
                if (buffer[4] == aux1.ModuleIndex)
                {
                    at = aux1;
                }
                else if (buffer[4] == aux2.ModuleIndex)
                {
                    at = aux2;
                }
                else
                {
                    return;
                }

                ParseOutputBaseData(buffer, at);
                #region 重写此处代码,允许以后增加不同数量的EQ段数
                // AUX fields start at slot 27, byte 60, right after the shared base block; bands
                // follow the pass flag, so band 0's type is slot 31, byte 68.
                int addr = DataStartIndex + 2 * (int)lmAUXParam.delay;
                int addrShift = 0;  
                at.delay_ =GetDoublebyte(buffer, addr + addrShift++ * 2);
                at._mute = (GetDoublebyte(buffer, addr + addrShift++ * 2) == 0 ? false : true);
                at.currEQIndex_ = GetDoublebyte(buffer, addr + addrShift++ * 2);
                at._isPass = (GetDoublebyte(buffer, addr + addrShift++ * 2) == 0 ? false : true);
                for (int i = 0;i < at.BandCount;i++)
                {
                    Int16 type =  GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 freqIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 gainIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 QIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    Int16 SIndx = GetDoublebyte(buffer, addr + addrShift++ * 2);
                    at.EQs[i].type = norviNo.norviNo.Short2EQType(type);
                    at.EQs[i].freqIndex = freqIndx;
                    at.EQs[i].gainIndex = gainIndx;
                    at.EQs[i].QIndex = QIndx;
                    at.EQs[i].SIndex = SIndx;
                }
                #endregion
            }
        }
        #endregion

        #region 填充输出模块指令集
        /// <summary>
        /// 填充AUX1输出模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteAUX1ModuleCmd()
        {
            // Serializes aux1 from the singleton through the shared AUX writer.
            lmAUX1 aux = lmModules.GetInstance().aux1;
            return WriteAUXModuleCmd(aux);
        }

        /// <summary>
        /// 填充AUX2输出模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteAUX2ModuleCmd()
        {
            // Serializes aux2 through the same writer as aux1.
            lmAUX2 aux = lmModules.GetInstance().aux2;
            return WriteAUXModuleCmd(aux);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="aux"></param>
        /// <returns></returns>
        private static byte[] WriteAUXModuleCmd(lmAUX aux)
        {
            byte[] outputBase = WriteOutputBaseData(aux);
            // Adds 4 fixed slots and 5 per band, 2 bytes each; with EQCount 3 that is (2 + 2 + 15)
            // × 2 = 38 bytes after the 54-byte base, 92 in total.
            int buflen = outputBase.Length + (2 + (2 + 5 * aux.EQCount)) * 2;
            byte[] bufa = new byte[buflen];
            #region 重写此处代码,允许以后增加不同数量的EQ段数
            int addr_1b = (int)lmAUXParam.delay;
            Array.Copy(outputBase, 0, bufa, 0, outputBase.Length);
            FillData(bufa, 2 * addr_1b++, aux._delay);
            FillData(bufa, 2 * addr_1b++, aux._mute);
            FillData(bufa, 2 * addr_1b++, aux._currEQIndex);
            FillData(bufa, 2 * addr_1b++, aux._isPass);
            for (int i = 0; i < aux.EQCount; i++)
            {
                FillData(bufa, 2 * addr_1b++, (short)aux.EQs[i].type);
                FillData(bufa, 2 * addr_1b++, aux.EQs[i].freqIndex);
                FillData(bufa, 2 * addr_1b++, aux.EQs[i].gainIndex);
                FillData(bufa, 2 * addr_1b++, aux.EQs[i].QIndex);
                FillData(bufa, 2 * addr_1b++, aux.EQs[i].SIndex);
            }
            #endregion
            return FillWriteModuleCmd(bufa, (byte)aux.ModuleIndex);
        }
        #endregion
        #endregion

        #region 输出模块命令公用
        #region 解析输出模块命令
        /// <summary>
        /// Reads the 27 shared slots, bytes 6 to 59, in lmOutputBaseParam order; it checks no
        /// length itself, so callers check first and any slot past the end reads as -1.
        /// </summary>
        public static void ParseOutputBaseData(Byte[] buffer,lmOutputBase outputBase)
        {
            int addr = DataStartIndex;

            int i = 0;
            outputBase._musicLevel.sing_ = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._musicLevel.disco_ = GetDoublebyte(buffer, addr + i++ * 2);
            // Phase slots are flags: 0 is false, any other value true.
            outputBase._musicLevel.singPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            outputBase._musicLevel.discoPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            outputBase._micLevel.sing_ = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._micLevel.disco_ = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._micLevel.singPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            outputBase._micLevel.discoPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            outputBase._echoLevel.sing_ = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._echoLevel.disco_ = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._echoLevel.singPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            outputBase._echoLevel.discoPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            outputBase._reverbLevel.sing_ = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._reverbLevel.disco_ = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._reverbLevel.singPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            outputBase._reverbLevel.discoPhase = (GetDoublebyte(buffer, addr + i++ * 2) == 0 ? false : true);
            Int16 type = GetDoublebyte(buffer, addr + i++ * 2);
            // Filter-type and mode slots go through norviNo converters, while frequency, Q and the
            // dynamics slots are stored as raw shorts.
            outputBase._hpfType = norviNo.norviNo.Short2FilterMode(type);
            outputBase.hpfFreq_ = (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            outputBase.hpfQ_ = (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            Int16 type1 = GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._lpfType = norviNo.norviNo.Short2FilterMode(type1);
            outputBase.lpfFreq_ =  (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            outputBase.lpfQ_ =  (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            outputBase.at_ = (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            outputBase.rt_ = (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            outputBase.al_ = (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            outputBase.lr_ =  (Int16)GetDoublebyte(buffer, addr + i++ * 2);
            outputBase._lm = norviNo.norviNo.Short2Mode( GetDoublebyte(buffer, addr + i++ * 2));
        }
        #endregion
        #region 
        public static byte[] WriteOutputBaseData(lmOutputBase outputBase)
        {
            // 54 bytes hold exactly 27 slots, lmOutputBaseParam 0 to 26; adding a member needs a
            // larger size here, because FillData skips any slot that does not fit.
            int buflen =  54;
            byte[] bufa = new byte[buflen];
            #region 重写此处代码,允许以后增加不同数量的EQ段数
            int addr_1b = (int)lmOutputBaseParam.singMusicLevel;
            FillData(bufa, 2 * addr_1b++, outputBase._musicLevel.sing);
            FillData(bufa, 2 * addr_1b++, outputBase._musicLevel.disco);
            // Bool flags are written as 1 or 0 in the low byte with a zero high byte.
            FillData(bufa, 2 * addr_1b++, outputBase._musicLevel.singPhase);
            FillData(bufa, 2 * addr_1b++, outputBase._musicLevel.discoPhase);
            FillData(bufa, 2 * addr_1b++, outputBase._micLevel.sing);
            FillData(bufa, 2 * addr_1b++, outputBase._micLevel.disco);
            FillData(bufa, 2 * addr_1b++, outputBase._micLevel.singPhase);
            FillData(bufa, 2 * addr_1b++, outputBase._micLevel.discoPhase);
            FillData(bufa, 2 * addr_1b++, outputBase._echoLevel.sing);
            FillData(bufa, 2 * addr_1b++, outputBase._echoLevel.disco);
            FillData(bufa, 2 * addr_1b++, outputBase._echoLevel.singPhase);
            FillData(bufa, 2 * addr_1b++, outputBase._echoLevel.discoPhase);
            FillData(bufa, 2 * addr_1b++, outputBase._reverbLevel.sing);
            FillData(bufa, 2 * addr_1b++, outputBase._reverbLevel.disco);
            FillData(bufa, 2 * addr_1b++, outputBase._reverbLevel.singPhase);
            FillData(bufa, 2 * addr_1b++, outputBase._reverbLevel.discoPhase);
            FillData(bufa, 2 * addr_1b++, (short)outputBase._hpfType);
            FillData(bufa, 2 * addr_1b++, outputBase._hpfFreq);
            FillData(bufa, 2 * addr_1b++, outputBase._hpfQ);
            FillData(bufa, 2 * addr_1b++, (short)outputBase._lpfType);
            FillData(bufa, 2 * addr_1b++, outputBase._lpfFreq);
            FillData(bufa, 2 * addr_1b++, outputBase._lpfQ);
            FillData(bufa, 2 * addr_1b++, outputBase._at);
            FillData(bufa, 2 * addr_1b++, outputBase._rt);
            FillData(bufa, 2 * addr_1b++, outputBase._al);
            FillData(bufa, 2 * addr_1b++, outputBase._lr);
            FillData(bufa, 2 * addr_1b++, (short)outputBase._lm);
            #endregion
            return bufa;
        }
        #endregion
        #endregion


        #region 解析效果模块命令
        /// <summary>
        /// 解析混响模块数据指令
        /// </summary>
        /// <param name="buffer"></param>
        public static void ParseReverbEffectModuleData(Byte[] buffer)
        {
            lmReverbEffect reverb = lmModules.GetInstance().reverbEffect;

            // Byte 4 must also be the reverb module; the 14 slots from byte 6 are then read in
            // lmReverbEffectParam order.
            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length && buffer[4] == reverb.ModuleIndex)
            {
               int addr = DataStartIndex;
                int addrShift = 0;
                reverb._reverbMicLevelPhase = (GetDoublebyte(buffer, addr + 2*addrShift++) == 0 ? false : true);
                reverb.reverbMicLevel_ = GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb._directMicLevelPhase = (GetDoublebyte(buffer, addr + 2 * addrShift++) == 0 ? false : true);
                reverb.directMicLevel_ = GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbTime_ = (Int16)GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbPreDelay_ = (Int16)GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbMicHPF_ = (Int16)GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbMicLPF_ = (Int16)GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb._reverbMusicLevelPhase = (GetDoublebyte(buffer, addr + 2 * addrShift++) == 0 ? false : true);
                reverb.reverbMusicLevel_ = GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbMusicHPF_ = (Int16)GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbMusicLPF_ = (Int16)GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbBassDamp_ = GetDoublebyte(buffer, addr + 2 *addrShift++);
                reverb.reverbTrebleDamp_ = GetDoublebyte(buffer, addr + 2 *addrShift++);
            }
        }

        /// <summary>
        /// 填充混响效果器指令集
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteReverbEffectModuleCmd()
        {
            lmReverbEffect reverb = lmModules.GetInstance().reverbEffect;
            // 28 bytes fit exactly the 14 slots written below; the reverb payload has no EQ bands.
            int datalength = 28;  //数据长度
            byte[] buffer = new byte[datalength];
            int index = 0;
            FillData(buffer, 2 * index++, reverb._reverbMicLevelPhase);
            FillData(buffer, 2 * index++, reverb._reverbMicLevel);
            FillData(buffer, 2 * index++, reverb._directMicLevelPhase);
            FillData(buffer, 2 * index++, reverb._directMicLevel);
            FillData(buffer, 2 * index++, reverb._reverbTime);
            FillData(buffer, 2 * index++, reverb._reverbPreDelay);
            FillData(buffer, 2 * index++, reverb._reverbMicHPF);
            FillData(buffer, 2 * index++, reverb._reverbMicLPF);
            FillData(buffer, 2 * index++, reverb._reverbMusicLevelPhase);
            FillData(buffer, 2 * index++, reverb._reverbMusicLevel);
            FillData(buffer, 2 * index++, reverb._reverbMusicHPF);
            FillData(buffer, 2 * index++, reverb._reverbMusicLPF);
            FillData(buffer, 2 * index++, reverb._reverbBassDamp);
            FillData(buffer, 2 * index++, reverb._reverbTrebleDamp);
            return FillWriteModuleCmd(buffer, reverbEffectModule);
        }

        /// <summary>
        /// 解析回音效果模块数据指令
        /// </summary>
        /// <param name="buffer"></param>
        public static void ParseEchoEffectModuleData(Byte[] buffer)
        {
            lmEchoEffect echo = lmModules.GetInstance().echoEffect;

            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length && buffer[4] == echo.ModuleIndex)
            {
                int addr = DataStartIndex;
                int addrShift = 0;
                
                echo._echoLevelPhase = (GetDoublebyte(buffer, addr + 2 * addrShift++) == 0 ? false : true);
                echo.echoLevel_ = GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo._directLevelPhase = (GetDoublebyte(buffer, addr + 2 * addrShift++) == 0 ? false : true);
                echo.directLevel_ = GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo.echoHPF_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo.echoLPF_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo.echoPreDelay_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo.echoDelayTime_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo.echoRepeat_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo.echoRChDelayTime_ = GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo.echoRChPreDelay_ = GetDoublebyte(buffer, addr + 2 * addrShift++);

                // Slots 11 to 13 are skipped, so the current EQ index is slot 14 and the pass flag
                // slot 15, the addresses moduleCurrEQIndex and GetEQIsPassAddr give for module 4.
                addrShift += 3;
                echo.currEQIndex_ = GetDoublebyte(buffer, addr + 2 * addrShift++);
                echo._isPass = (GetDoublebyte(buffer, addr + 2 * addrShift++) == 0 ? false : true);
                // Band data starts at slot 16, so band i's type is slot 16 + 5i; this loop uses
                // BandCount.
                for (int i = 0; i < echo.BandCount; i++)
                {
                    Int16 type = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 freqIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 gainIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 QIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 SIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    echo.EQs[i].type = norviNo.norviNo.Short2EQType(type);
                    echo.EQs[i].freqIndex = freqIndx;
                    echo.EQs[i].gainIndex = gainIndx;
                    echo.EQs[i].QIndex = QIndx;
                    echo.EQs[i].SIndex = SIndx;
                }
            }
        }

        /// <summary>
        /// 填充回音效果器指令集
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteEchoEffectModuleCmd()
        {
            lmEchoEffect echo = lmModules.GetInstance().echoEffect;
            // 16 fixed slots (11 fields, 3 skipped, current index, pass flag) plus 5 per band;
            // EQCount 4 gives (16 + 20) × 2 = 72 bytes.
            int datalength = (16 +5 * echo.EQCount) * 2;  //数据长度
            byte[] buffer = new byte[datalength];
            int index = 0;
            FillData(buffer, 2 * index++, echo._echoLevelPhase);
            FillData(buffer, 2 * index++, echo._echoLevel);
            FillData(buffer, 2 * index++, echo._directLevelPhase);
            FillData(buffer, 2 * index++, echo._directLevel);
            FillData(buffer, 2 * index++, echo._echoHPF);
            FillData(buffer, 2 * index++, echo._echoLPF);
            FillData(buffer, 2 * index++, echo._echoPreDelay);
            FillData(buffer, 2 * index++, echo._echoDelayTime);
            FillData(buffer, 2 * index++, echo._echoRepeat);
            FillData(buffer, 2 * index++, echo._echoRChDelayTime);
            FillData(buffer, 2 * index++, echo._echoRChPreDelay);

            // The three skipped slots stay 0 because a new byte array starts zeroed, matching the
            // skip in ParseEchoEffectModuleData.
            index += 3;
            FillData(buffer, 2 * index++, echo._currEQIndex);
             FillData(buffer, 2 * index++, echo._isPass);
            for (int i = 0; i < echo.EQCount; i++)
            {
                FillData(buffer, 2 * index++, (short)echo.EQs[i].type);
                FillData(buffer, 2 * index++, echo.EQs[i].freqIndex);
                FillData(buffer, 2 * index++, echo.EQs[i].gainIndex);
                FillData(buffer, 2 * index++, echo.EQs[i].QIndex);
                FillData(buffer, 2 * index++, echo.EQs[i].SIndex);
            }
            return FillWriteModuleCmd(buffer, echoEffectModule);
        }
        #endregion   
  
        #region 解析DEQ模块指令
        public static void ParseDEQBaseModuleData(Byte[] buffer,lmDEQBase deq)
        { 
            // Slot 0 is the current band index, and each band takes 12 slots: pass flag, EQ type,
            // frequency, gain, Q, S, control mode, attack time, release time, attack level,
            // dynamic scale and dynamic mode. Band i starts at slot 1 + 12i, byte 8 + 24i.
            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length && buffer[4] == deq.ModuleIndex)
            {
                int addr = DataStartIndex;
                int addrShift = 0;
                deq._currEQIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                for (int i = 0; i < deq.EQCount; i++)
                {
                    Int16 isPass = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 type = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 freqIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 gainIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 QIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 SIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 cm = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 attackTimeIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 releaseTimeIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 attackLevelIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 dynamicScaleIndex = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    Int16 dynamicMode = GetDoublebyte(buffer, addr + 2 *addrShift++);
                    // Flag and mode values go through norviNo converters; the other fields are
                    // assigned the raw shorts.
                    deq.DEQ[i].isPass = norviNo.norviNo.Short2Bool(isPass);
                    deq.DEQ[i].EQ.type = norviNo.norviNo.Short2EQType(type);
                    deq.DEQ[i].EQ.freqIndex = freqIndex;
                    deq.DEQ[i].EQ.gainIndex = gainIndex;
                    deq.DEQ[i].EQ.QIndex = QIndex;
                    deq.DEQ[i].EQ.SIndex = SIndex;
                    deq.DEQ[i].controlMode = norviNo.norviNo.Short2ControlMode(cm);
                    deq.DEQ[i].attackTimeIndex_ = attackTimeIndex;
                    deq.DEQ[i].releaseTimeIndex_ = releaseTimeIndex;
                    deq.DEQ[i].attackLevelIndex_ = attackLevelIndex;
                    deq.DEQ[i].dynamicScaleIndex_ = dynamicScaleIndex;
                    deq.DEQ[i].dynamicMode = norviNo.norviNo.Short2DynamicMode(dynamicMode);
                }
            }      
        }
        /// <summary>
        /// 解析DEQ模块数据指令
        /// </summary>
        /// <param name="buffer"></param>
        public static void ParseDEQModuleData(Byte[] buffer)
        {
            lmMusicDEQModule musicDEQ = lmModules.GetInstance().musicDEQ;
            lmMICDEQModule micDEQ = lmModules.GetInstance().micDEQ;
            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length)
            {
                lmDEQBase deq = null;
                // Byte 4 picks the music or mic DEQ object; any other module returns with nothing
                // changed.
                if (buffer[4] == musicDEQ.ModuleIndex)
                {
                    deq = musicDEQ;
                }
                else if (buffer[4] == micDEQ.ModuleIndex)
                {
                    deq = micDEQ;
                }
                else
                {
                    return;
                }
                ParseDEQBaseModuleData(buffer, deq);
            }
        }
        /// <summary>
        /// 填充音乐DEQ模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteMusicDEQModuleCmd()
        {
            lmDEQBase deq = lmModules.GetInstance().musicDEQ;
            return WriteDEQBaseCmd(deq);
        }
        /// <summary>
        /// 填充麦克风DEQ模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteMICDEQModuleCmd()
        {
            lmDEQBase deq = lmModules.GetInstance().micDEQ;
            return WriteDEQBaseCmd(deq); 
        }
        public static byte[] WriteDEQBaseCmd(lmDEQBase deq)
        {
            // One slot for the current index plus 12 per band, so EQCount 2 gives (1 + 24) × 2 =
            // 50 bytes, in the order ParseDEQBaseModuleData reads.
            int datalength = ( 1 + 12 * deq.EQCount) * 2;  //数据长度

            byte[] buffer = new byte[datalength];
            int index = 0;
            FillData(buffer, 2 * index++, (short)deq._currEQIndex);
            for (int i = 0; i < deq.EQCount; i++)
            {
                FillData(buffer, 2 * index++, deq.DEQ[i].isPass);
                FillData(buffer, 2 * index++, (short)deq.DEQ[i].EQ.type);
                FillData(buffer, 2 * index++, deq.DEQ[i].EQ.freqIndex);
                FillData(buffer, 2 * index++, deq.DEQ[i].EQ.gainIndex);
                FillData(buffer, 2 * index++, deq.DEQ[i].EQ.QIndex);
                FillData(buffer, 2 * index++, deq.DEQ[i].EQ.SIndex);
                FillData(buffer, 2 * index++, (short)deq.DEQ[i].controlMode);
                FillData(buffer, 2 * index++, deq.DEQ[i].attackTimeIndex);
                FillData(buffer, 2 * index++, deq.DEQ[i].releaseTimeIndex);
                FillData(buffer, 2 * index++, deq.DEQ[i].attackLevelIndex);
                FillData(buffer, 2 * index++, deq.DEQ[i].dynamicScaleIndex);
                FillData(buffer, 2 * index++, (short)deq.DEQ[i].dynamicMode);
            }
            return FillWriteModuleCmd(buffer, (byte)deq.ModuleIndex);
        }
        #endregion

        #region 解析麦克风模块命令
        /// <summary>
        /// 解析麦克风模块数据指令
        /// </summary>
        /// <param name="buffer"></param>
        public static void ParseMICModuleData(Byte[] buffer)
        {
            lmMICModule mic = lmModules.GetInstance().mic;

            // Reads six dynamics slots, the current EQ index at slot 6, the pass flag at slot 7,
            // then five slots per band from slot 8, looping on EQCount.
            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length && buffer[4] == mic.ModuleIndex)
            {
                int addr = DataStartIndex;
                int addrShift = 0;
                mic.at_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                mic.rt_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                mic.al_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                mic.ratio_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                mic.hpf_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                mic.fbe_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                mic.currEQIndex_ = (Int16)GetDoublebyte(buffer, addr + 2 * addrShift++);
                mic._isPass = (norviNo.norviNo.Short2Bool(GetDoublebyte(buffer, addr + 2 * addrShift++)));
                for (int i = 0; i < mic.EQCount; i++)
                {
                    Int16 type  =  GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 freqIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 gainIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 QIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 SIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);

                    mic.EQs[i].type = norviNo.norviNo.Short2EQType(type);
                    mic.EQs[i].freqIndex = freqIndx;
                    mic.EQs[i].gainIndex = gainIndx;
                    mic.EQs[i].QIndex = QIndx;
                    mic.EQs[i].SIndex = SIndx;
                }
            }
        }

        /// <summary>
        ///  填充麦克风模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteMICModuleCmd()
        {
            lmMICModule mic = lmModules.GetInstance().mic;
            // 8 fixed slots plus 5 per band; EQCount 5 gives (6 + 2 + 25) × 2 = 66 bytes.
            int datalength = ( 6 + (2 + 5 * mic.EQCount)) * 2;  //数据长度

            byte[] buffer = new byte[datalength];
            int index = 0;
            FillData(buffer, 2 * index++, mic._at);
            FillData(buffer, 2 * index++, mic._rt);
            FillData(buffer, 2 * index++, mic._al);
            FillData(buffer, 2 * index++, mic._ratio);
            FillData(buffer, 2 * index++, mic._hpf);
            FillData(buffer, 2 * index++, mic._fbe);
            FillData(buffer, 2 * index++, mic._currEQIndex);
            FillData(buffer, 2 * index++, mic._isPass);
            for (int i = 0; i < mic.EQCount; i++)
            {
                FillData(buffer, 2 * index++, (short)mic.EQs[i].type);
                FillData(buffer, 2 * index++, mic.EQs[i].freqIndex);
                FillData(buffer, 2 * index++, mic.EQs[i].gainIndex);
                FillData(buffer, 2 * index++, mic.EQs[i].QIndex);
                FillData(buffer, 2 * index++, mic.EQs[i].SIndex);
            }

            return FillWriteModuleCmd(buffer, micModuleIndex);
        }
        #endregion

        #region 解析MUSIC模块命令
        /// <summary>
        /// 解析音乐模块数据指令
        /// </summary>
        /// <param name="buffer"></param>
        public static void ParseMusicModuleData(Byte[] buffer)
        {
            lmMusicModule music = lmModules.GetInstance().music;
            if (buffer.Length >= DataLength && buffer[2] + 3 <= buffer.Length && buffer[4] == music.ModuleIndex)
            {
                int addr = DataStartIndex;
                int addrShift = 0;
                // Layout: work mode, work select and two HPF frequencies, then for the sing
                // channel its current index, pass flag and 5 slots per band, then the same for
                // disco. With EQCount 3 the disco index is slot 4 + 2 + 15 = 21, byte 48.
                Int16 wkMode = GetDoublebyte(buffer, addr + 2 * addrShift++);
                Int16 wkSelect = GetDoublebyte(buffer, addr + 2 * addrShift++);
                music._workMode = norviNo.norviNo.Short2WorkMode(wkMode);
                music._workSelect = norviNo.norviNo.Short2WorkSelect(wkSelect);
                music.singHpfFreq_ =  GetDoublebyte(buffer, addr + 2 * addrShift++);
                music.discoHpfFreq_ = GetDoublebyte(buffer, addr + 2 * addrShift++);
                Int16 singCurrEQIndex = GetDoublebyte(buffer, addr + 2 * addrShift++);
                Int16 singEQIsPass = GetDoublebyte(buffer, addr + 2 * addrShift++);
                music.currSingEQIndex_ = singCurrEQIndex;
                music._singEQIsPass = (norviNo.norviNo.Short2Bool(singEQIsPass));
                for (int i = 0; i < music.EQCount; i++)
                {
                    Int16 type = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 freqIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 gainIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 QIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 SIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);

                    music.singEQs[i].type = norviNo.norviNo.Short2EQType(type);
                    music.singEQs[i].freqIndex = freqIndx;
                    music.singEQs[i].gainIndex = gainIndx;
                    music.singEQs[i].QIndex = QIndx;
                    music.singEQs[i].SIndex = SIndx;
                }
                Int16 discoCurrEQIndex = GetDoublebyte(buffer, addr + 2 * addrShift++);
                Int16 discoEQIsPass = GetDoublebyte(buffer, addr + 2 * addrShift++);
                music.currDiscoEQIndex_ = discoCurrEQIndex;
                music._discoEQIsPass = (norviNo.norviNo.Short2Bool(discoEQIsPass));
                for (int i = 0; i < music.EQCount; i++)
                {
                    Int16 type = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 freqIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 gainIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 QIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);
                    Int16 SIndx = GetDoublebyte(buffer, addr + 2 * addrShift++);

                    music.discoEQs[i].type = norviNo.norviNo.Short2EQType(type);
                    music.discoEQs[i].freqIndex = freqIndx;
                    music.discoEQs[i].gainIndex = gainIndx;
                    music.discoEQs[i].QIndex = QIndx;
                    music.discoEQs[i].SIndex = SIndx;
                }
            }
        }
        /// <summary>
        /// 填充音乐模块
        /// </summary>
        /// <returns></returns>
        public static byte[] WriteMusicModuleCmd()
        {
            lmMusicModule music = lmModules.GetInstance().music;
            // 4 shared slots plus 2 + 5 × EQCount per channel; EQCount 3 gives (4 + 17 × 2) × 2 =
            // 76 bytes.
            int datalength = (4 +(2 + 5 * music.EQCount)*2)*2;  //数据长度

            byte[] buffer = new byte[datalength];
            int index = 0;
            
            FillData(buffer, 2 * index++, (short)music._workMode);
            FillData(buffer, 2 * index++, (short)music._workSelect);
            FillData(buffer, 2 * index++, music._singHpfFreq);
            FillData(buffer, 2 * index++, music._discoHpfFreq);
            FillData(buffer, 2 * index++, music._currSingEQIndex);
            FillData(buffer, 2 * index++, music._singEQIsPass);
            for (int i = 0; i < music.EQCount; i++)
            {
                FillData(buffer, 2 * index++, (short)music.singEQs[i].type);
                FillData(buffer, 2 * index++, music.singEQs[i].freqIndex);
                FillData(buffer, 2 * index++, music.singEQs[i].gainIndex);
                FillData(buffer, 2 * index++, music.singEQs[i].QIndex);
                FillData(buffer, 2 * index++, music.singEQs[i].SIndex);
            }
            FillData(buffer, 2 * index++, music._currDiscoEQIndex);
            FillData(buffer, 2 * index++, music._discoEQIsPass);
            for (int i = 0; i < music.EQCount; i++)
            {
                FillData(buffer, 2 * index++, (short)music.discoEQs[i].type);
                FillData(buffer, 2 * index++, music.discoEQs[i].freqIndex);
                FillData(buffer, 2 * index++, music.discoEQs[i].gainIndex);
                FillData(buffer, 2 * index++, music.discoEQs[i].QIndex);
                FillData(buffer, 2 * index++, music.discoEQs[i].SIndex);
            }
            return FillWriteModuleCmd(buffer, musicModuleIndex);
        }
        #endregion
        #endregion

        #region 检查命令包
        /// <summary>
        /// 检查接收包是否正确
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static bool CheckReadResponseIsOk(List<Byte> bytes, Byte[] buffer)
        {
            Byte[] buf;
            // The scan works on a copy taken under the list's lock, so the lock is held only for
            // the copy and for the final removal.
            lock (bytes) buf = bytes.ToArray();
            int bytesLen = buf.Length;
            for (int i = 0; i < bytesLen; i++)
            {
                // A header byte is a candidate only when the identity byte follows and the
                // declared length plus 3 fits in the bytes received so far; otherwise the scan
                // moves on.
                if (buf[i] == Header)
                {
                    // 检查是否包头 + 身份码组合是否足够长度
                    if (i + 1 < bytesLen && buf[i + 1] == Identity
                        && i + 2 < bytesLen && i + buf[i + 2] + 3 <= bytesLen)
                    {
                        //有可能成功了,取出数据校验和
                        int dataLen = buf[i + 2] + 3; // plus header + identity + DL's length
                        // The candidate's last byte is its checksum; the candidate is copied out
                        // so CalcCheckSum sees a packet starting at index 0.
                        int dataCSEndIndex = i + dataLen - 1;
                        Byte dataCS = buf[dataCSEndIndex];
                        Byte[] dataBuffer = new Byte[dataLen];
                        Array.Copy(buf, i, dataBuffer, 0, dataLen);
                        Byte calCS = CalcCheckSum(dataBuffer);
                        // The first complete candidate decides the result: a match is copied into
                        // buffer, which must hold at least dataLen bytes, and a mismatch returns
                        // false at once without trying later headers or removing anything.
                        if (calCS == dataCS)
                        {
                            Array.Copy(buf, i, buffer, 0, dataLen);
                            // Removes the packet together with every byte before it, so leading
                            // bytes that were not a packet go too.
                            lock (bytes) bytes.RemoveRange(0, i + dataLen);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            // With no complete candidate the list is left unchanged.
            return false;
        }
        /// <summary>
        /// Same search and checksum test as the other overload, but it neither copies nor removes
        /// bytes, so it only reports whether the first complete candidate is valid.
        /// </summary>
        public static bool CheckReadResponseIsOk(List<Byte> bytes)
        {
            Byte[] buf;
            lock (bytes) buf = bytes.ToArray();
            int bytesLen = buf.Length;
            for (int i = 0; i < bytesLen; i++)
            {
                if (buf[i] == Header)
                {
                    // 检查是否包头 + 身份码组合是否足够长度
                    if (i + 1 < bytesLen && buf[i + 1] == Identity
                        && i + 2 < bytesLen && i + buf[i + 2] + 3 <= bytesLen)
                    {
                        //有可能成功了,取出数据校验和
                        int dataLen = buf[i + 2] + 3; // plus header + identity + DL's length
                        int dataCSEndIndex = i + dataLen - 1;
                        Byte dataCS = buf[dataCSEndIndex];
                        Byte[] dataBuffer = new Byte[dataLen];
                        Array.Copy(buf, i, dataBuffer, 0, dataLen);
                        Byte calCS = CalcCheckSum(dataBuffer);
                        if (calCS == dataCS)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return false;
        }
        public static bool CheckWriteResponseIsOk(List<Byte> bytes)
        {
           Byte[] buf1;
            lock (bytes) buf1 = bytes.ToArray();
            if (buf1.Length >= 2)
            {
                // Scans backward for 0xFE followed by 0xBB anywhere in the copy; the list is never
                // trimmed here, and fewer than 2 bytes give false.
                for (int i = buf1.Length - 1; i > 0; --i)
                {
                    if (buf1[i] == 0xbb && buf1[i - 1] == 0xfe)
                    {
                          return true;       
                    }
                }
            } 
            return false;
        }
        #endregion

         #region 连接命令
        /// <summary>
        /// 生成连接命令
        /// </summary>
        /// <returns></returns>
        public static Byte[] GetConnection()
        {
            // Checksum trace for this packet: 0xFC + 0xA7 + 0x0A + 0x30 + 0x11 + 0x00 = 494, low
            // byte 0xEE, XOR 0x32 gives 0xDC in byte 8; byte 2 is 6.
            Byte[] buffer = new Byte[DataLength];  

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)lmSystemParam.connectionStatus;
            buffer[6] = (byte)lmConnectionFlag.Connect;
            buffer[7] = 0;
            GenCheckSum(buffer);

            return buffer;
        }

         /// <summary>
        /// 生成Online命令
        /// </summary>
        /// <returns></returns>
        public static Byte[] GetOnline()
        {
            // Same packet as GetConnection except for the Online flag in byte 6.
            Byte[] buffer = new Byte[DataLength];  

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)lmSystemParam.connectionStatus;
            buffer[6] = (byte)lmConnectionFlag.Online;
            buffer[7] = 0;
            GenCheckSum(buffer);

            return buffer;
        }

        /// <summary>
        /// 生成disConnect命令
        /// </summary>
        /// <returns></returns>
        public static Byte[] GetOffline()
        {
            // Same packet as GetConnection except for the Disconnect flag in byte 6.
            Byte[] buffer = new Byte[DataLength];  

            FillThe1st3Byte(buffer);
            buffer[3] = WriteCmd;
            buffer[4] = systemModuleIndex;
            buffer[5] = (byte)lmSystemParam.connectionStatus;
            buffer[6] = (byte)lmConnectionFlag.Disconnect;
            buffer[7] = 0;
            GenCheckSum(buffer);

            return buffer;
        }
        #endregion

        #region 命令包行为
        /// <summary>
        /// 填充前3个字节
        /// </summary>
        /// <param name="data">要填充的数据缓冲</param>
        private static void FillThe1st3Byte(Byte[] data)
        {
            data[0] = Header;
            data[1] = Identity;
            // The length byte counts everything after itself, command through checksum, so a
            // 9-byte packet gets 6; it reads data.Length, so the array needs its final size before
            // this call.
            data[2] = (Byte)(data.Length - 3);
        }

        /// <summary>
        /// 生成校验和
        /// </summary>
        /// <param name="data">要生成的数据</param>
        private static void GenCheckSum(Byte[] data)
        {
            // Overwrites the last element, so each builder sizes its array with one byte to spare
            // at the end and calls this once everything else is filled.
            data[data.Length - 1] = CalcCheckSum(data);
        }

        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="data">计算的数据</param>
        /// <returns>数据校验和</returns>		
        private static Byte CalcCheckSum(Byte[] data)
        {
            // Starts from the header byte and adds bytes 3 to Length - 2, leaving out identity,
            // the length byte and the checksum slot; the low 8 bits are then XORed with byte 1, so
            // the receiver can run the same function over a packet that already holds its
            // checksum.
            int temp = data[0];
            // A packet shorter than 4 bytes runs no iteration and gets the header XOR identity.
            for (int i = 3; i <= data.Length - 2; i++)
            {
                temp += data[i];
            }
            Byte temp1 = (Byte)(temp & 0xff);
            Byte tempsum = (Byte)(temp1 ^ data[1]);

            return tempsum;
        }

        /// <summary>
        /// 到字节缓冲
        /// </summary>
        /// <param name="bytes">字节缓冲</param>
        /// <param name="index">字节索引</param>
        /// <param name="value">双字节数据值</param>
        public static void FillData(Byte[] bytes, int index, Int16 value)
        {
            // Writes nothing when the 2-byte slot would run past the end, rather than throwing.
            if(index < bytes.Length - 1)
            {
                bytes[index] = GetLowByte(value);
                bytes[index + 1] = GetHighByte(value);
            }
        }

        /// <summary>
        /// 到字节缓冲
        /// </summary>
        /// <param name="bytes">字节缓冲</param>
        /// <param name="index">字节索引</param>
        /// <param name="value">双字节数据值</param>
        public static void FillData(Byte[] bytes, int index, bool value)
        {
            if (index < bytes.Length - 1)
            {
                // true is sent as 1 in the low byte with a 0x00 high byte, the same bytes
                // Bool2Short(true) would give.
                bytes[index] = value? (byte)1: (byte)0;
                bytes[index + 1] = 0;
            }
        }

        /// <summary>
        /// 从字节缓冲获取双字节数据
        /// </summary>
        /// <param name="bytes">字节缓冲</param>
        /// <param name="index">字节索引</param>
        public static Int16 GetDoublebyte(Byte[] bytes, int index)
        {
            // -1 is returned when fewer than two bytes remain at index; stored bytes 0xFF, 0xFF
            // also read as -1.
            if (index < bytes.Length - 1)
            {
                Int16 lowsetByte = bytes[index];
                Int16 highsetByte = bytes[index + 1];

                // Little-endian: bytes 0x34, 0x12 give 0x1234 = 4660; a high byte of 0x80 or more
                // gives a negative short after the cast, so 0x00, 0x80 reads as -32768.
                return (Int16)(lowsetByte + (highsetByte << 8));
            }
            return -1;
        }

        /// <summary>
        /// 从双字节中获取低字节
        /// </summary>
        /// <param name="value">双字节</param>
        /// <returns></returns>
        public static byte GetLowByte(short value)
        {
            // -1 gives 0xFF; 300 (0x012C) gives 0x2C.
            return (byte)(value & 0xFF);
        }

        /// <summary>
        /// 从双字节中获取高字节
        /// </summary>
        /// <param name="value">双字节</param>
        /// <returns></returns>
        public static byte GetHighByte(short value)
        {
            // The right shift keeps the sign, but the mask leaves 8 bits, so -1 gives 0xFF and 300
            // gives 0x01.
            return (byte)((value >> 8) & 0xFF);
        }

        /// <summary>
        /// bool2short
        /// </summary>
        /// <param name="value">要转换的bool值</param>
        /// <returns>返回转换后的Short值</returns>
        public static short Bool2Short(bool value)
        {
            if(value == false)
            {
                return 0;
            }
            return 1;
        }
        #endregion
    }
}
