/*
 * Turns equalizer and crossover settings into display curves, and snaps values a user edits onto
 * the allowed tables. The nearest-entry searches (CalcIndex, GetValidValues, GetValueIndex) back
 * the Constrain*, Calc*Index and Next/Prev stepping helpers, all reading tables exposed through
 * the eq_* and filter_freqs properties. CalcEQCurve and CalcFilterCurve each fill a biquad through
 * a get*Coeff helper and evaluate its dB magnitude into entries 0 to 1024 of a prototype array
 * centred on index 512. They then copy that array into the point's line_points so the centre lands
 * at the band frequency's place on a log axis from minFrequency to maxFrequency. CalcFilterCurve
 * also straightens the tails first. Every member is static, so the singleton instance carries no
 * state.
 */
using System;


namespace lmEQ
{
	public class lmEQData : lmEQBaseData
	{
		public const double PI = 3.14159265358979323846;
		/// <summary>
		/// Number of points across a curve. Index EQ_LINE_POINT_NUM / 2 = 512 is where the
		/// prototype response is centred, and parts of both curve builders use the literal 512, so
		/// this constant and those literals must change together.
		/// </summary>
		public const int EQ_LINE_POINT_NUM = 1024;

		private static lmEQData _instance = new lmEQData();
		/// <summary>
		/// Within this class it is read for its length and for its first and last entries, which
		/// set the span of the log frequency axis; the editable band frequencies come from
		/// eq_frequencies instead.
		/// </summary>
		public static float[] frequencies = new float[31] { 
            10.0f, 20.0f, 30.0f, 40.0f, 50.0f, 
            60.0f, 70.0f, 80.0f, 90.0f, 100.0f, 
            200.0f, 300.0f, 400.0f, 500.0f, 600.0f, 
            700.0f, 800.0f, 900.0f, 1000.0f, 2000.0f, 
            3000.0f, 4000.0f, 5000.0f, 6000.0f, 7000.0f, 
            8000.0f, 9000.0f, 10000.0f, 20000.0f, 22000.0f, 
            23600.0f };

		public static lmEQData GetInstance()
		{
			return _instance;
		}

		/// <summary>
		/// Private, so the object behind GetInstance is the only instance.
		/// </summary>
		private lmEQData()
		{
		}

		#region index & value

		/// <summary>
		/// Returns the index of the entry of an ascending array nearest to v, clamping below the
		/// first entry and above the last. An exact midpoint goes to the upper entry because the
		/// comparison is strict. With {10, 20, 30}: v = 14 gives 0, v = 15 gives 1 and v = 40 gives
		/// 2. An empty array throws on vals[0].
		/// </summary>
		public static int CalcIndex(float[] vals, float v)
		{
			if (v <= vals[0])
			{
				return 0;
			}

			if (v >= vals[vals.Length - 1])
			{
				return vals.Length - 1;
			}

			for (int i = 0; i < vals.Length - 1; ++i)
			{
				if (v >= vals[i] && v < vals[i + 1])
				{
					return (v - vals[i] < vals[i + 1] - v) ? i : i + 1;
				}
			}

			// Reached when no interval matched, as for a NaN input, which fails every comparison.
			return vals.Length - 1;
		}

		/// <summary>
		/// Steps a gain index up by one and holds at maxGainIndex; an index already above it is
		/// pulled back to maxGainIndex.
		/// </summary>
		public static short CalcNextGain(short gainIndex)
		{
			if (gainIndex >= maxGainIndex)
				return maxGainIndex;
			else
				return (short)((gainIndex) + 1);
		}

		/// <summary>
		/// Steps down by one and holds at 0; a negative index also returns 0.
		/// </summary>
		public static short CalcPrevGain(short gainIndex)
		{
			if (gainIndex <= 0)
				return 0;
			else
				return (short)((gainIndex) - 1);
		}

		/// <summary>
		/// Snaps freq to its nearest eq_frequencies entry, then returns the entry after that one,
		/// so a value just below an entry moves past it. From the top entry it returns maxFreq.
		/// </summary>
		public static float CalcNextFreq(float freq)
		{
			int i = CalcIndex(eq_frequencies,freq);
			if (i < eq_frequencies.Length - 1)
			{
				return eq_frequencies[i + 1];
			}
			else
			{
				return maxFreq;
			}
		}

		/// <summary>
		/// From the bottom entry it returns minFreq rather than a table value.
		/// </summary>
		public static float CalcPrevFreq(float freq)
		{
			int i = CalcIndex(eq_frequencies,freq);
			if (i > 0)
			{
				return eq_frequencies[i - 1];
			}
			else
			{
				return minFreq;
			}
		}

		/// <summary>
		/// At the top entry it returns the last table value again.
		/// </summary>
		public static float CalcNextQValue(float q)
		{
			int i = CalcIndex(eq_QValues, q);
			if (i < eq_QValues.Length - 1)
			{
				return eq_QValues[i + 1];
			}
			else
			{
				return eq_QValues[eq_QValues.Length - 1];
			}
		}

