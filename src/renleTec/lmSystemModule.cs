/*
 * Keeps one copy of the device's system settings and sends each change to the device. The public
 * properties without a trailing underscore store the value and at once send it through the shared
 * lmCommService, with no range check. The write-only properties ending in an underscore only clamp
 * and store, and send nothing, so several values can be filled in before ConstraintParam or
 * ConstraintParamFromFile brings the start and current volumes under the per-channel maximums.
 * Static helpers convert between the short codes sent to the device and the gain, port and user
 * enums, and the public fields can also be read or written directly.
 */
using System;

using lmComm;
using norviNo;

namespace renleTec
{
    /*! 
    * 系统参数
    */
    public class lmSystemModule
    {
        //! Constructor
        public lmSystemModule()
        {
            // Every mode name starts as an empty string, so GetDeviceModeNmae returns a string
            // rather than null for any index from 0 to 8, even before any name is set.
            int i;
            for (i = 0; i < _deviceModeNames.Length; i++)
            {
                _deviceModeNames[i] = string.Empty;
            }

            // The default passwords are converted through lmCommProtocol.lmPassword2Binary, and
            // the results replace the zero-filled arrays made by the field initializers; nothing
            // is sent to the device here.
            byte[] Binary = lmCommProtocol.lmPassword2Binary(DefSystemAuthorityPassword);
            _systemAuthorityPassword = Binary;

            Binary = lmCommProtocol.lmPassword2Binary(DefKeyLockPassword);
            _keyboardLockPassword = Binary;
        }

        /*! 
        * 约束各个参数
        */
        public void ConstraintParam()
        {
            // Maximums are bounded by the fixed hardware limits first, because the start and
            // current volumes below are then bounded by these possibly lowered maximums; in the
            // other order a start volume could stay above a maximum that is lowered afterwards.
            // Example: with _musicMaxVolume 90 and _musicStartVolume 85, the maximum becomes 82
            // and then the start volume becomes 82. Only fields change; no update is sent to the
            // device.
            _musicMaxVolume = norviNo.norviNo.ConstrainValue(_musicMaxVolume, 0, (short)MUSIC_MAX_VOLUME);
            _micMaxVolume = norviNo.norviNo.ConstrainValue(_micMaxVolume, 0, (short)MIC_MAX_VOLUME);
            _effectMaxVolume = norviNo.norviNo.ConstrainValue(_effectMaxVolume, 0, (short)EFFECT_MAX_VOLUME);

            // Start volumes may not exceed their channel's current maximum: with _micMaxVolume at
            // 50, a mic start volume of 60 is lowered to 50.
            _musicStartVolume = norviNo.norviNo.ConstrainValue(_musicStartVolume, 0, _musicMaxVolume);
            _micStartVolume = norviNo.norviNo.ConstrainValue(_micStartVolume, 0, _micMaxVolume);
            _effectStartVolume = norviNo.norviNo.ConstrainValue(_effectStartVolume, 0, _effectMaxVolume);

            // Current volumes get the same bound, so after this call every volume lies between 0
            // and its channel maximum.
            _musicVolume = norviNo.norviNo.ConstrainValue(_musicVolume, 0, _musicMaxVolume);
            _micVolume = norviNo.norviNo.ConstrainValue(_micVolume, 0, _micMaxVolume);
            _effectVolume = norviNo.norviNo.ConstrainValue(_effectVolume, 0, _effectMaxVolume);
        }

        /*! 
        * 约束各个参数
        */
        public void ConstraintParamFromFile()
        {
            // Clamping runs first so that the start volumes copied below already fit their
            // maximums. Each current volume is then replaced by its start volume, and whatever
            // current value was held is dropped: a music start volume of 30 makes _musicVolume 30.
            // As in ConstraintParam, only fields change and the device is not told.
            ConstraintParam();
            _musicVolume = _musicStartVolume;
            _micVolume = _micStartVolume;
            _effectVolume = _effectStartVolume;
        }

