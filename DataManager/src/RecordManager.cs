/*
 * Captures 8 kHz, 16-bit mono microphone audio with NAudio WaveIn and encodes it into a
 * MemoryStream as it arrives. StartRecord opens the device, resets the per-recording state and
 * creates the stream. waveIn_DataAvailable discards the first 20 buffers. After that it either
 * encodes each buffer with AMR, collecting frames for OnRecord, or gathers PCM and passes it to
 * EvrcEncode, which wraps each encoded packet in an RTP header and appends it to the stream.
 * StopRecord stops the device, encodes the PCM still gathered, copies the stream into
 * RecordByteString and disposes the device.
 */
using System;
using System.Collections.Generic;
using NAudio.Wave;
using System.IO;
using ptt;

namespace DataManager
{
    /// <summary>
    /// NAudio录音管理类。
    /// date：2014/4/8
    /// </summary>
    public class RecordManager
    {
        /// <summary>
        /// Receives the encoded AMR frame for the current buffer before it is appended to the
        /// stream and the batch.
        /// </summary>
        private byte[] tempAmrBuffer = new byte[50];
        private byte[] amrFileHeader = new byte[] { 0x23, 0x21, 0x41, 0x4D, 0x52, 0x0A };//带在文件头上，不要带帧上
        /// <summary>
        /// Collects encoded AMR frames until the PCM batch limit is passed, then they are sent
        /// through OnRecord.
        /// </summary>
        private byte[] amrPostBuf = new byte[135];
        /// <summary>
        /// In the AMR branch this is the PCM byte count that closes a batch; in EvrcEncode it is
        /// the sample count and the output buffer size.
        /// </summary>
        private const int RecordBufferSize = 1600;//400--16000 40--1600
        /// <summary>
        /// The EVRC path encodes once 3200 PCM bytes have gathered: at 8000 samples/s and 2 bytes
        /// each that is 1600 samples, or 200 ms, which is ten 20 ms buffers of 320 bytes.
        /// </summary>
        private const int EvrRecordBufferSize = 3200; //4000*2*4

        private WaveIn waveIn;
        private WaveFormat format;
        /// <summary>
        /// AMR encoder handle returned by EncoderAmrInit in StartRecord, which releases the
        /// previous one.
        /// </summary>
        private IntPtr state;
        private Boolean recording;
        private FileStream fileStream;
        private string codeFormat = "evrc";
        private MemoryStream mStream;

        private byte[] _recordByteString;
        private byte[] tempPostBuf = new byte[EvrRecordBufferSize];//400*2*4

        /// <summary>
        /// Number of encoded AMR bytes currently held in amrPostBuf.
        /// </summary>
        private int recordPos;
        /// <summary>
        /// PCM bytes counted toward the current batch: bytes already encoded in the AMR branch, or
        /// bytes held in tempPostBuf in the EVRC branch.
        /// </summary>
        private int pcmRecordSize;
        private EventHandler<Entity.RecodrEventArgs> recordHandler;
        /// <summary>
        /// EVRC encoder handle, created in the constructor and released in the finalizer, one per
        /// RecordManager.
        /// </summary>
        public IntPtr evrcEncoder;
        private RtpHeader rtpHeader;
        /// <summary>
        /// Makes the first buffer of each recording reset the RTP header state.
        /// </summary>
        private bool isRecordFirst;
        /// <summary>
        /// Number of initial capture buffers to throw away; StartRecord resets it to 20, which at
        /// 20 ms per buffer is 400 ms.
        /// </summary>
        private int dropbuffer = 20;
        internal event EventHandler<Entity.RecodrEventArgs> OnRecord
        {
            add { lock (this) { recordHandler += value; } }
            remove { lock (this) { recordHandler -= value; } }
        }

        public RecordManager()
        {
            evrcEncoder = Evrcc.evrcc.evrc_encoder_init(3, 3, 1);//1帧中几块21ms
        }
        ~RecordManager()
        {
            Evrcc.evrcc.evrc_encoder_uninit(evrcEncoder);
            if (state != IntPtr.Zero)
                Amrcc.amrcc.EncoderAmrExit(state);
        }