		/// <summary>
		/// At the bottom entry it returns minQ.
		/// </summary>
		public static float CalcPrevQValue(float q)
		{
			int i = CalcIndex(eq_QValues, q);
			if (i >  0)
			{
				return eq_QValues[i - 1];
			}
			else
			{
				return minQ;
			}
		}

		/// <summary>
		/// Rounds to one decimal with halves away from zero (1.25 becomes 1.3), then snaps to the
		/// nearest eq_gains entry. GetValidValues already clamps to the table ends, so no separate
		/// range check is made.
		/// </summary>
		public static float ConstrainGain(float g)
		{
			g = (float)Math.Round((double)g, 1, MidpointRounding.AwayFromZero);
			return GetValidValues(eq_gains, g);
		}

		/// <summary>
		/// An out-of-range value returns minFreq or maxFreq directly, skipping the rounding and the
		/// snap. An in-range value is rounded to one decimal and snapped to the nearest
		/// eq_frequencies entry.
		/// </summary>
		public static float ConstrainFreq(float f)
		{
			if (f < lmEQBaseData.minFreq)
			{
				return lmEQBaseData.minFreq;
			}

			if (f > lmEQBaseData.maxFreq)
			{
				return lmEQBaseData.maxFreq;
			}
			f = (float)Math.Round((double)f, 1, MidpointRounding.AwayFromZero);
			return GetValidValues(eq_frequencies, f);
		}

		/// <summary>
		/// Same steps as ConstrainFreq, but against the filter range and filter_freqs.
		/// </summary>
		public static float ConstrainFilterFreq(float f)
		{
			if (f < lmEQBaseData.minFilterFreq)
			{
				return lmEQBaseData.minFilterFreq;
			}

			if (f > lmEQBaseData.maxFilterFreq)
			{
				return lmEQBaseData.maxFilterFreq;
			}
			
			f = (float)Math.Round((double)f, 1, MidpointRounding.AwayFromZero);
			return GetValidValues(filter_freqs, f);
		}

		/// <summary>
		/// Returns the index of the nearest eq_frequencies entry. Below minFreq it gives 0, and
		/// above maxFreq it gives maxFreqIndex without searching.
		/// </summary>
		public static short CalcFreqIndex(float freq)
		{
			if (freq < lmEQBaseData.minFreq)
			{
				return 0;
			}

			if (freq > lmEQBaseData.maxFreq)
			{
				return lmEQBaseData.maxFreqIndex;
			}
			freq = (float)Math.Round((double)freq, 1, MidpointRounding.AwayFromZero);
			return GetValueIndex(eq_frequencies, freq);
		}

		public static short CalcFilterFreqIndex(float freq)
		{
			if (freq < lmEQBaseData.minFilterFreq)
			{
				return 0;
			}

			if (freq > lmEQBaseData.maxFilterFreq)
			{
				return lmEQBaseData.maxFilterFreqIndex;
			}

			freq = (float)Math.Round((double)freq, 1, MidpointRounding.AwayFromZero);
			return GetValueIndex(filter_freqs, freq);
		}

		public static short CalcGainIndex(float gain)
		{
			if (gain < lmEQBaseData.minGain)
			{
				return 0;
			}

			if (gain > lmEQBaseData.maxGain)
			{
				return lmEQBaseData.maxGainIndex;
			}

			gain = (float)Math.Round((double)gain, 1, MidpointRounding.AwayFromZero);
			return GetValueIndex(eq_gains, gain);
		}

		/// <summary>
		/// Q and S are rounded to two decimals rather than one before snapping.
		/// </summary>
		public static float ConstrainQValue(float q)
		{
			q = (float)Math.Round((double)q, 2, MidpointRounding.AwayFromZero);
			return GetValidValues(eq_QValues, q);
		}

		public static float ConstrainSValue(float s)
		{
			s = (float)Math.Round((double)s, 2, MidpointRounding.AwayFromZero);
			return GetValidValues(eq_SValues, s);
		}

		/// <summary>
		/// Same nearest-entry search as CalcIndex, but returns the entry itself; ties go to the
		/// upper entry, so 15 in {10, 20} gives 20.
		/// </summary>
		public static float GetValidValues(float[] vals, float currVal)
		{
			if (currVal <= vals[0])
				return vals[0];
			if (currVal >= vals[vals.Length - 1])
				return vals[vals.Length - 1];
			for (int i = 0; i < vals.Length - 1; i++)
			{
				if (currVal >= vals[i] && currVal < vals[i + 1])
				{
					float dPrev = currVal - vals[i];
					float dNext = vals[i + 1] - currVal;
					if (dPrev < dNext)
						return vals[i];
					else
						return vals[i + 1];
				}
			}
				
			return vals[vals.Length - 1];
		}