        /*! 
        * 设置工作模式名称
        */
        public void SetDeviceModeNmae(short modeIndex, string name)
        {
            // An index outside 0..8 is ignored: nothing is stored and no update goes out. A null
            // name throws at name.Length.
            if (modeIndex >= 0 && modeIndex < DEVICE_MODE_NUMBER)
            {
                // Names longer than 20 characters are cut to their first 20, so a 25-character
                // name keeps characters 0 to 19. The cut name is both stored and sent.
                if (name.Length > deviceModeNameLength)
                {
                    name = name.Substring(0, deviceModeNameLength);
                }

                _deviceModeNames[modeIndex] = name;

                // 更新到设备
                commSvc.UpdateDeviceMode(modeIndex, name);
            }
        }

        /*! 
        * 获取工作模式名称
        */
        public string GetDeviceModeNmae(short modeIndex)
        {
            // An out-of-range index gives an empty string instead of throwing, the same value an
            // unset name holds.
            if (modeIndex >= 0 && modeIndex < DEVICE_MODE_NUMBER)
            {
                return _deviceModeNames[modeIndex];
            }
            else
            {
                return string.Empty;
            }
        }

        // 音乐增益
        public lmMusicInputGain musicInputGain
        {
            get 
            {
                return _musicInputGain;
            }
            set 
            {
                // The enum is kept locally, and its underlying number is sent as the short that
                // the device update takes.
                _musicInputGain = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicInputGain, (short)value);
            }
        }

