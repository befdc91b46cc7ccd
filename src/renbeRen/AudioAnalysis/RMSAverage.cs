/*
 * Averages successive frames of per-bin values, either on the squares of the values (RMS) or on
 * the values themselves (vector). Each factory maps an AverageMode to one of three schemes: a
 * sliding window over the last 2^k frames, a running mean over every frame so far, or an
 * exponential blend with the previous result. Execute writes the averaged frame back into the
 * caller's array and keeps its own state between calls. One averager instance therefore has to be
 * fed frames of one length, in time order. StereoRMSAverager runs two independent RMS averagers,
 * one per channel.
 */
using System;
using System.Collections.Generic;

namespace renbeRen.AudioAnalysis
{
    public class Averager
    {
        /// <summary>
        /// The first eight members share their integer values with FIFOMode, which the factories
        /// rely on when casting; FIFOn averages the last n frames, n being 2 to the power of the
        /// member's value.
        /// </summary>
        public enum AverageMode : int
        {
            FIFO1,
            FIFO2,
            FIFO4,
            FIFO8,
            FIFO16,
            FIFO32,
            FIFO64,
            FIFO128,
            INF,
            FAST,
            SLOW,
        }
        public enum FIFOMode : int
        {
            FIFO1,
            FIFO2,
            FIFO4,
            FIFO8,
            FIFO16,
            FIFO32,
            FIFO64,
            FIFO128
        }
        public enum EXPMode : int
        {
            FAST,
            SLOW
        }

        /// <summary>
        /// Number of bins in every frame; each loop runs to this count, so a shorter input array
        /// throws.
        /// </summary>
        public int _length { get; protected set; }
    }

    #region RMS AVERAGE
    public class RMSAverager : Averager
    {
        protected RMSAverager(int length)
        {
            _length = length;
        }

        public AverageMode mode { get; protected set; }

        public virtual void Execute(double[] data)
        { }

        /// <summary>
        /// Returns null for a value outside the enum, so the caller gets no averager rather than an
        /// exception.
        /// </summary>
        public static RMSAverager CreateRMSAverager(int data_length, AverageMode mode)
        {
            RMSAverager rms_averager = null;

            switch (mode)
            {
                case AverageMode.FIFO1:
                case AverageMode.FIFO2:
                case AverageMode.FIFO4:
                case AverageMode.FIFO8:
                case AverageMode.FIFO16:
                case AverageMode.FIFO32:
                case AverageMode.FIFO64:
                case AverageMode.FIFO128:
                    // Works because the eight FIFO members have values 0 to 7 in both enums, e.g.
                    // FIFO8 is 3 in each.
                    FIFOMode fm = (FIFOMode)mode;
                    rms_averager = new FIFORMSAverager(data_length, fm);
                    break;
                case AverageMode.INF:
                    rms_averager = new INFRMSAverager(data_length);
                    break;
                case AverageMode.FAST:
                    rms_averager = new EXPRMSAverager(data_length, EXPMode.FAST);
                    break;
                case AverageMode.SLOW:
                    rms_averager = new EXPRMSAverager(data_length, EXPMode.SLOW);
                    break;
                default:
                    break;
            }

            return rms_averager;
        }
    }

    public class FIFORMSAverager : RMSAverager
    {
        private int _queueMaxCount;
        /// <summary>
        /// sum holds, per bin, the total of the squared values currently queued; first and last
        /// refer to the frame leaving and the frame entering on the current call.
        /// </summary>
        SignalMag first, last, sum;
        Queue<SignalMag> queue;

        public FIFORMSAverager(int length, FIFOMode fifoMode)
            : base(length)
        {
            // The shift turns the mode value into the window size, e.g. FIFO16 has value 4 and
            // gives 1 << 4 = 16 frames.
            int average_num = 1 << (int)fifoMode;
            _queueMaxCount = average_num;
            _length = length;

            queue = new Queue<SignalMag>();
            sum = new SignalMag(length);

            this.mode = (AverageMode)fifoMode;
        }