		/// <summary>
		/// Same search, returning a short index; the loop counter is a short, so tables must hold
		/// fewer than 32768 entries.
		/// </summary>
		public static short GetValueIndex(float[] vals, float currVal)
		{
			if (currVal <= vals[0])
				return 0;
			if (currVal >= vals[vals.Length - 1])
				return (short)(vals.Length - 1);
			for (short i = 0; i < (short)(vals.Length - 1); i++)
			{
				if (currVal >= vals[i] && currVal < vals[i + 1])
				{
					float dPrev = currVal - vals[i];
					float dNext = vals[i + 1] - currVal;
					if (dPrev < dNext)
						return i;
					else
						return (short)( i + 1);
				}
			}
			return (short)(vals.Length - 1);
		}
		#endregion
		/// <summary>
		/// Builds the display curve of a lowpass or highpass crossover point. The mode can override
		/// Q and picks the warp knee freq2x and the threshold deltaGain. The biquad's dB response
		/// is evaluated on a warped grid and the tail past a chosen index becomes a straight line.
		/// USER24dB then doubles everything before the result is placed in line_points.
		/// </summary>
		public static void CalcFilterCurve(lmPointBase point)
		{
			// Callers must pass an lmFPoint; any other type gives null here and the next
			// dereference throws.
			lmFPoint p = point as lmFPoint;
			int j = 0, k = 0, linePointIndex = 0;
			lmEQType type = p.EQ.type;

			// Four slots spare past index 1024; the loops fill and read entries 0 to 1024.
			float[] points = new float[EQ_LINE_POINT_NUM + 4];
			// A frequency outside minFreq..maxFreq clears the point's curve and returns before any
			// coefficient work.
			if (p.EQ.freq < lmEQBaseData.minFreq || p.EQ.freq > lmEQBaseData.maxFreq)
			{
				p.ClearPoints();
				return;
			}

			// Bessel24dB and Butterworth24dB fix Q at 0.71 and LinkRiley24dB at 0.5. Other modes
			// keep the point's own Q, which also feeds the USER deltaGain formulas below.
			float q = p.EQ.QValue;
			switch (p.mode)
			{
				case renleTec.lmFMode.Bessel24dB:
					q = 0.71f;
					break;
				case renleTec.lmFMode.Butterworth24dB:
					q = 0.71f;
					break;
				case renleTec.lmFMode.LinkRiley24dB:
					q = 0.5f;
					break;
				case renleTec.lmFMode.USER12dB:
				default:
					break;
			}

			// Only Lowpass and Highpass fill coeff; for any other type it keeps its zero defaults
			// and the evaluation loop below is skipped.
			EQCoeff coeff = new EQCoeff();
			//set the low/high pass coeff
			switch (type)
			{
				case lmEQType.Lowpass:
					getLowpassEqCoeff(coeff, p.EQ.freq, q);
					break;
				case lmEQType.Highpass:
					getHighpassEqCoeff(coeff, p.EQ.freq, q);
					break;
			}
			double a0 = coeff.a0;
			double a1 = coeff.a1;
			double a2 = coeff.a2;
			double b0 = coeff.b0;
			double b1 = coeff.b1;
			double b2 = coeff.b2;

			// These terms don't depend on frequency. With phi = 4·sin²(w/2), |B|² = dd +
			// phi·(b0·b2·phi − ee), and |A|² is formed the same way from xx and yy. So each point
			// costs one sine and two logs, with the b coefficients as numerator and the a
			// coefficients as denominator.
			double xx = (a0 + a1 + a2) * (a0 + a1 + a2);
			double dd = (b0 + b1 + b2) * (b0 + b1 + b2);
			double yy = a1 * (a0 + a2) + 4 * a0 * a2;
			double ee = b1 * (b0 + b2) + 4 * b0 * b2;

			// One step is π/1024, so index 1024 is π and index 512 equals the fixed angle the
			// get*Coeff helpers use. This puts the prototype's corner at the middle of the array.
			double dFreq2rad = 2 * PI / (EQ_LINE_POINT_NUM * 2);
			int harfNum = EQ_LINE_POINT_NUM / 2;
			// Values used by modes the switch below doesn't list: warp knee at index 256 and a -12
			// dB threshold.
			double freq2x = 256;
			float deltaGain = -12;

			switch (p.mode)
			{
				case renleTec.lmFMode.Bessel24dB:
					freq2x = 320;
					deltaGain = -15;
					break;
				case renleTec.lmFMode.Butterworth24dB:
					freq2x = 403;
					break;
				case renleTec.lmFMode.LinkRiley24dB:
					freq2x = 395;
					deltaGain = -12;
					break;
				case renleTec.lmFMode.USER12dB :
					freq2x = 295;
					// deltaGain is a quadratic in q; for q = 0.71 it comes to about -9.2 dB.
					deltaGain = (float)(-4.3982748 * q * q + 20.365955 * q - 21.442657);
					break;
				case renleTec.lmFMode.USER24dB:
					freq2x = 295;
					deltaGain = (float)(-0.30374825 * q * q + 8.3725166 *q - 14.897607);
					break;
			}

			if(type == lmEQType.Lowpass || type == lmEQType.Highpass) {
				// Warped grid: indexes up to freq2x all sit at one step, and indexes from freq2x
				// to 512 are stretched over steps 0 to 512. The same is mirrored above 512, where
				// everything from 1024 − freq2x on is held at 1023 steps. With freq2x = 256, index
				// 384 evaluates at 256 steps and index 640 at 768 steps. Because rad stays between
				// one step and 1023 steps, the highpass zero at angle 0 and the lowpass zero at π
				// never reach Log10.
				for (j = 0; j <= EQ_LINE_POINT_NUM; j++) {
					double freq2 = j;
					double rad;
					if (j <= harfNum) {
						//for 0~512
						if (freq2 <= freq2x)
							rad = 1.0 * dFreq2rad;
						else
							rad = (freq2 - freq2x) / (harfNum - freq2x) * harfNum * dFreq2rad;
					} else {
						if (freq2 >= 2 * harfNum - freq2x)
							rad = (2 * harfNum - 1) * dFreq2rad;
						else
							rad = ((freq2 - harfNum) / (harfNum - freq2x) * harfNum + harfNum) * dFreq2rad;
					}

					double phi2 = 2 * Math.Sin(rad / 2);
					phi2 *= phi2;

					double freq2Gain = 10 * (Math.Log10(phi2 * (b0 * b2 * phi2 - ee) + dd)) -
						10 * (Math.Log10(phi2 * (a0 * a2 * phi2 - yy) + xx));

					// Subtracting EQ.gain shifts the whole curve down by the point's gain.
					points[j] = (float)(freq2Gain - p.EQ.gain);
				}
			}
			
			// Holds the slope of the straight tail so the placement loops at the end can extend it
			// past the array's ends.
			float jumpOffset = 0;

			//process the group delay
			if (p.mode == renleTec.lmFMode.Butterworth24dB ||
				p.mode == renleTec.lmFMode.LinkRiley24dB)
			{
				// Scanning down from 511, this finds the first index where the step to the right
				// is below, and the step to the left is above, the slope of the chord from (i,
				// points[i]) to (512, 0). Everything from there down to 0 becomes that chord,
				// grad1·(i − 512), which equals the old value at linePointIndex, so the join has
				// no jump. If nothing matches, linePointIndex stays 0 and the curve is left as
				// computed.
				if (type == lmEQType.Highpass)
				{
					int i;
					for (i = EQ_LINE_POINT_NUM / 2 - 1; i > 1; i--)
					{
						float point1 = points[i + 1] - points[i];
						float grad1 = points[i] / (i - 512);
						float point2 = points[i] - points[i - 1];
						float grad2 = points[i - 1] / (i - 1 - 512);
						if (point1 < grad1 && point2 > grad2)
						{
							linePointIndex = i;
							jumpOffset = grad1;
							break;
						}
					}

					if (linePointIndex > 0)
					{
						for (i = linePointIndex; i >= 0; i--)
						{
							points[i] = -jumpOffset * (512 - i);
						}
					}
				}
				else
				{
					// Lowpass mirror: scanning up from 513 to 1022, the same chord test picks the
					// index from which every point up to 1024 is put on the line through (512, 0).
					int i;
					for (i = 513; i < EQ_LINE_POINT_NUM - 1; i++)
					{
						float point1 = points[i] - points[i - 1];
						float grad1 = points[i] / (i - 512);
						float point2 = points[i + 1] - points[i];
						float grad2 = points[i + 1] / (i + 1 - 512);
						if (point1 > grad1 && point2 < grad2)
						{
							linePointIndex = i;
							jumpOffset = grad1;
							break;
						}
					}

					if (linePointIndex > 0)
					{
						for (i = linePointIndex; i <= EQ_LINE_POINT_NUM; i++)
						{
							points[i] = -jumpOffset * (512 - i);
						}
					}
				}
			}
			else
			{
				// The first index below deltaGain, searched outward from 512, starts a straight
				// tail whose slope is the step between it and its inner neighbour. With
				// points[lpi] = -12 and points[lpi+1] = -10 the slope is 2, so points[lpi−3]
				// becomes -18. Index 0 is never tested, so linePointIndex = 0 means nothing fell
				// below the threshold.
				if (type == lmEQType.Highpass)
				{
					linePointIndex = 0;
					for (int i = EQ_LINE_POINT_NUM / 2; i > 0; i--)
					{
						if (points[i] < deltaGain)
						{
							linePointIndex = i;
							break;
						}
					}
					if (linePointIndex > 0)
					{
						jumpOffset = points[linePointIndex + 1] - points[linePointIndex];
						for (int i = linePointIndex - 1; i >= 0; i--)
						{
							points[i] = points[linePointIndex] - jumpOffset * (linePointIndex - i);
						}
					}
				}
				else
				{
					linePointIndex = 0;
					for (int i = EQ_LINE_POINT_NUM / 2; i < EQ_LINE_POINT_NUM; i++)
					{
						if (points[i] < deltaGain)
						{
							linePointIndex = i;
							break;
						}
					}
					if (linePointIndex != 0)
					{
						jumpOffset = points[linePointIndex] - points[linePointIndex - 1];
						for (int i = linePointIndex + 1; i <= EQ_LINE_POINT_NUM; i++)
						{
							points[i] = points[linePointIndex] - jumpOffset * (linePointIndex - i);
						}
					}
				}
			}

			// Doubling every dB value gives the response of the same section applied twice.
			// jumpOffset doubles too, so the extension in the placement loops keeps the doubled
			// tail's slope.
			if (p.mode == renleTec.lmFMode.USER24dB)
			{
				jumpOffset *= 2;
				for (int i = 0; i < points.Length; i++)
				{
					points[i] *= 2;
				}
			}

			//recalc the points by freq distence
			float dis = (float)((Math.Log10(p.EQ.freq) - 1) / EQFreqRange);
			// Subtracting 1 matches log10 of minFrequency (10), so 10 Hz lands at 0. For 1000 Hz,
			// dis = (3 − 1) / log10(2360) ≈ 0.593, giving linePointIndex 607.
			linePointIndex = (int)(dis * EQ_LINE_POINT_NUM);
			k = EQ_LINE_POINT_NUM / 2;
			// Walks left from linePointIndex, copying the prototype backwards from its centre 512.
			// With linePointIndex 607, points[0] lands at index 95. Below that, highpass continues
			// down the tail line by jumpOffset per index, and other types repeat points[0].
			for (j = linePointIndex; j >= 0; j--)
			{
				if (k >= 0)
				{
					p.line_points[j] = points[k--];
				}
				else
				{
					if (type == lmEQType.Highpass)
						p.line_points[j] = points[0] - jumpOffset * (linePointIndex - (EQ_LINE_POINT_NUM/2) - j);
					else
						p.line_points[j] = points[0];
				}
			}

			k = EQ_LINE_POINT_NUM / 2;
			// Walks right from the same start, which rewrites linePointIndex with the same value,
			// copying points[512] up through points[1024]. Past that, lowpass extends the line
			// from points[1024] and other types repeat points[1023].
			for (j = linePointIndex; j < EQ_LINE_POINT_NUM; j++)
			{
				if (k <= EQ_LINE_POINT_NUM)
				{
					p.line_points[j] = points[k++];
				}
				else
				{
					if (type == lmEQType.Lowpass)
						p.line_points[j] = points[EQ_LINE_POINT_NUM]
							+ jumpOffset * (j - (EQ_LINE_POINT_NUM + linePointIndex - EQ_LINE_POINT_NUM / 2));
					else
						p.line_points[j] = points[EQ_LINE_POINT_NUM - 1];
				}
			}// end for
        }


