/*
 * Static helpers for audio analysis data. They turn little-endian 16-bit or 24-bit signed PCM
 * bytes into doubles scaled to about -1..1, keep a fixed-length double buffer scrolling by
 * shifting new samples into its end or trimming to the newest ones, and split interleaved stereo
 * into one channel. They also copy arrays and lists and look up display names for window
 * functions. The methods share no state and work only on the arrays passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace renbeRen.AudioAnalysis
{
	class Utility
	{
		/// <summary>
		/// 16bit、24bitの固定小数点型からdouble型に変換する関数
		/// </summary>
		/// <param name="data"></param>
		/// <param name="accuracy"></param>
		/// <returns></returns>
		public static double[] FixedPoint2Double(byte[] data, SamplingAccuracy accuracy)
		{
			// Any accuracy other than 24-bit, unknown values included, falls back to the 16-bit
			// decoder.
			switch (accuracy)
			{
				case SamplingAccuracy.SamplingAccuracy_16Bit:
					return FixedPoint16bit2Double(data);
				case SamplingAccuracy.SamplingAccuracy_24Bit:
					return FixedPoint24bit2Double(data);
				default:
					return FixedPoint16bit2Double(data);
			}
		}

		/// <summary>
		/// 16bit固定小数点型からdouble型に変換する関数
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static double[] FixedPoint16bit2Double(byte[] data)
		{
			// Each sample is two bytes, low byte first; an odd trailing byte is dropped by the
			// integer division.
			int i, length = data.Length / 2;
			double[] buff = new double[length];

			for (i = 0; i < length; i++)
			{
				int form1 = data[i * 2];
				// Casting the high byte to sbyte sign-extends it, so bytes 0x00,0x80 give 0 +
				// (-128 << 8) = -32768, which scales to -1.0, while 0xFF,0x7F give 32767, just
				// under 1.0.
				int form2 = (sbyte)data[i * 2 + 1] << 8;
				buff[i] = form1 + form2;
				buff[i] /= 32768;
			}

			return buff;
		}

		/// <summary>
		/// 24bit固定小数点型からdouble型に変換する関数
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static double[] FixedPoint24bit2Double(byte[] data)
		{
			// Three bytes per sample, low byte first; one or two leftover bytes are dropped.
			int i, length = data.Length / 3;
			double[] buff = new double[length];

			for (i = 0; i < length; i++)
			{
				int form1 = data[i * 3];
				int form2 = data[i * 3 + 1] << 8;
				// Only the top byte is sign-extended; the lower two stay unsigned, so
				// 0x00,0x00,0x80 becomes -8388608 and scales to -1.0.
				int form3 = (sbyte)data[i * 3 + 2] << 16;

				buff[i] = form1 + form2 + form3;
				buff[i] /= 8388608;
			}

			return buff;
		}

		/// <summary>
		/// double型のデータ配列のある配列の末尾にコピーする
		/// </summary>
		/// <param name="source">コピー元配列</param>
		/// <param name="dest">コピー先配列</param>
		public static void CopyData2ArrayEnd(double[] source, double[] dest)
		{
			// Shifts dest left by source.Length and appends source, so dest [a,b,c,d,e] with
			// source [x,y] becomes [c,d,e,x,y]. Buffer.BlockCopy counts bytes, hence the
			// sizeof(double) factors, and a source longer than dest gives a negative count. The
			// result is written back into dest itself, so callers holding that array see the
			// update.
			double[] buff = new double[dest.Length];
			Buffer.BlockCopy(dest, source.Length * sizeof(double),
							buff, 0,
							(dest.Length - source.Length) * sizeof(double));
			Buffer.BlockCopy(source, 0,
							buff, (dest.Length - source.Length) * sizeof(double),
							source.Length * sizeof(double));
			//ソースデータに変更を書き込む
			Buffer.BlockCopy(buff, 0, dest, 0, dest.Length * sizeof(double));
		}

		/// <summary>
		/// double型のデータ配列のデータを最大個数以下に切る
		/// </summary>
		/// <param name="source"></param>
		/// <param name="maxLength"></param>
		/// <returns></returns>
		public static double[] CutData(double[] source, int maxLength)
		{
			// Keeps the newest maxLength values from the tail: 10 values with maxLength 4 keep
			// elements 6..9. When no cut is needed the same array instance is returned, not a
			// copy.
			if (source.Length > maxLength)
			{
				double[] cutData = new double[maxLength];
				int nStart = (source.Length - maxLength) * sizeof(double);
				int nEnd = maxLength * sizeof(double);
				Buffer.BlockCopy(source, nStart, cutData, 0, nEnd);
				return cutData;
			}
			else
			{
				return source;
			}
		}

		/// <summary>
		/// ステレオデータから、モノラルデータを抜き出す関数
		/// </summary>
		/// <param name="stereoData">ステレオデータ</param>
		/// <param name="channel">取り出すデータのチャンネル</param>
		/// <returns>float型モノラルデータ</returns>
		public static float[] ExtractMonoFromStereo(float[] stereoData, AudioChannel channel)
		{
			// Stereo is interleaved L,R,L,R, and the channel's integer value is used as the offset
			// within each pair, so it must be 0 or 1; an odd last element is skipped.
			int i, monoDataLen = stereoData.Length / 2;
			float[] monoData = new float[monoDataLen];
			int nAddCount = (int)channel;

			for (i = 0; i < monoDataLen; i++)
			{
				monoData[i] = stereoData[i * 2 + nAddCount];
			}

			return monoData;
		}

		/// <summary>
		/// Same de-interleaving as the float overload, for double samples.
		/// </summary>
		public static double[] ExtractMonoFromStereo(double[] stereoData, AudioChannel channel)
		{
			int i, monoDataLen = stereoData.Length / 2;
			double[] monoData = new double[monoDataLen];
			int nAddCount = (int)channel;

			for (i = 0; i < monoDataLen; i++)
			{
				monoData[i] = stereoData[i * 2 + nAddCount];
			}

			return monoData;
		}

		/// <summary>
		/// List型の変数をコピー
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static List<int> CopyList(List<int> source)
		{
			List<int> dest = new List<int>(source);

			return dest;
		}

		/// <summary>
		/// 配列型の変数をコピー
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static double[] CopyArray(double[] source)
		{
			// Clone gives a new array, and double is a value type, so later changes to either
			// array do not affect the other.
			double[] dest = (double[])source.Clone();

			return dest;
		}

		/// <summary>
		/// 配列型の変数をコピー
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static Rectangle[] CopyRectArray(Rectangle[] source)
		{
			if(source != null)
			{
				// Rectangle is a struct, so the cloned elements are independent copies; null in
				// gives null out.
				Rectangle[] dest = (Rectangle[])source.Clone();

				return dest;
			}

			return null;
		}

		/// <summary>
		/// 音響分析窓関数情報文字列取得メソッド
		/// </summary>
		/// <param name="window"></param>
		/// <returns></returns>
		public static string WindowFunctionToString(WindowFunction window)
		{
			// Names come from the shared resource instance's string dictionary, keyed by the enum
			// member name; a value with no case returns string.Empty.
			renleTec.lmResource r = renleTec.lmResource.GetInstance();
			switch (window)
			{
				case WindowFunction.HannWindow:
					return r._strDict["HannWindow"];
				case WindowFunction.HammingWindow:
					return r._strDict["HammingWindow"];
				case WindowFunction.RectangleWindow:
					return r._strDict["RectangleWindow"];
				case WindowFunction.GaussianWindow:
					return r._strDict["GaussianWindow"];
				case WindowFunction.BlackmanWindow:
					return r._strDict["BlackmanWindow"];
				case WindowFunction.BlackmanHarrisWindow:
					return r._strDict["BlackmanHarrisWindow"];
				case WindowFunction.FlatTopWindow:
					return r._strDict["FlatTopWindow"];
			}
			return string.Empty;
		}

		/// <summary>
		/// デバッグ出力
		/// </summary>
		/// <param name="format"></param>
		/// <param name="arg"></param>
		public static void OutputLine(string format,params object[] arg)
		{
		}
	}
}
