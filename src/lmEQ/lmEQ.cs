/*
 * Models adjustable equalizer bands as small integer indices into shared lookup tables of
 * frequency, gain, Q and S values, so every setting snaps to a fixed step. Index setters clamp
 * into the valid range of lmEQBaseData's tables, while the freq setter and the value getters go
 * through lmEQData. lmFilter swaps in the filter frequency table, and the point classes pair a
 * band with a drawing position and a buffer of line values. lmEQBaseData's constructor builds all
 * the static tables, so no index limit can be read before some derived instance has been
 * constructed.
 */
using System;
using System.Collections.Generic;

using norviNo;

namespace lmEQ
{
	public class lmEQ
	{
		public lmEQ()
		{ }

		/// <summary>
		/// Restores the defaults, which match the field initializers except that the type is forced
		/// to Peaking. Index 120 selects gain -24 + 0.2 × 120 = 0.0, and Q index 16 selects 1.00 in
		/// the sorted Q table.
		/// </summary>
		public void Reset()
		{
			_type = lmEQType.Peaking;
			_freqIndex = 0;
			_gainIndex = 120;
			_QValueIndex = 16;
			_SValueIndex = 10;
		}

		/// <summary>
		/// Copies the band type and the four indices but not `index`. A null source throws
		/// NullReferenceException.
		/// </summary>
		public void CopyFrom(lmEQ source)
		{
			this._type = source._type;
			this._freqIndex = source._freqIndex;
			this._gainIndex = source._gainIndex;
			this._QValueIndex = source._QValueIndex;
			this._SValueIndex = source._SValueIndex;
		}

		/// <summary>
		/// Not touched by Reset or CopyFrom, so it keeps its value across both.
		/// </summary>
		public int index;
		
#region freq
		public virtual float freq
		{
			set
            {
				_freqIndex = lmEQData.CalcFreqIndex(value);
			}
			get
            {
				return lmEQData.eq_frequencies[_freqIndex];
			}
		}

		/// <summary>
		/// Out-of-range input is clamped rather than rejected, so -5 becomes 0. maxFreqIndex reads
		/// the static table length, which stays null until the tables are built.
		/// </summary>
		public virtual short freqIndex
		{
			set
            {
				value = norviNo.norviNo.ConstrainValue(value, 0, lmEQBaseData.maxFreqIndex);
				_freqIndex = value;
			}
			get
            {
				return _freqIndex;
			}
		}
#endregion

#region gain
		public float gain
		{
			get
            {
				return lmEQData.eq_gains[_gainIndex];
			}
		}

		/// <summary>
		/// Clamped to 0 through maxGainIndex (180 with the shown constants), so any stored index is
		/// safe for the gain lookup.
		/// </summary>
		public short gainIndex
		{
			set
            {
				value = norviNo.norviNo.ConstrainValue(value, 0, lmEQBaseData.maxGainIndex);
				_gainIndex = value;
			}
			get
            {
				return _gainIndex;
			}
		}
#endregion

#region QValue
		public float QValue
		{
			get
            {
				return lmEQData.eq_QValues[_QValueIndex];	
			}
		}

		public short QIndex
		{
			set
            {
				value = norviNo.norviNo.ConstrainValue(value, 0, lmEQBaseData.maxQValueIndex);
				_QValueIndex = value;
			}
			get
            {
				return _QValueIndex;
			}
		}
#endregion

#region SValue
		public float SValue
		{
			get
            {
				return lmEQData.eq_SValues[_SValueIndex];
			}
		}

		public short SIndex
		{
			set
            {
				value = norviNo.norviNo.ConstrainValue(value, 0, lmEQBaseData.maxSValueIndex);
				_SValueIndex = value;
			}
			get
            {
				return _SValueIndex;
			}
		}
#endregion

#region Q and S
		/// <summary>
		/// Only a Peaking band uses the Q table; every other type falls through to the S table.
		/// </summary>
		private bool isPresentQValue
		{
			get
            {
				return (_type == lmEQType.Peaking) ? true : false;
			}
		}

		public float currQValue
		{
			get
            {
				return (isPresentQValue) ? QValue : SValue;
			}
		}