        /**
		 * 计算EQ参数曲线
		 */
		public static void CalcEQCurve(lmPointBase eq_pt)
		{
			// Builds a peaking or shelf band's curve like CalcFilterCurve, but with no mode
			// handling and no tail straightening. Peaking is sampled on an even grid from 0 to π,
			// and shelves on a grid warped around index 320. The result is centred at the band
			// frequency in line_points.
			int i = 0, k = 0, linePointIndex = 0;
			lmEQType type = eq_pt.EQ.type;
		
			float[] points = new float[EQ_LINE_POINT_NUM + 4];
			if (eq_pt.EQ.freq < lmEQBaseData.minFreq || eq_pt.EQ.freq > lmEQBaseData.maxFreq)
			{
				eq_pt.ClearPoints();
				return;
			}

			// Only Peaking, LowShelf and HighShelf fill coeff; the shelves pass SValue where
			// peaking passes QValue.
			EQCoeff coeff = new EQCoeff();
			switch (type)
			{
				case lmEQType.Peaking:
					getPeakingEqCoeff(coeff, eq_pt.EQ.freq, eq_pt.EQ.gain, eq_pt.EQ.QValue);
					break;
				case lmEQType.LowShelf:
					getLowShelfEqCoeff(coeff, eq_pt.EQ.freq, eq_pt.EQ.gain, eq_pt.EQ.SValue);
					break;
				case lmEQType.HighShelf:
					getHighShelfEqCoeff(coeff, eq_pt.EQ.freq, eq_pt.EQ.gain, eq_pt.EQ.SValue);
					break;
				case lmEQType.Lowpass:
					break;
				case lmEQType.Highpass:
					break;
				default:
					break;
			}

			double _A = coeff.a0;
			double _B = coeff.a1;
			double _C = coeff.a2;
			double _D = coeff.b0;
			double _E = coeff.b1;
			double _F = coeff.b2;

			// The same frequency-independent terms as in CalcFilterCurve, with _A.._C as
			// denominator and _D.._F as numerator.
			double xxx = (_A + _B + _C) * (_A + _B + _C);
			double yyy = (_D + _E + _F) * (_D + _E + _F);
			double ggg = _B * (_A + _C) + 4 * _A * _C;
			double zzz = _E * (_D + _F) + 4 * _D * _F;

			double dFreq2rad = 2 * PI / (EQ_LINE_POINT_NUM * 2);

			if ((int)type == (int)lmEQType.Peaking)
			{
				for (i = 0; i <= EQ_LINE_POINT_NUM; i++)
				{
					// Even grid: index i is i steps of π/1024, so index 512 sits on the
					// coefficients' fixed angle. Unlike the shelf branch, gain isn't subtracted,
					// so the peak keeps its height.
					double freq2 = 1.0 * dFreq2rad * i;

					double fb1 = 2 * Math.Sin(freq2 / 2);
					fb1 *= fb1;
					double freq2Gain = 10 * (Math.Log10(fb1 * (_D * _F * fb1 - zzz) + yyy)) -
						10 * (Math.Log10(fb1 * (_A * _C * fb1 - ggg) + xxx));

					points[i] = (float)freq2Gain;
				}
			}
			else if (type == lmEQType.LowShelf
				|| type == lmEQType.HighShelf)
			{
				// The comparisons here are strict, so index 320 evaluates at angle 0 and index 704
				// at exactly π.
				double freq2x = 320;
				for (i = 0; i <= EQ_LINE_POINT_NUM; i++)
				{
					double freq2 = i ;
					double rad;
					int harfNum = EQ_LINE_POINT_NUM / 2;
					if (i <= harfNum)
					{
						//for 0~512
						if (freq2 < freq2x)
							rad = 1.0 * dFreq2rad;
						else
							rad = (freq2 - freq2x) / (harfNum - freq2x) * harfNum * dFreq2rad;
					}
					else
					{
						if (freq2 > 2 * harfNum - freq2x)
							rad = (2 * harfNum - 1) * dFreq2rad;
						else
							rad = ((freq2 - harfNum) / (harfNum - freq2x) * harfNum + harfNum) * dFreq2rad;
					}

					double fb1 = 2 * Math.Sin(rad / 2);
					fb1 *= fb1;
					double freq2Gain = 10 * (Math.Log10(fb1 * (_D * _F * fb1 - zzz) + yyy)) -
						10 * (Math.Log10(fb1 * (_A * _C * fb1 - ggg) + xxx));

					// gain2 in the shelf coefficients raises the curve by exactly EQ.gain dB, and
					// this subtraction cancels it.
					points[i] = (float)(freq2Gain - eq_pt.EQ.gain);
				}
			}
			else if(type == lmEQType.Lowpass || type == lmEQType.Highpass)
			{
				double freq2x = 280;
				for (i = 0; i <= EQ_LINE_POINT_NUM; i++)
				{
					double freq2 = i ;
					double rad;
					int harfNum = EQ_LINE_POINT_NUM / 2;
					if (i <= harfNum)
					{
						//for 0~512
						if (freq2 <= freq2x)
							rad = 1.0 * dFreq2rad;
						else
							rad = (freq2 - freq2x) / (harfNum - freq2x) * harfNum * dFreq2rad;
					}
					else
					{
						if (freq2 >= 2 * harfNum - freq2x)
							rad = (2 * harfNum - 1) * dFreq2rad;
						else
							rad = ((freq2 - harfNum) / (harfNum - freq2x) * harfNum + harfNum) * dFreq2rad;
					}

					double fb1 = 2 * Math.Sin(rad / 2);
					fb1 *= fb1;
					double freq2Gain = 10 * (Math.Log10(fb1 * (_D * _F * fb1 - zzz) + yyy)) -
						10 * (Math.Log10(fb1 * (_A * _C * fb1 - ggg) + xxx));

					points[i] = (float)(freq2Gain - eq_pt.EQ.gain);
				}
			}

			//recalc the points by freq distence
			float dis = (float)((Math.Log10((double)eq_pt.EQ.freq) - 1) / EQFreqRange);
			linePointIndex = (int)(dis * EQ_LINE_POINT_NUM);
			// The prototype's centre, equal to EQ_LINE_POINT_NUM / 2.
			k = 512;

            // Left of the band position the prototype is copied backwards; once it runs out, the
            // curve holds points[0].
            for (i = linePointIndex; i >= 0; i--)
            {
                if (k >= 0)
                {
                    eq_pt.line_points[i] = points[k--];
                }
                else
                {
                    eq_pt.line_points[i] = points[0];
               }
            }

            k = EQ_LINE_POINT_NUM / 2;
            // Copying stops at points[1023] (k < EQ_LINE_POINT_NUM), and that value repeats from
            // then on.
            for (i = linePointIndex; i < EQ_LINE_POINT_NUM; i++)
            {
                if (k < EQ_LINE_POINT_NUM)
                {
                    eq_pt.line_points[i] = points[k++];
                }
                else
                {
                    eq_pt.line_points[i] = points[EQ_LINE_POINT_NUM - 1];
				}
			}
		}