        // 音乐输入端口
        public lmMusicInputPort musicInputPort
        {
            get 
            {
                return _musicInputPort;
            }
            set
            {
                _musicInputPort = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicInputPort, (short)value);
            }
        }

        // 设备ID
        public byte[] deviceId
        {
            // Returns the field's own array, so a caller that changes its bytes changes the stored
            // ID. Nothing here sends an ID to the device, and the array holds four zero bytes
            // until something writes the public field.
            get { return _deviceId; }
        }
        /*! 
        * 更新设备机型
        */
        public void UpdateDeviceModel(short value)
        {
            // Codes 0 and 1 select A100 and A80 and also clear lmAUX._auxIsLinkage. Code 2 selects
            // K100 and leaves that flag as it was. Any other code falls back to A100 without
            // touching the flag, so code 5 gives the same model as code 0 but a different flag
            // state. Only the local model changes; nothing is sent.
            switch (value)
            {
                case 0:
                    _deviceModel = DeviceModel.A100;
                    lmAUX._auxIsLinkage = false;
                    break;

                case 1:  
                    _deviceModel = DeviceModel.A80;
                    lmAUX._auxIsLinkage = false;
                    break;
                case 2:
                    _deviceModel = DeviceModel.K100;
                    break;
                default:
                    _deviceModel = DeviceModel.A100;
                    break;
            }
        }
        /*! 
        * 获取设备机型
        */
        public string GetDeviceType()
        {
            // Maps the stored model to its display name. A value outside the enum, which the
            // public field can hold through a cast, is reported as A100.
            switch (_deviceModel)
            {
                case DeviceModel.A100:
                    return "A100";
                case DeviceModel.A80:
                    return "A80";
                case DeviceModel.K100:
                    return "K100";
                default:
                    return "A100";
            }
        }
        //--------------------系统参数的属性------------------//
        // 设备模式
        public short deviceModeCall
        {
            get { return _deviceModeCall; }
            set
            {
                // Sent as is, with no bound; deviceModeCall_ is the setter that keeps the number
                // within 0..8.
                _deviceModeCall = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.deviceModeCall, value);
            }
        }

        // 键盘锁密码
        public byte[] keyboardLockPassword
        {
            get { return _keyboardLockPassword; }
            set
            {
                // Only a four-byte array is accepted. Any other length throws before anything is
                // stored or sent, and a null array throws at value.Length. The array reference
                // itself is stored, so later edits to the caller's array change the stored
                // password without a new device update.
                if (value.Length == 4)
                {
                    _keyboardLockPassword = value;
                    commSvc.UpdateSystemPassword(lmCommProtocol.lmSystemParam.keyboardLockPassword, value);
                }
                else
                {
                    throw new Exception("keyboardlockPassword length erro1!");
                }
            }
        }
        // 系统权限密码
        public byte[] systemAuthorityPassword
        {
            get { return _systemAuthorityPassword; }
            set
            {
                // Same rule as the key-lock password but with six bytes: any other length throws,
                // and neither the field nor the device changes.
                if (value.Length == 6)
                {
                    _systemAuthorityPassword = value;
                    commSvc.UpdateSystemPassword(lmCommProtocol.lmSystemParam.systemAuthorityPassword, value);
                }
                else
                {
                    throw new Exception("systemAuthorityPassword length erro1!");
                }

            }
        }
        
        // 允许遥控
        public bool isEnableRemote
        {
            get { return _isEnableRemote; }
            set
            {
                _isEnableRemote = value;
                // The flag is sent as 1 for true and 0 for false.
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.enableRomote, value ? ((short)1) : ((short)0));
            }
        }

        // 自动锁键
        public bool isAutoLockKeyboard
        {
            get { return _isAutoLockKeyboard; }
            set
            {
                _isAutoLockKeyboard = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.autoLockKeyboard, value ? ((short)1) : ((short)0));
            }
        }

        // 系统用户
        public lmUser user
        {
            get { return _user; }
            set
            {
                _user = value;
                // lmUser2Short turns lmUser.User into 0 and every other user into 1 before
                // sending.
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.authorityUser, lmUser2Short(value));
            }
        }

        /*! 
        * 音乐起始音量
        */
        public short musicStartVolume
        {
            get { return _musicStartVolume; }
            set 
            { 
                // This setter and the other volume setters below store and send the value
                // unchecked. A value above the channel maximum, or a start volume above the
                // maximum, reaches the device unless the caller bounds it; the underscore setters
                // clamp but never send.
                _musicStartVolume = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicStartVolume, value);
            }
        }

        /*! 
        * 音乐最大音量
        */
        public short musicMaxVolume
        {
            get { return _musicMaxVolume; }
            set 
            { 
                _musicMaxVolume = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicMaxVolume, value);
            }
        }
        
        /*! 
        * 麦克起始音量
        */
        public short micStartVolume
        {
            get { return _micStartVolume; }
            set
            {
                _micStartVolume = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.micStartVolume, value);
            }
        }

        /*! 
        * 麦克最大音量
        */
        public short micMaxVolume
        {
            get { return _micMaxVolume; }
            set 
            {
                _micMaxVolume = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.micMaxVolume, value);
            }
        }

        /*! 
        * 效果起始音量
        */
        public short effectStartVolume
        {
            get { return _effectStartVolume; }
            set 
            {
                _effectStartVolume = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.effectStartVolume, value);
            }
        }

        /*! 
        * 效果最大音量
        */
        public short effectMaxVolume
        {
            get { return _effectMaxVolume; }
            set 
            {
                _effectMaxVolume = value;
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.effectMaxVolume, value);
            }
        }

        /*! 
        * 音乐音量
        */
        public short musicVolume
        {
            get { return _musicVolume; }
            set 
            {
                _musicVolume = value; 
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicVolume, value);
            }
        }

        /*! 
        * 麦克音量
        */
        public short micVolume
        {
            get { return _micVolume; }
            set 
            {
                _micVolume = value; 
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.micVolume, value);
            }
        }
        
        /*! 
        * 效果音量
        */
        public short effectVolume
        {
            get { return _effectVolume; }
            set 
            {
                _effectVolume = value; 
                commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.effectVolume, value);
            }
        }

        // 通讯服务
        private lmCommService commSvc
        {
            // The service is fetched on every access and not kept in a field, so each setter talks
            // to whichever instance lmCommService.GetInstance returns at that moment.
            get { return lmCommService.GetInstance(); }
        }
        
        // 模块索引
        public short ModuleIndex
        {
            // Fixed at 10 and read-only from outside.
            get { return _moduleIndex; }
        }

        //--------------------静态方法------------------//
        public static short lmUser2Short(lmUser user)
        {
            // Two-valued mapping: lmUser.User becomes 0 and any other value becomes 1. short2User
            // is its inverse.
            if (user == lmUser.User)
            {
                return 0;
            }

            return (short)(1);
        }

        public static lmMusicInputGain short2Gain(short gain)
        {
            // The number is first bounded to the range from Input0dB to Input6dB, so out-of-range
            // input lands on one end and maps to that end's gain. A value left inside the range
            // that matches none of the three gains falls back to Input0dB.
            gain = norviNo.norviNo.ConstrainValue(gain, (short)lmMusicInputGain.Input0dB, (short)lmMusicInputGain.Input6dB);
            if (gain == (short)lmMusicInputGain.Input0dB)
            {
                return lmMusicInputGain.Input0dB;
            }
            else if (gain == (short)lmMusicInputGain.Input3dB)
            {
                return lmMusicInputGain.Input3dB;
            }
            else if (gain == (short)lmMusicInputGain.Input6dB)
            {
                return lmMusicInputGain.Input6dB;
            }

            return lmMusicInputGain.Input0dB;
        }

        public static short MusicInputGain2Short(lmMusicInputGain gain)
        {
            return (short)gain;
        }

        public static lmMusicInputPort short2Port(short port)
        {
            // The number is bounded to the range from Port1 to Port3 before matching, and anything
            // that then matches no member falls back to Port1.
            port = norviNo.norviNo.ConstrainValue(port, (short)lmMusicInputPort.Port1, (short)lmMusicInputPort.Port3);
            if (port == (short)lmMusicInputPort.Port1)
            {
                return lmMusicInputPort.Port1;
            }
            else if (port == (short)lmMusicInputPort.Port2)
            {
                return lmMusicInputPort.Port2;
            }
            else if (port == (short)lmMusicInputPort.Port3)
            {
                return lmMusicInputPort.Port3;
            }

            return lmMusicInputPort.Port1;
        }

        public static short MusicInputPort2Short(lmMusicInputPort port)
        {
            return (short)port;
        }

        public static lmUser short2User(short user)
        {
            // Only 0 means lmUser.User; every other number, negative ones included, means
            // lmUser.Admin.
            if (user == 0)
            {
                return lmUser.User;
            }

            return lmUser.Admin;
        }

        //--------------------属性-----------------//
        #region 属性
        /*!
        * 音乐起始音量
        */
        public short musicStartVolume_
        {
            set
            {
                // The underscore setters bound each value to the fixed hardware limit, not to the
                // channel's current maximum, and send nothing to the device. Call ConstraintParam
                // or ConstraintParamFromFile after filling them to enforce the maximums. Example:
                // musicStartVolume_ = 100 stores 82, which ConstraintParam later lowers to 60 if
                // _musicMaxVolume is 60.
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)MUSIC_MAX_VOLUME);
                _musicStartVolume = value;
            }
        }

        /*!
        * 音乐最大音量
        */
        public short musicMaxVolume_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)MUSIC_MAX_VOLUME);
                _musicMaxVolume = value;
            }
        }

        /*!
        * 麦克起始音量
        */
        public short micStartVolume_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)MIC_MAX_VOLUME);
                _micStartVolume = value;
            }
        }

        /*!
        * 麦克最大音量
        */
        public short micMaxVolume_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)MIC_MAX_VOLUME);
                _micMaxVolume = value;
            }
        }

        /*!
        * 效果起始音量
        */
        public short effectStartVolume_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)EFFECT_MAX_VOLUME);
                _effectStartVolume = value;
            }
        }

        /*!
        * 效果最大音量
        */
        public short effectMaxVolume_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)EFFECT_MAX_VOLUME);
                _effectMaxVolume = value;
            }
        }

        /*!
        * 音乐音量
        */
        public short musicVolume_
        {
            set
            {
                // Bounded by the fixed MUSIC_MAX_VOLUME rather than _musicMaxVolume, like the
                // start volume.
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)MUSIC_MAX_VOLUME);
                _musicVolume = value;
            }
        }

        /*!
        * 麦克音量
        */
        public short micVolume_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)MIC_MAX_VOLUME);
                _micVolume = value;
            }
        }

        /*!
        * 效果音量
        */
        public short effectVolume_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)EFFECT_MAX_VOLUME);
                _effectVolume = value;
            }
        }

        /*!
        * 设备模式
        */
        public short deviceModeSave_
        {
            set
            {

                // Mode numbers are bounded to 0..8, matching the nine slots of _deviceModeNames.
                // No update is sent, unlike the deviceModeCall property.
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(DEVICE_MODE_NUMBER - 1));
                _deviceModeSave = value;
            }
        }

        /*!
        * 设备模式
        */
        public short deviceModeCall_
        {
            set
            {
                value = norviNo.norviNo.ConstrainValue(value, 0, (short)(DEVICE_MODE_NUMBER - 1));
                _deviceModeCall = value;
            }
        }
        #endregion

        /// <summary>
        /// Nine modes give valid indexes 0 to 8, the bound used by the name methods and by the
        /// underscore mode setters.
        /// </summary>
        public const int DEVICE_MODE_NUMBER     = 9;
        /// <summary>
        /// Longest mode name that SetDeviceModeNmae keeps.
        /// </summary>
        public const int deviceModeNameLength   = 20;
        /// <summary>
        /// The password setters require exactly these lengths, and the password fields are first
        /// sized from them.
        /// </summary>
        public const int KeyLockPasswordLength  = 4;
        public const int SystemAuthorityPasswordLength = 6;
        private const int deviceIdLength = 4;

        public const short MUSIC_MAX_VOLUME = 82; //!< 可理解为最大音乐线路的音量
        public const short MIC_MAX_VOLUME = 82;   //!< 可理解为最大麦克线路的音量
        public const short EFFECT_MAX_VOLUME = 70; //!< 可理解为最大效果线路的音量

        /// <summary>
        /// Member numbers equal the codes that UpdateDeviceModel switches on.
        /// </summary>
        public enum DeviceModel
        {
            A100 = 0,
            A80 = 1,
            K100 = 2
        }
        public const string DefKeyLockPassword = "0000";                    //!< 键盘锁密码缺省值        
        public const string DefSystemAuthorityPassword = "000000";          //!< 系统权限密码缺省值
        /// <summary>
        /// A100 is also what an unset _deviceModel holds, since it is the enum's zero member.
        /// </summary>
        public const DeviceModel DefaultDeviceModel = DeviceModel.A100;     //!< 机型缺省值

        private short _moduleIndex = 10;                                    //!< 模块索引
        public short _deviceModeSave;                                       //!< 存储设备工作模式编号 取值范围[0-8]
        public short _deviceModeCall;                                       //!< 调用设备工作模式编号 取值范围[0-8]
        public string[] _deviceModeNames = new string[DEVICE_MODE_NUMBER];  //!< 工作模式名
        public lmMusicInputGain _musicInputGain;   //!< 音乐输入增益
        public lmMusicInputPort _musicInputPort;    //!< 音乐输入端口
        public byte[] _deviceId = new byte[deviceIdLength];                 //!< 设备ID
        public byte[] _systemAuthorityPassword = new byte[SystemAuthorityPasswordLength];  //!< 系统权限密码
        public byte[] _keyboardLockPassword = new byte[KeyLockPasswordLength];             //!< 键盘锁密码
        public short _musicStartVolume;     //!< 音乐起始音量
        public short _micStartVolume;       //!< 麦克起始音量
        public short _effectStartVolume;    //!< 效果起始音量
        /// <summary>
        /// Maximums start at the hardware limits while start and current volumes start at 0, so a
        /// new object already meets ConstraintParam's rules.
        /// </summary>
        public short _musicMaxVolume = MUSIC_MAX_VOLUME;            //!< 音乐最大音量
        public short _micMaxVolume = MIC_MAX_VOLUME;                //!< 麦克最大音量
        public short _effectMaxVolume = EFFECT_MAX_VOLUME;          //!< 效果最大音量
        public lmUser _user;            //!< 系统用户
        public bool _isAutoLockKeyboard;//!< 自动锁键盘
        public bool _isEnableRemote;    //!< 允许遥控
        public short _musicVolume;      //!< 音乐音量
        public short _micVolume;        //!< 麦克音量
        public short _effectVolume;     //!< 效果音量

        public DeviceModel _deviceModel;        //!< 机型
    }
}