		/// <summary>
		/// Writes through QIndex or SIndex, so the clamp is the one for whichever table the current
		/// type selects. Changing `type` later leaves both stored indices untouched.
		/// </summary>
		public short currQValueIndex
		{
			set
            {
				if (_type == lmEQType.Peaking)
					QIndex = value;
				else
					SIndex = value;
			}
			get
            {
				return (_type == lmEQType.Peaking) ? _QValueIndex: _SValueIndex;
			}
		}
#endregion

		/// <summary>
		/// Protected so lmFilter can store indices into its own, longer filter table instead of the
		/// band table.
		/// </summary>
		protected short _freqIndex;
		short _gainIndex = 120;
		short _QValueIndex = 16;
		short _SValueIndex = 10;
		private lmEQType _type;

		public lmEQType type
		{
			set
			{
				_type = value;
			}
			get
			{
				return _type;
			}
		}
	}

	public class lmFilter : lmEQ
	{
		/// <summary>
		/// Reads from a different table than the base class, so a given _freqIndex means different
		/// frequencies for a band and for a filter.
		/// </summary>
		public override float freq
		{
			set
			{
				this._freqIndex = lmEQData.CalcFilterFreqIndex(value);
			}
			get
            {
				return lmEQData.filter_freqs[this._freqIndex];
			}
		}

		/// <summary>
		/// Clamps to the filter table, which is the band table plus one entry below it and possibly
		/// one above it.
		/// </summary>
		public override short freqIndex
		{
			set
            {
				value = norviNo.norviNo.ConstrainValue(value, 0, lmEQBaseData.maxFilterFreqIndex);
				this._freqIndex = value;
			}
			get
            {
				return this._freqIndex;
			}
		}
	}

	public class lmPointBase
	{
		/// <summary>
		/// Shared by every point, since it is static.
		/// </summary>
		public static readonly float CircleRadius = 8;
        public System.Drawing.PointF position = new System.Drawing.PointF();
        public lmEQ EQ;
		public bool active = false;
		/// <summary>
		/// Fixed-size buffer that ClearPoints zeroes in place without reallocating.
		/// </summary>
		public float[] line_points = new float[1028];

		public bool isPass = false;

		public lmPointType type;

		public void ClearPoints()
        {
			Array.Clear(line_points, 0, line_points.Length);
		}
	}

	public class lmEQPoint : lmPointBase
	{
		public lmEQPoint()
		{ }
	}

	public class lmFPoint : lmPointBase
	{
		public renleTec.lmFMode mode;

		public static readonly System.Drawing.SizeF size = new System.Drawing.SizeF(28, 14);

		public string lable = "";
		public lmFPointType fType = lmFPointType.Highpass;

		public float _minFreq = lmEQBaseData.minFilterFreq;
		public float _maxFreq = lmEQBaseData.maxFilterFreq;

		/// <summary>
		/// Marks the point as a filter and gives it an lmFilter. Any fType other than Lowpass is
		/// handled as Highpass by the default label.
		/// </summary>
		public lmFPoint(lmFPointType type, float extremeValue)
		{
			this.type = lmPointType.Filter;

			EQ = new lmFilter();

			fType = type;

			switch(type)
            {
				default:
				case lmFPointType.Highpass:
				{
					EQ.type = lmEQType.Highpass;

					lable = "HPF";

					// A highpass keeps the default lower bound and takes extremeValue as its upper
					// bound.
					_maxFreq = extremeValue;
				}
				break;

				case lmFPointType.Lowpass:
				{
					EQ.type = lmEQType.Lowpass;

					lable = "LPF";

					// A lowpass does the reverse: extremeValue becomes its lower bound, and the
					// upper bound stays at 22000.
					_minFreq = extremeValue;
				}
				break;
			}

            // Sets the Q index directly, whatever the filter type.
            EQ.QIndex = 10;
		}

		/// <summary>
		/// Same setup as the other constructor, except that both frequency bounds come from the
		/// caller no matter which filter type is chosen.
		/// </summary>
		public lmFPoint(lmFPointType type, float minFreq, float maxFreq)
		{
			this.type = lmPointType.Filter;

			EQ = new lmFilter();

			fType = type;

			switch(type)
            {
				default:
				case lmFPointType.Highpass:
				{
					EQ.type = lmEQType.Highpass;

					lable = "HPF";
				}
				break;

				case lmFPointType.Lowpass:
				{
					EQ.type = lmEQType.Lowpass;

					lable = "LPF";
				}
				break;
			}

			_minFreq = minFreq;
			_maxFreq = maxFreq;

			EQ.QIndex = 10;
		}
	}