		/**
		 * get the frequency gain dat of peaking equalizer
		 */
		private static void getPeakingEqCoeff(EQCoeff eqc, float freq, float gain, float q) {
			// The angle is fixed, so its sine is 1 and s = 1/(2q) once q has been divided by a
			// fixed factor. gg = 10^(gain/40) splits the boost between numerator and denominator.
			// At gain 0, gg = 1 and the numerator equals the denominator, giving a flat 0 dB line.
			q = q / 0.35714287f;

			double fg1 = 1.5707963267948966;
			double fb31 = Math.Sin(fg1);
			double fb32 = Math.Cos(fg1);
			double gg = Math.Pow(10, gain / 40);
			double s = fb31 / (2 * q);
		
				eqc.a0 = (float)(1 + s / gg);
				eqc.a1 = (float)(-2 * Math.Cos(fg1));
				eqc.a2 = (float)(1 - s / gg);
				eqc.b0 = (float)(1 + s * gg);
				eqc.b1 = (float)(-2 * Math.Cos(fg1));
				eqc.b2 = (float)(1 - s * gg);
			
		}

		private static void getLowShelfEqCoeff(EQCoeff eqc, float freq, float gain, float s)
		{

			// A = 10^(gain/40) and alpha = sqrt((A + 1/A)(1/S − 1) + 2); when that radicand isn't
			// positive, alpha stays 0. With S = 1 the radicand is 2 and alpha = √2 at any gain.
			double a = s;
			double A = Math.Pow(10, gain / 40d);

			double fb1 = 1.5707963267948966;
			double alpha = 0;
			if ((A + 1 / A) * (1 / a - 1) + 2 > 0)
			{
				alpha = Math.Sqrt((A + 1 / A) * (1 / a - 1) + 2);
			}

			double fb2 = Math.Sin(fb1) / 2 * alpha;
			// gain2 = 10^(gain/20) multiplies all three numerator coefficients, and CalcEQCurve
			// removes that offset again.
			double gain2 = Math.Pow(10, gain / 20d);
		
				eqc.a0 = (float)(A + 1 + (A - 1) * Math.Cos(fb1) + 2 * Math.Sqrt(A) * fb2);
				eqc.a1 = (float)(-2 * ((A - 1) + (A + 1) * Math.Cos(fb1)));
				eqc.a2 = (float)(A + 1 + (A - 1) * Math.Cos(fb1) - 2 * Math.Sqrt(A) * fb2);
				eqc.b0 = (float)(A * (A + 1 - (A - 1) * Math.Cos(fb1) + 2 * Math.Sqrt(A) * fb2) * gain2);
				eqc.b1 = (float)(2 * A * (A - 1 - (A + 1) * Math.Cos(fb1)) * gain2);
				eqc.b2 = (float)(A * (A + 1 - (A - 1) * Math.Cos(fb1) - 2 * Math.Sqrt(A) * fb2) * gain2);
		
		}


