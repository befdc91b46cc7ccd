/*
 * Static helpers shared by the UI and the device protocol code. They hold the value tables for
 * dynamics settings and convert between the short numbers used in data and the mode and type
 * enums. They also turn frequencies into display text and map EQ indices to values from
 * lmEQ.lmEQData. Small utilities cover clamping, culture checks, message boxes, hex output,
 * byte-array comparison and MD5 digests. Every short-to-enum converter either clamps or falls back
 * to a fixed default, so it only returns named enum members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using renleTec;
using System.Security.Cryptography;
using System.Text;
namespace norviNo
{
    public static class norviNo
    {
        #region 静态参数
        /// <summary>
        /// Sixteen ascending values, from 0.5 to 90.
        /// </summary>
        public readonly static float[] lmATValues = new float[]  
        { 0.5f, 0.7f, 1.0f, 1.4f, 2.0f, 2.8f, 4.0f, 5.7f, 8.0f, 
          11.0f, 16.0f, 23.0f, 32.0f, 45.0f, 64.0f, 90.0f};

        /// <summary>
        /// Eight ascending integers, from 2 to 32.
        /// </summary>
        public readonly static int[] lmRTValues = new int[]
        { 2,4,6,8,12,16,24,32};


        #endregion

        #region 静态属性
        /// <summary>
        /// Rebuilt on every read as a new array of 41 ascending values, made of four runs with
        /// widening steps plus a fixed tail. The runs are 1.0–1.8 by 0.2 (5 values), 2.0–8.4 by 0.4
        /// (17), 9.0–12.0 by 0.6 (6) and 13–20 by 1 (8), followed by 22, 24, 26, 30 and 100.
        /// </summary>
        public static float[] lmDRValues
        {
            get
            {
                List<float> listDRValues = new List<float>();

                #region 序列1
                float start = 1.0f;
                int index = 0; 
                while (true)
                {
                    float val = start + 0.2f * index++;
                    // Rounding to one decimal removes the float error in start + step·index, since
                    // products such as 0.2f·3 are not exact; this lets the comparison below meet
                    // exact values such as 2.0.
                    val = (float)Math.Round(val, 1, MidpointRounding.AwayFromZero);
                    // The bound is exclusive: 2.0 itself is left for the next run to begin with.
                    if (val >= 2.0f)
                    {
                        break;
                    }
                    listDRValues.Add(val);
                }
                #endregion

                #region 序列2
                start = 2.0f;
                index = 0;
                while (true)
                {
                    float val = start + 0.4f * index++;
                    val = (float)Math.Round(val, 1, MidpointRounding.AwayFromZero);
                    // The bound is inclusive: 8.4 (index 16) is kept, and 8.8 ends the run.
                    if (val > 8.4f)
                    {
                        break;
                    }
                    listDRValues.Add(val);
                }
        	   #endregion

                #region 序列3
                start = 9.0f;
                index = 0;
                while (true)
                {
                    float val = start + 0.6f * index++;
                    val = (float)Math.Round(val, 1, MidpointRounding.AwayFromZero);
                    // Keeps 9.0, 9.6, 10.2, 10.8, 11.4 and 12.0; 12.6 ends the run.
                    if (val > 12.0f)
                    {
                        break;
                    }
                    listDRValues.Add(val);
                }
        	   #endregion

                #region 序列4
                {
                    start = 13.0f;
                    index = 0;
                    while (true)
                    {                
                        // Whole steps need no rounding; this run covers 13 to 20 inclusive.
                        float val = start + index++;
                        if (val > 20f)
                        {
                            break;
                        }
                        listDRValues.Add(val);
                    }
                    // Fixed tail beyond the stepped runs.
                    listDRValues.Add(22.0f);
                    listDRValues.Add(24.0f);
                    listDRValues.Add(26.0f);
                    listDRValues.Add(30.0f);
                    listDRValues.Add(100.0f);
                }
        	   #endregion
             
                return listDRValues.ToArray();
            }
        }


        /// <summary>
        /// Returns the eq_QValues entries up to 1.5, in table order, copied into a new array on
        /// each read.
        /// </summary>
        public static float[] lmFQValues
        {
            get
            {
                List<float> list = new List<float>();
                for (int i = 0; i < lmEQ.lmEQData.eq_QValues.Length; i++)
                {
                    if (lmEQ.lmEQData.eq_QValues[i] <= 1.5f)
                    {
                        list.Add(lmEQ.lmEQData.eq_QValues[i]);
                    }
                }
                return list.ToArray();
            }
        }
        #endregion

        #region Remoter数据转换
        /// <summary>
        /// 数据转换为DEQ控制模式
        /// </summary>
        /// <param name="mode">数据</param>
        /// <returns>DEQ控制模式</returns>
        public static lmDEQControlMode Short2ControlMode(short mode)
        {
            // The input is first clamped to the lmMode.Fast..Slow range; any value that then
            // matches none of Off, Below or Above becomes Off.
            mode = norviNo.ConstrainValue(mode, (short)lmMode.Fast, (short)lmMode.Slow);
            switch (mode)
            {
                case (short)lmDEQControlMode.Off:
                    return lmDEQControlMode.Off;
                case (short)lmDEQControlMode.Below:
                    return lmDEQControlMode.Below;
                case (short)lmDEQControlMode.Above:
                    return lmDEQControlMode.Above;
                default:
                    return lmDEQControlMode.Off;
            }
        }


        /// <summary>
        /// 数据转换为EQ的DYNAMIC模式
        /// </summary>
        /// <param name="mode">数据</param>
        /// <returns>EQ的DYNAMIC模式</returns>
        public static lmDynamicMode Short2DynamicMode(short mode)
        {
            // Clamped the same way; an unmatched value becomes Fast.
            mode = norviNo.ConstrainValue(mode, (short)lmMode.Fast, (short)lmMode.Slow);
            switch (mode)
            {
                case (short)lmDynamicMode.Fast:
                    return lmDynamicMode.Fast;
                case (short)lmDynamicMode.Mid:
                    return lmDynamicMode.Mid;
                case (short)lmDynamicMode.Slow:
                    return lmDynamicMode.Slow;
                default:
                    return lmDynamicMode.Fast;
            }
        }


        /// <summary>
        /// 数据转换为EQ的ONE/TWO模式
        /// </summary>
        /// <param name="mode">数据</param>
        /// <returns>EQ的ONE/TWO模式</returns>
        public static lmMode Short2Mode(short mode)
        {
            // Through the clamp, a value below the lmMode range becomes Fast and one above it
            // becomes Slow.
            mode = norviNo.ConstrainValue(mode, (short)lmMode.Fast, (short)lmMode.Slow);
            switch (mode)
            {
                case (short)lmMode.Fast:
                    return lmMode.Fast;
                case (short)lmMode.Mid:
                    return lmMode.Mid;
                case (short)lmMode.Slow:
                    return lmMode.Slow;
                default:
                    return lmMode.Fast;
            }
        }


        /// <summary>
        /// 数据转换为滤波器斜率模式
        /// </summary>
        /// <param name="mode">数据</param>
        /// <returns>EQ的斜率模式</returns>
        public static lmFMode Short2FilterMode(short mode)
        {
            // Clamped to the Bessel24dB..USER24dB span, so out-of-range input maps to the nearest
            // end of it.
            mode = norviNo.ConstrainValue(mode, (short)lmFMode.Bessel24dB, (short)lmFMode.USER24dB);
            switch (mode)
            {
                case (short)lmFMode.Bessel24dB:
                    return lmFMode.Bessel24dB;
                case (short)lmFMode.Butterworth24dB:
                    return lmFMode.Butterworth24dB;
                case (short)lmFMode.LinkRiley24dB:
                    return lmFMode.LinkRiley24dB;
                case (short)lmFMode.USER12dB:
                    return lmFMode.USER12dB;
                case (short)lmFMode.USER24dB:
                    return lmFMode.USER24dB;
                default:
                    return lmFMode.Bessel24dB;
            }
        }


        /// <summary>
        /// 数据转换为EQ控制模式
        /// </summary>
        /// <param name="mode">数据</param>
        /// <returns>EQ控制模式</returns>
        public static lmEQControlMode Short2EQControlMode(short mode)
        {
            // Clamped to Linkage..RightCh before matching.
            mode = norviNo.ConstrainValue(mode, (short)lmEQControlMode.Linkage, (short)lmEQControlMode.RightCh);
            switch (mode)
            {
                case (short)lmEQControlMode.Linkage:
                    return lmEQControlMode.Linkage;
                case (short)lmEQControlMode.LeftCh:
                    return lmEQControlMode.LeftCh;
                case (short)lmEQControlMode.RightCh:
                    return lmEQControlMode.RightCh;
                default:
                    return lmEQControlMode.Linkage;
            }
        }


        /// <summary>
        /// 工作模式
        /// </summary>
        /// <param name="workMode">工作模式</param>
        /// <returns>转换后的值</returns>
        public static short WorkMode2Short(lmWorkMode workMode)
        {
            // Only Auto keeps its own number; every other work mode is sent as Manual.
            switch (workMode)
            {
                case lmWorkMode.Auto:
                    return (short)lmWorkMode.Auto;
                default:
                    return (short)lmWorkMode.Manual;
            }
        }


        /// <summary>
        /// 工作模式转换
        /// </summary>
        /// <param name="workMode">工作模式</param>
        /// <returns>数据</returns>
        public static lmWorkMode Short2WorkMode(short workMode)
        {
            // There is no clamp: any short other than Auto's number reads as Manual.
            switch (workMode)
            {
                case (short)lmWorkMode.Auto:
                    return lmWorkMode.Auto;
                default:
                    return lmWorkMode.Manual;
            }
        }


        /// <summary>
        /// 工作模式选择
        /// </summary>
        /// <param name="workSelect">工作模式</param>
        /// <returns>转换后的值</returns>
        public static short WorkSelect2Short(lmWorkSelect workSelect)
        {
            // Only Sing keeps its own number; everything else is sent as Disco.
            switch (workSelect)
            {
                case lmWorkSelect.Sing:
                    return (short)lmWorkSelect.Sing;
                default:
                    return (short)lmWorkSelect.Disco;
            }
        }


        /// <summary>
        /// 数据转换为工作模式类型
        /// </summary>
        /// <param name="workSelect">数据</param>
        /// <returns>工作模式类型</returns>
        public static lmWorkSelect Short2WorkSelect(short workSelect)
        {
            // Any short other than Sing's number reads as Disco.
            switch (workSelect)
            {
                case (short)lmWorkSelect.Sing:
                    return lmWorkSelect.Sing;
                default:
                    return lmWorkSelect.Disco;
            }
        }


        /// <summary>
        /// 用来判断开关是否打开
        /// </summary>
        /// <param name="flag">待转换的值</param>
        /// <returns>开关是否打开</returns>
        public static bool Short2Bool(short flag)
        {
            // Only the Off value means false; every other short, not just On, counts as switched
            // on.
            switch (flag)
            {
                case (short)lmSwitchState.Off:
                    return false;
                default:
                    return true;
            }
        }


        /// <summary>
        /// 高亮开关设定
        /// </summary>
        /// <param name="flag">开关状态</param>
        /// <returns>高亮开关键值</returns>
        public static short Bool2Short(bool flag)
        {
            // Inverse of Short2Bool: true sends On and false sends Off.
            if (flag)
            {
                return (short)lmSwitchState.On;
            }
            return (short)lmSwitchState.Off;
        }


        /// <summary>
        /// 转换为EQ类型
        /// </summary>
        /// <param name="type">数据</param>
        /// <returns>EQ类型</returns>
        public static lmEQ.lmEQType Short2EQType(short type)
        {
            // Clamped to Peaking..HighShelf before matching; an unmatched value becomes Peaking.
            type = norviNo.ConstrainValue(type, (short)lmEQ.lmEQType.Peaking, (short)lmEQ.lmEQType.HighShelf);
            switch (type)
            {
                case (short)lmEQ.lmEQType.Peaking:
                    return lmEQ.lmEQType.Peaking;
                case (short)lmEQ.lmEQType.LowShelf:
                    return lmEQ.lmEQType.LowShelf;
                case (short)lmEQ.lmEQType.HighShelf:
                    return lmEQ.lmEQType.HighShelf;
                default:
                    return lmEQ.lmEQType.Peaking;
            }
        }


        /// <summary>
        /// 转换为Short类型
        /// </summary>
        /// <param name="type">数据</param>
        /// <returns>EQ类型</returns>
        public static short EQType2Short(lmEQ.lmEQType type)
        {
            switch (type)
            {
                case lmEQ.lmEQType.Peaking:
                    return (short)lmEQ.lmEQType.Peaking;
                case lmEQ.lmEQType.LowShelf:
                    return (short)lmEQ.lmEQType.LowShelf;
                case lmEQ.lmEQType.HighShelf:
                    // HighShelf is encoded as the literal 3 rather than by casting the enum.
                    return 3;
                default:
                    return (short)lmEQ.lmEQType.Peaking;
            }
        }


        /// <summary>
        /// 数据转成输入口模式
        /// </summary>
        /// <param name="port">输入口模式</param>
        /// <returns>转成的数据</returns>
        public static byte MusicInputPort2Byte(lmMusicInputPort port)
        {
            // A plain numeric cast of the enum to a byte.
            return (byte)port;
        }
        public static byte MusicInputGain2Byte(lmMusicInputGain gain)
        {
            return (byte)gain;
        }
        #endregion

        #region lmFreq2String
        /// <summary>
        /// 频率转换为字符串
        /// </summary>
        /// <param name="freq">频率</param>
        /// <returns>转换结果</returns>
        public static string lmFreq2String(int freq)
        {
            // Below 1000, the whole number is printed, e.g. 250 → "250Hz". From 1000 up, the value
            // is divided by 1000.0 and printed with default formatting, e.g. 1500 → "1.5KHz" and
            // 2000 → "2KHz".
            string ret = string.Format("{0}Hz", freq);
            if (freq >= 1000)
            {
                ret = string.Format("{0}KHz", freq / 1000.0);
            }
            return ret; 
        }

        /// <summary>
        /// There are four bands: under 100 with one decimal (31.5 → "31.5Hz"), 100–999 with default
        /// formatting (250 → "250Hz"), 1000–9999 in kHz with two decimals (1250 → "1.25KHz"), and
        /// 10000 and up in kHz with one decimal (12500 → "12.5KHz"). Formatting follows the current
        /// culture, so the decimal mark can be a comma.
        /// </summary>
        public static string lmFreq2String(float freq)
        {
            string ret =  string.Empty;
            if (freq < 100.0f)
            {
                ret = string.Format("{0:0.0}Hz", freq);
            }
            else if (freq >= 100.0f && freq < 1000.0f)
            {
                ret = string.Format("{0}Hz", freq);
            }
            else if (freq >= 1000.0f && freq < 10000.0f)
            {
                ret = string.Format("{0:0.00}KHz", freq/1000);
            }
            else
            {
                ret = string.Format("{0:0.0}KHz", freq / 1000);
            }
            return ret;
        }

        #endregion

        #region 索引转值
        
        /// <summary>
        /// 把7位数据转换成S值
        /// </summary>
        /// <param name="index">7位数据</param>
        public static float IndexToSValue(short index)
        {
            // An in-range index reads the table. A negative index gives the first entry, and one
            // at or past eqSValuesCount gives lmEQBaseData.maxS instead of a table entry.
            if (index >= 0 && index < lmEQ.lmEQData.eqSValuesCount)
            {
                return lmEQ.lmEQData.eq_SValues[index];
            }
            else if(index < 0)
            {
                return lmEQ.lmEQData.eq_SValues[0];
            }
            else
            {
                return lmEQ.lmEQBaseData.maxS;
            }
        }

        /// <summary>
        /// 7位数据转换成Q值
        /// </summary>
        /// <param name="index">7位数据</param>
        /// <returns>Q值</returns>
        public static float IndexToQValue(short index)
        {
            // Uses the same clamping scheme as IndexToSValue, against the Q table and
            // lmEQBaseData.maxQ.
            if (index >= 0 && index < lmEQ.lmEQData.eqQValuesCount)
            {
                return lmEQ.lmEQData.eq_QValues[index];
            }
            else if (index < 0)
            {
                return lmEQ.lmEQData.eq_QValues[0];
            }
            else
            {
                return lmEQ.lmEQBaseData.maxQ;
            }
        }

        /// <summary>
        /// 索引转换为GAIN
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>GAIN</returns>
        public static float IndexToGain(short index)
        {
            // Only the upper bound is checked, so the index must be non-negative: a negative one
            // reaches the array indexer and throws IndexOutOfRangeException. Past the end, the
            // result is 0.
            if (index < lmEQ.lmEQData.eqGainsCount)
            {
                return lmEQ.lmEQData.eq_gains[index];
            }
            return 0;
        }

        /// <summary>
        /// 索引转换为FREQ
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>FREQ</returns>
        public static float IndexToFreq(short index)
        {
            if (index < lmEQ.lmEQData.eqFreqsCount)
            {
                return lmEQ.lmEQData.eq_frequencies[index];
            }
            // An index at or past eqFreqsCount gives the fixed 19.7; as with IndexToGain, there is
            // no lower-bound check.
            return 19.7f;
        }
        #endregion

        #region Short值约束
        public static short ConstrainValue(short val, short min, short max)
        {
            // Clamps val into [min, max], e.g. (5, 0, 3) → 3 and (-2, 0, 3) → 0; if min exceeds
            // max, max is returned.
            return Math.Min(Math.Max(val, min), max);
        }
        #endregion

        #region 判断是否为中文
        public static bool IsChineseSimple()
        {
            // This is an exact match against the thread's formatting culture, so "zh-TW" or a
            // neutral "zh" gives false.
            return Thread.CurrentThread.CurrentCulture.Name == "zh-CN";
        }
        #endregion

        #region 提示框
        public static DialogResult MessageTip(string tip, MessageBoxButtons mbb = MessageBoxButtons.OK)
        {
            // The caption stays in Chinese whatever the current language; the method returns which
            // button was pressed.
            return MessageBox.Show(tip, "提示", mbb);
        }
        #endregion

        #region 将数组的数据转成十六进制字符串
        /// <summary>
        /// 将数组的数据转成十六进制字符串
        /// </summary>
        /// <param name="bytes">需要转换的数据</param>
        /// <returns>转换后的数据</returns>
        public static string ByteToHexStr(byte[] bytes)
        {
            // Null gives an empty string; each byte becomes two uppercase hex digits, e.g. {0x0A,
            // 0xFF} → "0AFF".
            string returnStr = string.Empty;
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }
        #endregion
        #region 二进制数是否相等
        public static bool BinaryIsEqual(byte[] data1, byte[] data2)
        {
            // Both arrays must be non-null; differing lengths return false before any byte is
            // compared.
            if (data1.Length != data2.Length)
            {
                return false;
            }
            for (int i = 0; i < data1.Length; i++)
            {
                if (data1[i] != data2[i])
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 对字符串进行MD5加密
        public static string MD5(String src_str)
        {
            String dest_str = String.Empty;
            // Null or empty input returns an empty string rather than the digest of no bytes.
            if ((src_str == null) || (src_str == String.Empty))
            {
                return dest_str;
            }
            MD5  md5= new  MD5CryptoServiceProvider();
            // Encoding.Default depends on the runtime and the system code page, so non-ASCII text
            // can hash differently on different machines.
            byte[] src_byte = Encoding.Default.GetBytes(src_str);
            byte[] dest_byte = md5.ComputeHash(src_byte);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in dest_byte)
            {
                // The sixteen digest bytes give a 32-character uppercase hex string.
                sb.AppendFormat("{0:X2}", b);
            }
            dest_str = sb.ToString();
            return dest_str;
        }
        #endregion
    }
}