        public byte[] RecordByteString 
        {
            get
            {
                return _recordByteString;
            }
        }

        /// <summary>
        /// 开始录音
        /// </summary>
        /// <returns></returns>
        public bool StartRecord()
        {
            try
            {
                isRecordFirst=true;
                dropbuffer = 20;
                pcmRecordSize = 0;
                recordPos = 0;
                // 8000 Hz, 16-bit mono gives 320 bytes per 20 ms buffer.
                format = new WaveFormat(8000, 16, 1);
                if (state != IntPtr.Zero)
                    Amrcc.amrcc.EncoderAmrExit(state);
                state = Amrcc.amrcc.EncoderAmrInit(1);//AR_CLASS_A_EXING_LOW
                recording = true;
                waveIn = new WaveIn();
                waveIn.BufferMilliseconds = 20;//20,40
                waveIn.DeviceNumber = 0;
                waveIn.WaveFormat = format;
                // The handlers are attached to a new WaveIn on every start, and StopRecord
                // disposes that device.
                waveIn.DataAvailable += waveIn_DataAvailable;
                waveIn.RecordingStopped += waveIn_RecordingStopped;
                waveIn.StartRecording();
                // A new MemoryStream is created for each recording, so after StopRecord,
                // RecordByteString holds only the latest recording.
                if (codeFormat == "amr")
                {
                    mStream = new MemoryStream();
                    mStream.Write(amrFileHeader, 0, amrFileHeader.Length);
                }
                else if (codeFormat == "evrc")
                {
                    mStream = new MemoryStream();
                }
                return true;
            }
            catch (Exception e)
            {
                IxtaTro.Utils.Log.AppLogger.Instance.Log.Error("RecordManager.StartRecord.Error:" + e.Message + e.StackTrace);
                return false;
            }
        }