		/// <summary>
		/// Same as the low shelf, with the signs of the cosine terms and of a1 and b1 reversed.
		/// </summary>
		private static void getHighShelfEqCoeff(EQCoeff eqc, float freq, float gain, float s)
		{
			double a = s;//shelf slope
			double A = Math.Pow(10, gain / 40d);

			double fb1 = 1.5707963267948966; ;
			double alpha = 0;
			if ((A + 1 / A) * (1 / a - 1) + 2 > 0)
			{
				alpha = Math.Sqrt((A + 1 / A) * (1 / a - 1) + 2);
			}

			double fb2 = Math.Sin(fb1) / 2 * alpha;
			double gain2 = Math.Pow(10, gain / 20d);
			eqc.a0 = (float)(A + 1 - (A - 1) * Math.Cos(fb1) + 2 * Math.Sqrt(A) * fb2);
			eqc.a1 = (float)(2 * ((A - 1) - (A + 1) * Math.Cos(fb1)));
			eqc.a2 = (float)(A + 1 - (A - 1) * Math.Cos(fb1) - 2 * Math.Sqrt(A) * fb2);
			eqc.b0 = (float)(A * (A + 1 + (A - 1) * Math.Cos(fb1) + 2 * Math.Sqrt(A) * fb2) * gain2);
			eqc.b1 = (float)(-2 * A * (A - 1 + (A + 1) * Math.Cos(fb1)) * gain2);
			eqc.b2 = (float)(A * (A + 1 + (A - 1) * Math.Cos(fb1) - 2 * Math.Sqrt(A) * fb2) * gain2);
		}