	/// <summary>
	/// Every constructor call runs Init and rebuilds the static tables, which all instances share.
	/// </summary>
	public abstract class lmEQBaseData
    {
        public const int VALUE_180 = 180;

		protected lmEQBaseData()
        {
			Init();
		}

		/// <summary>
		/// Order matters: InitFilterFreqs copies _freqs and reads maxFreq, and InitSValues filters
		/// _QValues, so both must run after the tables they read.
		/// </summary>
		protected void Init()
		{
			InitFreqs();
			InitFilterFreqs();
			InitGains();
			InitQValues();
			InitSValues();
		}

		public static float[] freqs
		{
			get
            {
				return _freqs;
			}
		}

		public static float[] filterFreqs
		{
			get
			{
				return _filterFreqs;
			}
		}

		public static float[] gains
		{
			get
            {
				return _gains;
			}
		}

		public static float[] QValues
		{
			get
            {
				return _QValues;
			}
		}

		public static float[] SValues
		{
			get
			{
				return _SValues;
			}
		}

		public static float gainSpacing
		{
			get
            {
				return GainSpacing;
			}
		}

		public static short freqsCount
		{
			get
            {
				return System.Convert.ToInt16(_freqs.Length);
			}
		}

		public static short filterFreqsCount
		{
			get
			{
				return System.Convert.ToInt16(_filterFreqs.Length);
			}
		}

		public static short gainsCount
		{
			get
            {
				return System.Convert.ToInt16(_gains.Length);
			}
		}

		public static short QValuesCount
		{
			get
            {
				return System.Convert.ToInt16(_QValues.Length);
			}
		}

		public static short SValuesCount
		{
			get
			{
				return System.Convert.ToInt16(_SValues.Length);
			}
		}

		public static float minFreq
		{
			get
            {
				return _freqs[0];
			}
		}

		public static float maxFreq
		{
			get
            {
				return _freqs[_freqs.Length - 1];
			}
		}

		public static short maxFreqIndex
		{
			get
            {
				return System.Convert.ToInt16(_freqs.Length - 1);
			}
		}

		public static float minFilterFreq
		{
			get
			{
				return _minFilterFreq;
			}
		}

		public static float maxFilterFreq
		{
			get
			{
				return _maxFilterFreq;
			}
		}

		public static short maxFilterFreqIndex
		{
			get
			{
				return System.Convert.ToInt16(_filterFreqs.Length - 1);
			}
		}

		public static float minGain
		{
			get
            {
				return MinGain;
			}
		}

		public static float maxGain
		{
			get
            {
				return MaxGain;
			}
		}

		public static short maxGainIndex
		{
			get
            {
				return System.Convert.ToInt16(_gains.Length - 1);
			}
		}

		public static float minQ
		{
			get
            {
				return _QValues[0];
			}
		}

		public static float maxQ
		{
			get
            {
				return _QValues[_QValues.Length - 1];
			}
		}

		public static short maxQValueIndex
		{
			get
            {
				return System.Convert.ToInt16(_QValues.Length - 1);
			}
		}

		public static float minS
		{
			get
			{
                return _QValues[0];
			}
		}

		public static float maxS
		{
			get
			{
				return _SValues[_SValues.Length - 1];
			}
		}

		public static short maxSValueIndex
		{
			get
            {
				return System.Convert.ToInt16(_SValues.Length - 1);
			}
		}

		/// <summary>
		/// Combines two integer tables into one sorted array. The first table is scaled by 0.1 and
		/// rounded to one decimal, so 197 becomes 19.7. The second is copied unchanged, so the
		/// result runs from 19.7 up to 20600.
		/// </summary>
		public void InitFreqs()
		{
			_freqs = new float[freq_1DecimalPlaces.Length + freq_0DecimalPlaces.Length];			

			for(int i = 0; i < freq_1DecimalPlaces.Length; i++)
            {
				_freqs[i] = (float)System.Math.Round(freq_1DecimalPlaces[i] * 0.1f, 1, MidpointRounding.AwayFromZero);
            }

			freq_0DecimalPlaces.CopyTo(_freqs, freq_1DecimalPlaces.Length);

			// The sort keeps index order equal to frequency order even if the source arrays are
			// edited out of order.
			Array.Sort(_freqs);
		}