        public override void Execute(double[] mags)
        {
            // A one-frame window equals its input, so the frame passes through unchanged and
            // nothing is queued.
            if (_queueMaxCount == 1) return;
            // A new frame is allocated on each call because the queue keeps a reference to it
            // until it leaves the window.
            last = new SignalMag(_length);
            if (queue.Count >= _queueMaxCount)
            {
                // Window full: the oldest frame leaves before the new one joins, so the count
                // stays at _queueMaxCount.
                first = queue.Dequeue();
                queue.Enqueue(last);

                for (int i = 0; i < _length; i++)
                {
                    last.mags[i] = mags[i] * mags[i];
                    // Subtracting the departing square and adding the new one keeps sum equal to
                    // the window total without rescanning the queue.
                    sum.mags[i] -= first.mags[i];
                    sum.mags[i] += last.mags[i];
                    if (mags[i] > 0)//重要：mag大于零才能开方，否则负数开方会得到NaN，后续通过波形平均bufferer的注入，NaN传播到后续数据上
                    {
                        mags[i] = Math.Sqrt(sum.mags[i] / _queueMaxCount);
                    }
                    else
                    {
                        // A zero or negative input clears this bin's sum and every queued square
                        // for it, so the window restarts from zero at that bin.
                        sum.mags[i] = 0;
                        mags[i] = 0;
                        //新增，防止NaN存在
                        // 当出现dB(0)值时，FIFO中所有的dB(0)都进行归零
                        foreach (var item in queue)
                        {
                            item.mags[i] = 0;
                        }
                    }
                }
            }
            else
            {
                // Still filling: divide by the frames held so far, so early output is not pulled
                // down by empty slots.
                queue.Enqueue(last);
                int _count = queue.Count;

                for (int i = 0; i < _length; i++)
                {
                    last.mags[i] = mags[i] * mags[i];
                    sum.mags[i] += last.mags[i];
                    // E.g. after inputs 3 and 4 in one bin, sum is 9 + 16 = 25 and the output is
                    // sqrt(25 / 2) ≈ 3.54.
                    mags[i] = Math.Sqrt(sum.mags[i] / _count);
                }
            }
        }
    }

    public class INFRMSAverager : RMSAverager
    {
        /// <summary>
        /// Counts every frame since construction, so the mean keeps all past frames with equal
        /// weight.
        /// </summary>
        private ulong _count = 0;
        SignalMag sum;

        public INFRMSAverager(int length)
            : base(length)
        {
            sum = new SignalMag(length);

            this.mode = AverageMode.INF;
        }

        public override void Execute(double[] mags)
        {
            //计算公式与FIFO及EXP都不同，无须使用中间变量存储原始数据
            _count++;

            for (int i = 0; i < _length; i++)
            {
                sum.mags[i] += mags[i] * mags[i];
                // E.g. inputs 2, 2, 5 give a sum of 4 + 4 + 25 = 33, then sqrt(33 / 3) ≈ 3.32.
                mags[i] = Math.Sqrt(sum.mags[i] / _count);
            }
        }
    }

    public class EXPRMSAverager : RMSAverager
    {
        private ulong _count = 0;
        SignalMag last;     //未平均的值
        double beta;        //(0.5)^(T/half_life)
        double _halfLife = 1.0f;        //半衰期

        public EXPRMSAverager(int length, EXPMode expMode)
            : base(length)
        {
            last = new SignalMag(length);
            switch (expMode)
            {
                case EXPMode.FAST:
                    this.mode = AverageMode.FAST;
                    _halfLife = 1.0;
                    break;
                case EXPMode.SLOW:
                    this.mode = AverageMode.SLOW;
                    _halfLife = 0.125;
                    break;
                default:
                    break;
            }

            // With the halfLife values set above, FAST gives beta = 0.5 and SLOW gives 0.5^0.125 ≈
            // 0.917, so SLOW keeps more of the previous result on each step.
            this.beta = Math.Pow(0.5, _halfLife);
        }

        public override void Execute(double[] mags)
        {
            // The post-increment tests the count before adding, so only the first call takes the
            // else branch; that call stores the input as the starting point and leaves the
            // caller's array unchanged.
            if (_count++ > 0)
            {
                for (int i = 0; i < _length; i++)
                {
                    // Blends squares, not values: with beta 0.5, previous 2 and new 4 give
                    // sqrt(0.5·4 + 0.5·16) = sqrt(10) ≈ 3.16.
                    last.mags[i] = Math.Sqrt((beta * last.mags[i] * last.mags[i]) + ((1 - beta) * mags[i] * mags[i]));
                }

                // BlockCopy counts bytes, hence the sizeof(double) factor; the blended frame
                // replaces the caller's data.
                Buffer.BlockCopy(last.mags, 0, mags, 0, _length * sizeof(double));
            }
            else
            {
                //缓存原始数据，以便供下次SignalMag计算使用
                Buffer.BlockCopy(mags, 0, last.mags, 0, _length * sizeof(double));
            }
        }
    }

    //立体声测量曲线的平均
    public class StereoRMSAverager
    {
        /// <summary>
        /// Mode and length are kept only for reading back; changing mode means building a new
        /// instance.
        /// </summary>
        public Averager.AverageMode averageMode { get; private set; }
        public int length { get; private set; }
        private RMSAverager leftAverager;
        private RMSAverager rightAverager;