		/// <summary>
		/// With q = 0.71, fb2 ≈ 0.704, so a0 ≈ 1.704 and a2 ≈ 0.296. The numerator is about 0.5, 1,
		/// 0.5, and both sums are 2, so the curve passes 0 dB at angle 0.
		/// </summary>
		private static void getLowpassEqCoeff(EQCoeff eqc, float freq, float q)
		{
			double fb1 = 1.5707963267948966;
			double fb2 = Math.Sin(fb1) / (2.0d * q);
			double gain2 = 1.0;
			eqc.a0 = (float)(1 + fb2);
			eqc.a1 = (float)(-2 * Math.Cos(fb1));
			eqc.a2 = (float)(1 - fb2);
			eqc.b0 = (float)((1 - Math.Cos(fb1)) * gain2 / 2);
			eqc.b1 = (float)(1 - Math.Cos(fb1) * gain2);
			eqc.b2 = (float)((1 - Math.Cos(fb1)) * gain2 / 2);
		}


		/// <summary>
		/// The numerator is about 0.5, −1, 0.5, which sums to 0, so the magnitude is zero at angle
		/// 0; CalcFilterCurve's grid never evaluates there.
		/// </summary>
		private static void getHighpassEqCoeff(EQCoeff eqc, float freq, float q)
		{
			double fb1 = 1.5707963267948966;
			double fb2 = Math.Sin(fb1) / (2.0d * q);
			double gain2 = 1;
			eqc.a0 = (float)(1 + fb2);
			eqc.a1 = (float)(-2 * Math.Cos(fb1));
			eqc.a2 = (float)(1 - fb2);
			eqc.b0 = (float)((1 + Math.Cos(fb1)) * gain2 / 2);
			eqc.b1 = (float)(-1 - Math.Cos(fb1) * gain2);
			eqc.b2 = (float)((1 + Math.Cos(fb1)) * gain2 / 2);
		}

