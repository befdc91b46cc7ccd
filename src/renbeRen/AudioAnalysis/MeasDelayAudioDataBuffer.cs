/*
 * Gathers a fixed-length stereo capture for delay measurement and then serves it back as
 * overlapping FFT-sized blocks. StartRecvAudioData arms the buffer, and each incoming chunk is
 * passed to RecvData until RecvData returns true. GetMonoData then cuts block 0 to repeatTimes-1
 * from one channel. Once the buffer is full, reception switches itself off, so later RecvData
 * calls leave the captured data unchanged until the next start.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class MeasDelayAudioDataBuffer
    {
        private bool _isRecvData = false;
        private int _audioLengthToCalcDelay;
        private int _recvDataLength = 0;

        private int _repeatTimes = 4;
        private MeasDelayOverlap _overlap = MeasDelayOverlap.Overlap_25Percent;
        private int _fftSize = 32768;
        public  StereoBuffer _audioDataBuffer = null;

        public MeasDelayAudioDataBuffer()
        {
            // The length covers repeatTimes blocks of fftSize, each overlapping the next by
            // overlap/4 of a block, so the last block ends exactly at the buffer end. With an
            // overlap value of 1: 32768*4 - 3*1*32768/4 = 106496 samples.
            _audioLengthToCalcDelay = _fftSize * _repeatTimes - (_repeatTimes - 1) * (int)_overlap * _fftSize / 4;
            _audioDataBuffer = new StereoBuffer(_audioLengthToCalcDelay);
        }

        public int audioLength
        {
            get { return _audioLengthToCalcDelay; }
        }

        public int recvDataLength
        {
            get { return _recvDataLength; }
        }

        public int fftSize
        {
            get { return _fftSize; }
        }

        public int repeatTimes
        {
            get { return _repeatTimes; }
        }

        public void StartRecvAudioData()
        {
            // Calling this while already receiving keeps the count gathered so far.
            if (!_isRecvData)
            {
                _recvDataLength = 0;
                _isRecvData = true;
            }
        }

        public void StopRecvAudioData()
        {
            _isRecvData = false;
            _recvDataLength = 0;
        }

        /// <summary>
        /// 接受数据，并保存到对应delay分析的buffer中
        /// </summary>
        /// <returns>true：buffer装满，可以进行分析
        ///          false：buffer未装满，继续累加数据
        /// </returns>
        public bool RecvData(double[] leftCh, double[] rightCh, int length)
        {
            // Returning true when the buffer is not armed tells the caller there is nothing more
            // to collect.
            if (!_isRecvData)
            {
                // 不需要接受数据
                return true;
            }

            if (length < _audioLengthToCalcDelay)
            {
                if (_recvDataLength + length < _audioLengthToCalcDelay)
                {
                    // 现有数据只需要放到缓存末端就可以了
                    Utility.CopyData2ArrayEnd(leftCh, _audioDataBuffer.left);
                    Utility.CopyData2ArrayEnd(rightCh, _audioDataBuffer.right);
                    _recvDataLength += length;

                    return false;
                }
                else
                {
                    // 计算剩余数据
                    int remainSize = _audioLengthToCalcDelay - _recvDataLength;

                    if (remainSize < length)
                    {
                        // 现有数据冲出了结尾边界
                        double[] remainLeftCh = new double[remainSize];
                        double[] remainRightCh= new double[remainSize];

                        // Only the first remainSize samples of each channel are kept, and the rest
                        // of the chunk is dropped.
                        Array.Copy(leftCh, remainLeftCh, remainSize);
                        Array.Copy(rightCh, remainRightCh, remainSize);

                        Utility.CopyData2ArrayEnd(remainLeftCh, _audioDataBuffer.left);
                        Utility.CopyData2ArrayEnd(remainRightCh, _audioDataBuffer.right);
                    }
                    else
                    {
                        // 恰好满足边界要求
                        Utility.CopyData2ArrayEnd(leftCh, _audioDataBuffer.left);
                        Utility.CopyData2ArrayEnd(rightCh, _audioDataBuffer.right);
                    }

                    // Marking the buffer full and disarming it here is what makes later calls
                    // return true at once.
                    _recvDataLength = _audioLengthToCalcDelay;
                    _isRecvData = false;

                    return true;
                }
            }
            else
            {
                // A single chunk at least as long as the whole capture fills the buffer from its
                // first audioLength samples.
                Array.Copy(leftCh, _audioDataBuffer.left, _audioLengthToCalcDelay);
                Array.Copy(rightCh, _audioDataBuffer.right, _audioLengthToCalcDelay);
                _isRecvData = false;
                return true;
            }
        }

        /// <summary>
        /// 获取第index块fft数据
        /// </summary>
        public double[] GetMonoData(int index, AudioChannel channel)
        {
            if(index >= _repeatTimes)
            {
                return null;
            }

            // Stride between block starts. With an overlap value of 1 it is 32768 - 8192 = 24576,
            // so block 3 starts at 73728 and ends at 106496, the buffer length.
            int step = _fftSize - _fftSize / 4 * (int)_overlap;
            int beginIndex = step * index;
            // Each call returns a new array, so callers can window or transform it without
            // changing the stored capture.
            double[] data = new double[_fftSize];
            double[] audio = channel == AudioChannel.LeftCh? _audioDataBuffer.left : _audioDataBuffer.right;
            Array.Copy(audio, beginIndex, data, 0, _fftSize);

            return data;
        }

        public bool isRecvData
        {
            get { return _isRecvData; }
        }
    }
}