        //1s=50帧,权衡性能效果，消息组合每次发送amr五帧，总240字节，采用UDP发送 
        //录音数据的采样
        private void waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            try
            {
                // Buffers that arrive once recording has been cleared in StopRecord are ignored.
                if (!recording)
                    return;
                if (isRecordFirst)
                {
                    isRecordFirst = false;
                    // The reset runs on the very first callback, before the drop check, so it
                    // happens even though that buffer is discarded.
                    RtpHeader.Reset();
                }
                if (dropbuffer > 0)
                {
                    dropbuffer--;
                    return;
                }
                // BlockCopy copies raw bytes, so the 16-bit sample count is BytesRecorded / 2.
                short[] tempShort16Buffer = new short[e.BytesRecorded / 2];
                Buffer.BlockCopy(e.Buffer, 0, tempShort16Buffer, 0, e.BytesRecorded);
                int len = 0;
                if (codeFormat == "amr")
                {
                    //len 实际为2
                    len = Amrcc.amrcc.EncoderAmrEncode(state, Amrcc.Mode.MR475, tempShort16Buffer, e.BytesRecorded / 2, tempAmrBuffer, 0);
                    mStream.Write(tempAmrBuffer, 0, len);
                    tempShort16Buffer = null;
                    // The check runs before the new frame is added, so that frame starts the next
                    // batch. With 320-byte buffers, five buffers bring pcmRecordSize to 1600; the
                    // sixth gives 1920 > 1600 and sends the five frames already collected.
                    if (pcmRecordSize + e.BytesRecorded > RecordBufferSize)
                    {
                        byte[] frames = new byte[recordPos];
                        Array.Copy(amrPostBuf, 0, frames, 0, recordPos);
                        // Exactly recordPos bytes are copied, so the listener gets only filled
                        // bytes; the last argument tags the AMR mode.
                        Entity.RecodrEventArgs args = new Entity.RecodrEventArgs(frames, recordPos, Convert.ToByte(Amrcc.Mode.MR475));
                        raiseOnRecord(args);
                        recordPos = 0;
                        pcmRecordSize = 0;
                    }
                    Array.Copy(tempAmrBuffer, 0, amrPostBuf, recordPos, len);
                    recordPos += len;
                    pcmRecordSize += e.BytesRecorded;
                }
                else if (codeFormat == "evrc")
                {
                    //移除0帧空块
                    Array.Copy(e.Buffer, 0, tempPostBuf, pcmRecordSize, e.BytesRecorded);
                    // Raw PCM is copied at offset pcmRecordSize, so tempPostBuf holds consecutive
                    // buffers.
                    pcmRecordSize += e.BytesRecorded;
                    // With 320-byte buffers, the tenth one brings the total to 3200 and triggers
                    // encoding.
                    if (pcmRecordSize == EvrRecordBufferSize)
                    {
                        EvrcEncode(tempPostBuf);
                        pcmRecordSize = 0;
                    }

                    //20241102另外的录音工具，总是有一次少于320
                    if (e.BytesRecorded != Common.Constants.PCMFrameSize)
                    {
                        // The rest of the batch is silence, not samples of earlier batches.
                        Array.Clear(tempPostBuf, pcmRecordSize, tempPostBuf.Length - pcmRecordSize);
                        EvrcEncode(tempPostBuf);
                        pcmRecordSize = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                IxtaTro.Utils.Log.AppLogger.Instance.Log.Error(ex.Message + ex.StackTrace);
            }
        }

        private void EvrcEncode(byte[] tempPostBuf)
        {
            int len = 0;
            // Always converts the full buffer into 1600 samples, whatever pcmRecordSize was when
            // it was called.
            short[] tempShort16Buffer = new short[RecordBufferSize];
            Buffer.BlockCopy(tempPostBuf, 0, tempShort16Buffer, 0, tempPostBuf.Length);
            byte[] encoded = new byte[RecordBufferSize];

            // Returns the number of bytes written into encoded.
            len = Evrcc.evrcc.evrc_encoder_encode_to_packet(evrcEncoder,
                tempShort16Buffer,
                (uint)tempShort16Buffer.Length,
                encoded, (uint)encoded.Length);

            // Builds the next RTP header for this user from the values passed here;
            // RtpCodec.encode then joins it with the first len bytes of encoded into one packet, which
            // is appended to the recording.
            rtpHeader = ptt.RtpHeader.NextAudioRtpHeader(dataManager.UserInfo.UserId, Convert.ToByte(103), RecordBufferSize);
            var packet = ptt.RtpCodec.encode(rtpHeader, encoded, len);
            mStream.Write(packet, 0, packet.Length);
        }

        //采样结果保存
        private void waveIn_RecordingStopped(object sender, StoppedEventArgs e)
        {
        }

        private void raiseOnRecord(Entity.RecodrEventArgs e)
        {
            // The delegate is copied first, so an unsubscribe between the null check and the call
            // cannot leave it null.
            EventHandler<Entity.RecodrEventArgs> handler = recordHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void StopRecord()
        {
            try
            {
                waveIn.StopRecording();
                if (mStream != null)
                {
                    // A batch not yet full is encoded too, padded with silence.
                    if (codeFormat == "evrc" && pcmRecordSize > 0)
                    {
                        Array.Clear(tempPostBuf, pcmRecordSize, tempPostBuf.Length - pcmRecordSize);
                        EvrcEncode(tempPostBuf);
                        pcmRecordSize = 0;
                    }
                    // Rewinds the stream and reads all of it into a new array, which
                    // RecordByteString then exposes.
                    BinaryReader stream = new BinaryReader(mStream);
                    stream.BaseStream.Seek(0, SeekOrigin.Begin);
                    byte[] bytes = new byte[stream.BaseStream.Length];
                    bytes = stream.ReadBytes((int)stream.BaseStream.Length);
                    _recordByteString = new byte[bytes.Length];
                    bytes.CopyTo(_recordByteString, 0);
                }
                waveIn.Dispose();
                // From here on, waveIn_DataAvailable returns early for any late buffer.
                recording = false;
            }
            catch (Exception e)
            {
                IxtaTro.Utils.Log.AppLogger.Instance.Log.Error("RecordManager.StopRecord.Error:" + e.Message + e.StackTrace);
            }
        }
    }
}