		public static int frequenciesCount
		{
			get { return frequencies.Length; }
		}

		public static float minFrequency
		{
			get { return frequencies[0]; }
		}

		public static float maxFrequency
		{
			get { return frequencies[frequencies.Length - 1]; }
		}

		public static int eqSValuesCount
		{
			get { return eq_SValues.Length; }
		}

		public static int eqQValuesCount
		{
			get { return eq_QValues.Length; }
		}

		public static int eqGainsCount
		{
			get { return eq_gains.Length; }
		}

		public static int eqFreqsCount
		{
			get { return eq_frequencies.Length; }
		}

		public static int gainTop
		{
			get { return 12; }
		}

		public static int gainBottom
		{
			get { return -24; }
		}

		/// <summary>
		/// gainTop minus gainBottom, 12 − (−24) = 36.
		/// </summary>
		public static float EQGainRange
		{
			get { return gainTop - gainBottom; }
		}

		/// <summary>
		/// Decades between minFrequency and maxFrequency, log10(23600) − log10(10) ≈ 3.373; the
		/// curve builders divide by it to place a band on the axis.
		/// </summary>
		public static float EQFreqRange
		{
			get { return (float)Math.Log10((double)maxFrequency) - (float)Math.Log10((double)minFrequency); }
		}

		/// <summary>
		/// Clamps value to [min, max]; if min &gt; max, the result is max.
		/// </summary>
		public static float ConstrainValue(float value, float min, float max)
		{
			return Math.Min(Math.Max(value, min), max);
		}

		public static float gain_spacing
		{
			get { return GainSpacing; }
		}

		/// <summary>
		/// Every table search above goes through these properties, so each array lmEQBaseData
		/// exposes must be ascending and non-empty.
		/// </summary>
		public static float[] eq_frequencies
		{
			get { return lmEQBaseData.freqs; }
		}

		public static float[] filter_freqs
		{
			get { return lmEQBaseData.filterFreqs; }
		}

		public static float[] eq_gains
		{
			get { return lmEQBaseData.gains; }
		}

		public static float[] eq_QValues
		{
			get { return lmEQBaseData.QValues; }
		}

		public static float[] eq_SValues
		{
			get { return lmEQBaseData.SValues; }
		}
	}

	/// <summary>
	/// Holds one biquad: a0..a2 form the denominator and b0..b2 the numerator of the magnitude
	/// formula both curve builders use; a new instance starts at all zeros.
	/// </summary>
	class EQCoeff
	{
		public float a0, a1, a2, b0, b1, b2;
	}
}
