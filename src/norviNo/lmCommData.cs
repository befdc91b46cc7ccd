/*
 * Event-argument classes that each carry one or two payload values in public fields. They are
 * raised when a work mode, password mode, EQ band or option, filter point, DEQ parameter, slider
 * value, phase or EQ control mode changes.
 */
using System;
using renleTec;
namespace norviNo
{
    #region 事件参数

    #region 工作模式
    public class ModeSelectEventArgs : EventArgs
    {
        public lmMode mode;
        /// <summary>
        /// Omitting the argument gives lmMode.Fast.
        /// </summary>
        public ModeSelectEventArgs(lmMode m = lmMode.Fast)
        {
            mode = m;
        }
    }

    public class DeviceModeEventArgs : EventArgs
    {
        public short modeIndex;
        /// <summary>
        /// Carries a raw mode index as a short rather than as an enum value.
        /// </summary>
        public DeviceModeEventArgs(short index)
        {
            modeIndex = index;
        }
    }
    #endregion

    #region 密码模式
    public class InputKeyLockPasswordModeEventArgs : EventArgs
    {
        public bool _isFlag;
        public InputKeyLockPasswordModeEventArgs(bool flag)
        {
            _isFlag = flag;
        }
    }
    #endregion

    #region EQ
    public class EQChangedEventArgs : EventArgs
    {
        public lmEQ.lmEQ EQ;
        public EQValueType Valuetype;
        /// <summary>
        /// This overload leaves Valuetype at the enum's zero value.
        /// </summary>
        public EQChangedEventArgs(lmEQ.lmEQ eq)
        {
            EQ = eq;
        }
        public EQChangedEventArgs(lmEQ.lmEQ eq, EQValueType type)
        {
            EQ = eq;
            Valuetype = type;
        }
    }

    public class EQOptionEventArgs : EventArgs
    {
        public lmEQOptions option;
        /// <summary>
        /// Defaults to the reset option when none is given.
        /// </summary>
        public EQOptionEventArgs(lmEQOptions op = lmEQOptions.EQReset)
        {
            option = op;
        }
    }

    #endregion

    #region 滤波器
    public class FilterChangedEventArgs : EventArgs
    {
        public lmEQ.lmFPoint _fPoint;
        public FilterChangedEventArgs(lmEQ.lmFPoint fPoint)
        {
            _fPoint = fPoint;
        }
    }
    #endregion
    #region DEQ

    
    public class lmDEQEventArgs : EventArgs
    {
        public int _deqIndex;
        public short _value;
        /// <summary>
        /// The initializer value is always replaced, because the only constructor assigns _param.
        /// </summary>
        public lmComm.lmCommProtocol.lmDEQParam _param = lmComm.lmCommProtocol.lmDEQParam.cm;
        /// <summary>
        /// Identifies which DEQ (_deqIndex) and which parameter (_param) changed, and carries the
        /// new raw value as a short.
        /// </summary>
        public lmDEQEventArgs(int deqIndex,lmComm.lmCommProtocol.lmDEQParam param,short value)
        {
            _deqIndex = deqIndex;
            _param = param;
            _value = value;
        }
    }
    #endregion

    #region 滑块值
    public class lmSliderValueEventArgs : EventArgs
    {
        public short _value;
        public lmSliderValueEventArgs(short value)
        {
            _value = value;
        }
    }
    #endregion

    #region 相位值
    public class lmPhaseValueEventArgs : EventArgs
    {
        public bool _phase;
        public lmPhaseValueEventArgs(bool phase)
        {
            _phase = phase;
        }
    }
    #endregion

    #region EQMode
    public class lmEQControlModeEventArgs : EventArgs
    {
        public lmEQControlMode _mode;
        public lmEQControlModeEventArgs(lmEQControlMode mode)
        {
            _mode = mode;
        }
    }
    #endregion
    #endregion
}