		/// <summary>
		/// Puts the 18 Hz floor ahead of the band frequencies. The 22000 Hz ceiling is added only
		/// when it exceeds the highest band frequency, which with 20600 as the top it does.
		/// </summary>
		public void InitFilterFreqs()
		{
			List<float> list = new List<float>();

			list.Add(_minFilterFreq);
			list.AddRange(_freqs);
			if(_maxFilterFreq > maxFreq)
            {
				list.Add(_maxFilterFreq);
			}

			_filterFreqs = list.ToArray();
		}

		/// <summary>
		/// (12 - (-24)) / 0.2 rounds to 180 steps, giving 181 entries. Entry i is -24 + 0.2i
		/// rounded to one decimal, so entry 1 is -23.8.
		/// </summary>
		public void InitGains()
        {
			float notNullCount = (MaxGain - MinGain) / GainSpacing;
			int notNullIntCount = (int)System.Math.Round(notNullCount, 0, MidpointRounding.AwayFromZero);

			_gains = new float[notNullIntCount + 1];

			for(int i = 0; i < notNullIntCount; i++)
            {
				_gains[i] = (float)System.Math.Round(MinGain + GainSpacing * i, 1, MidpointRounding.AwayFromZero);
			}
		
			// The last slot is written from MaxGain exactly rather than computed, so the top value
			// is not affected by float accumulation.
			_gains[notNullIntCount] = MaxGain;		
		}

        /// <summary>
        /// Scales three integer tables by 0.01, 0.1 and 1 into one array, so 40 becomes 0.40, 13
        /// becomes 1.3 and 14 stays 14. Each value is rounded to two decimals, and the whole array
        /// is sorted afterwards.
        /// </summary>
        public void InitQValues()
		{
			_QValues = new float[Q_2DecimalPlaces.Length + Q_1DecimalPlaces.Length + Q_0DecimalPlaces.Length];

			int j = 0;

			for(int i = 0; i < Q_2DecimalPlaces.Length; i++)
			{
				_QValues[j] = (float)System.Math.Round(Q_2DecimalPlaces[i] * 0.01f, 2, MidpointRounding.AwayFromZero);
				j++;
			}

			for(int i = 0; i < Q_1DecimalPlaces.Length; i++)
            {
				_QValues[j] = (float)System.Math.Round(Q_1DecimalPlaces[i] * 0.1f, 2, MidpointRounding.AwayFromZero);
				j++;
			}

			for(int i = 0; i < Q_0DecimalPlaces.Length; i++)
			{
				_QValues[j] = (float)System.Math.Round(Q_0DecimalPlaces[i] * 1.0f, 2, MidpointRounding.AwayFromZero);
				j++;
			}

			Array.Sort(_QValues);
		}

		/// <summary>
		/// Keeps the already-sorted Q values at or below 1.6, so the S table is a sorted prefix of
		/// the Q table. With the shown data, index 10 there is 0.71.
		/// </summary>
		public void InitSValues()
		{
			List<float> list = new List<float>();

			for(int i = 0; i < _QValues.Length; i++)
            {
                if (_QValues[i] <= MaxSValue)
                {
					list.Add(_QValues[i]);
				}
			}

			_SValues = list.ToArray();
		}

		/// <summary>
		/// Scaled by 0.1 in InitFreqs, so these entries are tenths of a hertz.
		/// </summary>
		static readonly float[] freq_1DecimalPlaces = new float[]{

			197, 201, 205, 209, 213, 217, 221, 225, 230, 234, 239, 243, 248, 253, 258, 263, 268, 273, 278, 284, 289, 295, 
			301, 307, 313, 319, 325, 331, 338, 344, 351, 358, 365, 372, 379, 386, 394, 401, 409, 417, 425, 434, 442, 
			451, 459, 468, 477, 487, 496, 506, 516, 526, 536, 546, 557, 568, 579, 590, 601, 613, 625, 637, 650, 662, 675, 
			688, 702, 715, 729, 743, 758, 772, 787, 803, 818, 834, 850, 867, 884, 901, 919, 940, 950, 970, 990,

		};