        /// <summary>
        /// Both channels use the same mode and length but get separate averager objects, so their
        /// histories never mix; a mode the factory does not handle leaves both null.
        /// </summary>
        public StereoRMSAverager(int data_length, Averager.AverageMode mode)
        {
            this.length = data_length;
            this.averageMode = mode;

            leftAverager = RMSAverager.CreateRMSAverager(data_length, mode);
            rightAverager = RMSAverager.CreateRMSAverager(data_length, mode);
        }

        /// <summary>
        /// Left is processed before right, and each array is overwritten in place.
        /// </summary>
        public void Excete(double[] left, double[] right)
        {
            leftAverager.Execute(left);
            rightAverager.Execute(right);
        }
    }
    #endregion

    #region VECTOR AVERAGE
    public class VectorAverager : Averager
    {
        protected VectorAverager(int length)
        {
            _length = length;
        }

        public AverageMode mode { get; protected set; }

        public virtual void Execute(double[] data)
        { }

        /// <summary>
        /// Same mapping as the RMS factory, including the null result for unhandled values.
        /// </summary>
        public static VectorAverager CreateVectorAverager(int data_length, AverageMode mode)
        {
            VectorAverager vector_averager = null;

            switch (mode)
            {
                case AverageMode.FIFO1:
                case AverageMode.FIFO2:
                case AverageMode.FIFO4:
                case AverageMode.FIFO8:
                case AverageMode.FIFO16:
                case AverageMode.FIFO32:
                case AverageMode.FIFO64:
                case AverageMode.FIFO128:
                    FIFOMode fm = (FIFOMode)mode;
                    vector_averager = new FIFOVectorAverager(data_length, fm);
                    break;
                case AverageMode.INF:
                    vector_averager = new INFVectorAverager(data_length);
                    break;
                case AverageMode.FAST:
                    vector_averager = new EXPVectorAverager(data_length, EXPMode.FAST);
                    break;
                case AverageMode.SLOW:
                    vector_averager = new EXPVectorAverager(data_length, EXPMode.SLOW);
                    break;
                default:
                    break;
            }

            return vector_averager;
        }
    }

    public class FIFOVectorAverager : VectorAverager
    {
        private int _queueMaxCount;
        SignalMag first, last, sum;
        Queue<SignalMag> queue;

        public FIFOVectorAverager(int length, FIFOMode fifoMode)
            : base(length)
        {
            int average_num = 1 << (int)fifoMode;
            _queueMaxCount = average_num;
            _length = length;

            queue = new Queue<SignalMag>();
            sum = new SignalMag(length);

            this.mode = (AverageMode)fifoMode;
        }
        /// <summary>
        /// Same sliding window as the RMS version but over raw values, so they average linearly
        /// with sign kept and no square root is taken.
        /// </summary>
        public override void Execute(double[] mags)
        {
            if (_queueMaxCount == 1) return;
            last = new SignalMag(_length);
            if (queue.Count >= _queueMaxCount)
            {
                first = queue.Dequeue();
                queue.Enqueue(last);
                for (int i = 0; i < _length; i++)
                {
                    last.mags[i] = mags[i];
                    sum.mags[i] -= first.mags[i];
                    sum.mags[i] += last.mags[i];
                    // E.g. a four-frame window holding 1, 2, 3, 6 in a bin outputs 12 / 4 = 3.
                    mags[i] = (sum.mags[i]) / (_queueMaxCount);

                }
            }
            else
            {
                queue.Enqueue(last);
                int _count = queue.Count;
                for (int i = 0; i < _length; i++)
                {
                    last.mags[i] = mags[i];
                    sum.mags[i] += last.mags[i];
                    mags[i] = (sum.mags[i]) / _count;
                }
            }
        }
    }

    public class INFVectorAverager : VectorAverager
    {
        ulong _count = 0;
        SignalMag sum;

        public INFVectorAverager(int length)
            : base(length)
        {
            sum = new SignalMag(length);

            this.mode = AverageMode.INF;
        }

        public override void Execute(double[] mags)
        {
            //计算公式与FIFO及EXP都不同，无须使用中间变量存储原始数据
            _count++;

            // Cumulative arithmetic mean: inputs 2, 4, 9 give a sum of 15 and an output of 15 / 3
            // = 5.
            for (int i = 0; i < _length; i++)
            {
                sum.mags[i] += mags[i];
                mags[i] = (sum.mags[i]) / _count;
            }
        }
    }
    #endregion
}