		static readonly float[] freq_0DecimalPlaces = new float[]{ 

			101, 103, 105, 107, 109, 111, 114, 116, 118, 120, 123, 125, 127, 130, 132, 135, 138, 140, 143, 146, 149, 152, 154, 157, 161, 164, 167, 170, 173, 177, 180, 184, 187, 191, 195, 198, 202, 206, 210, 214, 218, 
			223, 227, 231, 236, 241, 245, 250, 255, 260, 265, 270, 275, 281, 286, 292, 297, 303, 309, 315, 321, 327, 334, 340, 347, 354, 360, 367, 375, 382, 389, 397, 405, 412, 420, 429, 437, 445, 454, 463, 472, 481, 490,
			500, 510, 520, 530, 540, 551, 561, 572, 583, 595, 606, 618, 630, 642, 655, 667, 680, 694, 707, 721, 735, 749, 764, 779, 794, 809, 825, 841, 857, 874, 891, 908, 926, 944, 962, 981,
			1000, 1020, 1040, 1060, 1080, 1100, 1120, 1140, 1170, 1190, 1210, 1240, 1260, 1280, 1310, 1330, 1360, 1390, 1410, 1440, 1470, 1500, 1530, 1560, 1590, 1620, 1650, 1680, 1710, 1750, 1780, 1820, 1850, 1890, 1920, 1960,
			2000, 2040, 2080, 2120, 2160, 2200, 2240, 2290, 2330, 2380, 2420, 2470, 2520, 2570, 2620, 2670, 2720, 2770, 2830, 2880, 2940, 3000, 3050, 3110, 3170, 3240, 3300, 3360, 3430, 3500, 3560, 3630, 3700, 3780, 3850, 3920,
			4000, 4080, 4160, 4240, 4320, 4400, 4490, 4580, 4670, 4760, 4850, 4940, 5040, 5140, 5240, 5340, 5440, 5550, 5660, 5770, 5880, 5990, 6110, 6230, 6350, 6470, 6600, 6730, 6860, 6990, 7130, 7270, 7410, 7550, 7700, 7850,
			8000, 8160, 8310, 8480, 8640, 8810, 8980, 9150, 9330, 9510, 9700, 9890,
			10100, 10300, 10500, 10700, 10900, 11100, 11300, 11500, 11800, 12000, 12200, 12500, 12700, 12900, 13200, 13500, 13700, 14000, 14300, 14500, 14800, 15100, 15400, 15700, 16000, 16300, 16600, 17000, 17300, 17600,
			18000, 18300, 18700, 19000, 19400, 19800, 20200, 20600,

	};

		/// <summary>
		/// Scaled by 0.01 in InitQValues.
		/// </summary>
		static readonly float[] Q_2DecimalPlaces = new float[]{ 40, 42, 45, 47, 50, 53, 56, 59, 63, 67, 71, 75, 79, 84, 89, 94, 100, 106, 112, 119, 126, };

		/// <summary>
		/// Scaled by 0.1 in InitQValues.
		/// </summary>
		static readonly float[] Q_1DecimalPlaces = new float[]{ 
			13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 24, 25, 27, 28, 30, 32, 34, 36, 38, 40, 42, 45, 48, 50, 53, 
			57, 60, 63, 67, 71, 76, 80, 85, 90, 95, 
			101, 107, 113, 
			120, 127, 135,

	};

		/// <summary>
		/// Used unscaled in InitQValues.
		/// </summary>
		static readonly float[] Q_0DecimalPlaces = new float[]{
			14, 15, 16, 17, 18, 19, 20, 21, 23, 24, 25, 27, 29, 30, 32, 34, 36, 38, 40, 43, 45, 48, 51, 54, 57, 60, 64, 68, 72, 76, 81, 
			85, 91, 96, 
			102, 108, 114,
			121, 128,

	};

		protected const float _minFilterFreq = 18f;
		protected const float _maxFilterFreq = 22000f;

		public const int MinGain = -24;
		public const int MaxGain = +12;
		public const float GainSpacing = 0.2f;
		const float MaxSValue = 1.6f;

		public const short DefFreqIndex = 0;
		public const short DefFilterFreqIndex = 0;

		public const short DefGainIndex = 120;

		public const short DefQValueIndex = 16;

		public const short DefSValueIndex = 10;

		/// <summary>
		/// Stays null until the first constructor call, so any static accessor used before then
		/// throws.
		/// </summary>
		static float[] _freqs = null;
		static float[] _filterFreqs = null;
		static float[] _gains = null;
		static float[] _QValues = null;
		static float[] _SValues = null;
	}
}
