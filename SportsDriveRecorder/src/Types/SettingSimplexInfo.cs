/*
 * Holds a device's settings as fixed 8-byte records and converts them between typed values and a
 * binary settings file. Each record is a two-byte group code, up to five value bytes padded with
 * 0xFF, and an XOR checksum in the last byte. SetByteData decodes one record into the matching
 * byte-array field, and CreateItemBytes builds one. Load and Load_SETINF clear every field and
 * pass each 8-byte chunk to SetByteData, while the typed getters and setters convert between ints
 * and packed BCD. GetOutputData rebuilds the record stream in DataType order for Save, Equals and
 * GetHashCode, and Marge fills null fields from another instance.
 */
using DataLibrary.Util;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// Every value field stays null until a load, a setter or Marge assigns it. A null field writes
    /// no record, except the two security fields, which then write a record of 0xFF bytes. The
    /// device type and camera fields are only read from files and never written back by
    /// GetOutputData.
    /// </summary>
    public class SettingSimplexInfo
    {
        /// <summary>
        /// 項目1個あたりのバイト数
        /// </summary>
        private const int ITEM_BYTE_COUNT = 8;

        /// <summary>
        /// 未設定.
        /// </summary>
        private const byte NODATA = 0xFF;

        //種類
        private enum DataType
        {
            /// <summary>
            /// Member order is the order in which GetOutputData writes records; the numeric values
            /// only select a case in GetDataToBcd and are not stored in the output.
            /// </summary>
            FileInfo = 0,
            DateTime,
            Security1,
            Security2,
            BuzzAction,
            BuzzOperation,
            BuzzNoCard,
            GTrgLevel,
            GTrgTime,
            PTrgLevel,
            PTrgTime,
            GtrgCross,
            ModAngle,
            RecSound,
            QualityMode,
            GuidanceLevel,
            SurveillanceLevel,
            BuzzSurveillance,
            PowerOff,
        }

        /// <summary>
        /// Returns the complete 8-byte record for the file-version field (group code, version
        /// bytes, 0xFF filler, checksum), or null when fileInfo is null, for example after a load
        /// that found no such record.
        /// </summary>
        public byte[] FileInfoData
        {
            get
            {
                return GetDataToBcd(DataType.FileInfo);
            }
        }
        #region 定数
        /// <summary>ファイル情報</summary>
        private readonly byte[] GRP_CD_FILE_INFO = new byte[] { 0x00, 0x01 };

        /// <summary>日時</summary>
        private readonly byte[] GRP_CD_DATETIME = new byte[] { 0x01, 0x01 };

        /// <summary>機種</summary>
        private readonly byte[] GRP_CD_DEVICETYPE = new byte[] { 0x01, 0x09 };

        /// <summary>セキュリティ1</summary>
        private readonly byte[] GRP_CD_SECURITY1 = new byte[] { 0x01, 0x21 };

        /// <summary>セキュリティ2</summary>
        private readonly byte[] GRP_CD_SECURITY2 = new byte[] { 0x01, 0x22 };

        /// <summary>電源投入時ブザー動作</summary>
        private readonly byte[] GRP_CD_BUZZ_ACTION = new byte[] { 0x03, 0x01 };

        /// <summary>走行中のブザー動作</summary>
        private readonly byte[] GRP_CD_BUZZ_OPERATION = new byte[] { 0x03, 0x06 };

        /// <summary>無カード運転警報</summary>
        private readonly byte[] GRP_CD_BUZZ_NOCARD = new byte[] { 0x03, 0x07 };

        /// <summary>Ｇトリガ判定レベル</summary>
        private readonly byte[] GRP_CD_GTRG_LEVEL = new byte[] { 0x08, 0x01 };

        /// <summary>Ｇトリガ判定時間</summary>
        private readonly byte[] GRP_CD_GTRG_TIME = new byte[] { 0x08, 0x02 };

        /// <summary>Ｐトリガ判定レベル</summary>
        private readonly byte[] GRP_CD_PTRG_LEVEL = new byte[] { 0x08, 0x03 };

        /// <summary>Ｐトリガ判定時間</summary>
        private readonly byte[] GRP_CD_PTRG_TIME = new byte[] { 0x08, 0x04 };

        /// <summary>Ｇトリガ非動作判定速度</summary>
        private readonly byte[] GRP_CD_GTRG_CROSS = new byte[] { 0x08, 0x11 };

        /// <summary>補正(度)</summary>
        private readonly byte[] GRP_CD_MOD_ANGL = new byte[] { 0x08, 0x12 };

        /// <summary>REC効果音</summary>
        private readonly byte[] GRP_CD_REC_SOUND = new byte[] { 0x10, 0x06 };

        /// <summary>録画画質</summary>
        private readonly byte[] GRP_CD_QUALITY_MODE = new byte[] { 0x10, 0x01 };

        /// <summary>駐車時の常時録画(分)</summary>
        private readonly byte[] GRP_CD_POWER_OFF = new byte[] { 0x10, 0x02 };

        /// <summary>駐車時録画の通知</summary>
        private readonly byte[] GRP_CD_BUZZ_SURVEILLANCE = new byte[] { 0x03, 0x08 };

        /// <summary>急加減速・急ハンドル感度</summary>
        private readonly byte[] GRP_CD_GUIDANCE_LEVEL = new byte[] { 0x08, 0x13 };

        /// <summary>駐車時感度</summary>
        private readonly byte[] GRP_CD_SURVEILLANCE_LEVEL = new byte[] { 0x08, 0x14 };

        /// <summary>カメラ高さ</summary>
        private readonly byte[] GRP_CD_CAM_HEIGHT = new byte[] { 0x01, 0x59 };

        /// <summary>カメラ前後位置</summary>
        private readonly byte[] GRP_CD_CAM_POSITION = new byte[] { 0x01, 0x60 };

        /// <summary>カメラ撮影ヨー</summary>
        private readonly byte[] GRP_CD_CAM_YAW = new byte[] { 0x01, 0x61 };

        /// <summary>カメラ撮影ピッチ</summary>
        private readonly byte[] GRP_CD_CAM_PITCH = new byte[] { 0x01, 0x62 };

        /// <summary>カメラ撮影ロール</summary>
        private readonly byte[] GRP_CD_CAM_ROLL = new byte[] { 0x01, 0x63 };

        #endregion

        #region メンバ変数

        /// <summary>
        /// Raw 8-byte records that GetOutputData appends after the known records. Both loaders
        /// clear it, and Marge adopts the other instance's list object when this one is empty,
        /// after which the two instances share one list.
        /// </summary>
        private List<byte[]> unknownData = new List<byte[]>();

        /// <summary>
        /// Two bytes of file version, written at record bytes 2 and 3; the constructors set it, and
        /// a load resets it to null until a file-version record is found.
        /// </summary>
        private byte[] fileInfo;
        /// <summary>
        /// Five BCD bytes holding the two-digit year, month, day, hour and minute in UTC, or five
        /// 0xFF bytes after SetDateTimeNone.
        /// </summary>
        private byte[] datetime;
        /// <summary>
        /// One byte read from a device-type record; GetDeviceType exposes it, and no setter or
        /// output record uses it.
        /// </summary>
        private byte[] deviceType;
        /// <summary>
        /// Five raw bytes passed through unchanged; when null, GetDataToBcd writes five 0xFF bytes
        /// instead of leaving the record out.
        /// </summary>
        private byte[] security1;
        private byte[] security2;
        private byte[] buzzAction;
        private byte[] buzzOperation;
        private byte[] buzzNoCard;
        /// <summary>
        /// Two BCD bytes holding four digits, read back through BcdToString; the single-byte BCD
        /// fields hold two digits.
        /// </summary>
        private byte[] gTrgLevel;
        private byte[] gTrgTime;
        private byte[] pTrgLevel;
        private byte[] pTrgTime;
        private byte[] gTrgCross;
        /// <summary>
        /// Two bytes: a mode byte (0x00 positive, 0x01 negative, 0x80 automatic) followed by a
        /// two-digit BCD magnitude, as decoded by GetModAngle.
        /// </summary>
        private byte[] modAngle;
        private byte[] recSound;
        private byte[] qualityMode;
        private byte[] guidanceLevel;
        /// <summary>
        /// Two BCD bytes; SetSurveillanceLevel stores 0x00 0x00 when the feature is off, so off and
        /// level 0 read back the same.
        /// </summary>
        private byte[] surveillanceLevel;
        private byte[] buzzSurveillance;
        private byte[] powerOff;
        /// <summary>
        /// Four raw bytes of a big-endian float, decoded by ToFloat; the five camera fields are
        /// filled only by SetByteData.
        /// </summary>
        private byte[] camHeight;
        private byte[] camPosition;
        private byte[] camYaw;
        private byte[] camPitch;
        private byte[] camRoll;
        #endregion
        #region プロパティ
        /// <summary>
        /// These getters return the stored arrays themselves, so a caller that changes an element
        /// changes this instance and its serialized output.
        /// </summary>
        public byte[] FileInfo
        {
            get { return fileInfo; }
        }

        public byte[] Datetime
        {
            get { return datetime; }
        }

        public byte[] DeviceType
        {
            get { return deviceType; }
        }

        public byte[] Security1
        {
            get { return security1; }
        }

        public byte[] Security2
        {
            get { return security2; }
        }

        public byte[] BuzzAction
        {
            get { return buzzAction; }
        }

        public byte[] BuzzOperation
        {
            get { return buzzOperation; }
        }

        public byte[] BuzzNoCard
        {
            get { return buzzNoCard; }
        }

        public byte[] GTrgLevel
        {
            get { return gTrgLevel; }
        }

        public byte[] GTrgTime
        {
            get { return gTrgTime; }
        }

        public byte[] PTrgLevel
        {
            get { return pTrgLevel; }
        }

        public byte[] PTrgTime
        {
            get { return pTrgTime; }
        }

        public byte[] GTrgCross
        {
            get { return gTrgCross; }
        }

        public byte[] ModAngle
        {
            get { return modAngle; }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// Sets only the file-version field from AppUtil. All other fields start null, so a fresh
        /// instance serializes to the file-version record and the two 0xFF security records.
        /// </summary>
        public SettingSimplexInfo()
        {
            fileInfo = new byte[2];
            fileInfo[0] = (byte)AppUtil.FileVersionMajorUme;
            fileInfo[1] = (byte)AppUtil.FileVersionMinorUme;
        }

        /// <summary>
        /// Keeps the given array as the file-version value without copying it. CreateItemBytes
        /// later writes its bytes from record offset 2, so it must hold at most five bytes.
        /// </summary>
        public SettingSimplexInfo(byte[] f)
        {
            fileInfo = f;
        }

        /// <summary>
        /// Two instances are equal when their serialized record streams match byte for byte. Fields
        /// that produce no record (device type, camera values) are therefore ignored, and a null
        /// security field equals one holding five 0xFF bytes.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (!(obj is SettingSimplexInfo))
                return false;

            var dest = GetOutputData();
            var src = ((SettingSimplexInfo)obj).GetOutputData();

            return dest.SequenceEqual(src);
        }

        /// <summary>
        /// Hashes the same serialized bytes that Equals compares, so equal instances get equal
        /// hashes. It starts at 17, then computes hash = hash * 31 + byte for each byte, and
        /// overflow wraps inside unchecked.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                foreach (byte b in GetOutputData())
                {
                    hash = (hash * 31) + b;
                }
                return hash;
            }
        }

        /// <summary>
        /// 日時を設定
        /// </summary>
        /// <param name="value"></param>
        public void SetDateTime(DateTime value)
        {
            // Marks the value as local time without shifting it, so the DateTimeOffset conversion
            // applies the local UTC offset and the stored fields are UTC components. With an
            // offset of +09:00, 09:30 local becomes hour 0x00 and minute 0x30, and local times
            // before 09:00 fall on the previous UTC day.
            value = DateTime.SpecifyKind(value,DateTimeKind.Local);
            var dt = (DateTimeOffset)value;
            // Each component is at most two decimal digits and fits one BCD byte; the year keeps
            // only its last two digits through % 100.
            datetime = new byte[]
            {
                NumToBcd(dt.UtcDateTime.Year % 100,1)[0],
                NumToBcd(dt.UtcDateTime.Month,1)[0],
                NumToBcd(dt.UtcDateTime.Day,1)[0],
                NumToBcd(dt.UtcDateTime.Hour,1)[0],
                NumToBcd(dt.UtcDateTime.Minute,1)[0]
            };
        }

        /// <summary>
        /// Stores an explicit unset marker: five 0xFF bytes still produce a date-time record, while
        /// a null field produces none.
        /// </summary>
        public void SetDateTimeNone()
        {
            datetime = new byte[]
            {
                NODATA,NODATA,NODATA,NODATA,NODATA
            };
        }


        /// <summary>
        /// Reads the byte as packed BCD by formatting it as two hex digits and parsing those as
        /// decimal, so 0x25 gives "25" and then 25. A byte with a nibble above 9, such as 0x1A,
        /// makes int.Parse throw FormatException. Returns null when no device-type record was
        /// loaded.
        /// </summary>
        public int? GetDeviceType()
        {
            int? value = null;
            if (deviceType != null)
            {
                value = int.Parse(deviceType[0].ToString("X2"));
            }

            return value;
        }

        /// <summary>
        /// Uses the same one-byte BCD decoding as GetDeviceType and returns null when the field is
        /// unset.
        /// </summary>
        public int? GetBuzzAction()
        {
            int? value = null;
            if (buzzAction != null)
            {
                value = int.Parse(buzzAction[0].ToString("X2"));
            }

            return value;
        }

        /// <summary>
        /// Stores the value as one BCD byte in which only the last two decimal digits survive, so 7
        /// becomes 0x07 and 123 becomes 0x23.
        /// </summary>
        public void SetBuzzAction(int value)
        {
            buzzAction = this.NumToBcd(value, 1);
        }

        public int? GetBuzzOperation()
        {
            int? value = null;
            if (buzzOperation != null)
            {
                value = int.Parse(buzzOperation[0].ToString("X2"));
            }

            return value;
        }

        public void SetBuzzOperation(int value)
        {
            buzzOperation = this.NumToBcd(value, 1);
        }

        public int? GetBuzzNoCard()
        {
            int? value = null;
            if (buzzNoCard != null)
            {
                value = int.Parse(buzzNoCard[0].ToString("X2"));
            }

            return value;
        }

        public void SetBuzzNoCard(int value)
        {
            buzzNoCard = this.NumToBcd(value, 1);
        }

        /// <summary>
        /// Decodes the two stored bytes as four BCD digits, so 0x01 0x50 gives "0150" and then 150.
        /// </summary>
        public int? GetGTrgLevel()
        {
            int? value = null;
            if (gTrgLevel != null)
            {
                value = int.Parse(BcdToString(gTrgLevel, 2));
            }

            return value;
        }

        /// <summary>
        /// Two BCD bytes keep up to four digits; larger values lose their higher digits in
        /// NumToBcd, so 12345 is stored as 0x23 0x45.
        /// </summary>
        public void SetGTrgLevel(int value)
        {
            gTrgLevel = this.NumToBcd(value, 2);
        }

        /// <summary>
        /// The G trigger time, P trigger level and P trigger time setters each store one BCD byte;
        /// no getter in this class reads these three fields back.
        /// </summary>
        public void SetGTrgTime(int value)
        {
            gTrgTime = this.NumToBcd(value, 1);
        }

        public void SetPTrgLevel(int value)
        {
            pTrgLevel = this.NumToBcd(value, 1);
        }

        public void SetPTrgTime(int value)
        {
            pTrgTime = this.NumToBcd(value, 1);
        }

        /// <summary>
        /// Uses the same four-digit BCD decoding as GetGTrgLevel, applied to the two-byte cross
        /// field.
        /// </summary>
        public int? GetGTrgCross()
        {
            int? value = null;
            if (gTrgCross != null)
            {
                value = int.Parse(BcdToString(gTrgCross, 2));
            }

            return value;
        }

        public void SetGTrgCross(int value)
        {
            gTrgCross = this.NumToBcd(value, 2);
        }

        /// <summary>
        /// Decodes the mode byte first. For 0x00 and 0x01 the mode is manual, and 0x01 negates the
        /// BCD magnitude, so 0x01 0x15 gives isAuto false and value -15. For 0x80, isAuto is true
        /// and value is 0. Any other mode byte, or a null field, sets both outputs to null.
        /// </summary>
        public void GetModAngle(out bool? isAuto, out int? value)
        {
            if (modAngle == null)
            {
                isAuto = null;
                value = null;
                return;
            }

            switch (modAngle[0])
            {
                case 0x00:
                case 0x01:
                    isAuto = false;
                    int i = int.Parse(modAngle[1].ToString("X2"));
                    value = i * ((modAngle[0] == 0x01) ? -1 : 1);
                    return;
                case 0x80:
                    isAuto = true;
                    value = 0;
                    return;
                default:
                    break;
            }

            isAuto = null;
            value = null;
        }

        /// <summary>
        /// Automatic mode ignores value and stores 0x80 0x00. Otherwise the sign goes into the mode
        /// byte and the absolute value into one BCD byte, so -7 becomes 0x01 0x07 and 123 keeps
        /// only 0x23.
        /// </summary>
        public void SetModAngle(bool isAuto, int value)
        {
            if (isAuto)
            {
                modAngle = new byte[]{ 0x80, 0x00 };
                return;
            }

            modAngle = new byte[2];
            modAngle[0] = (byte)((value < 0) ? 0x01 : 0x00);
            modAngle[1] = NumToBcd(Math.Abs(value), 1)[0];
        }

        /// <summary>
        /// Returns null when unset; otherwise the single byte is decoded as BCD, as in
        /// GetDeviceType.
        /// </summary>
        public int? GetQualityMode()
        {
            return qualityMode == null ? (int?)null : int.Parse(qualityMode[0].ToString("X2"));
        }

        public void SetQualityMode(int value)
        {
            qualityMode = this.NumToBcd(value, 1);
        }

        /// <summary>
        /// Returns null when unset; otherwise the two bytes are decoded as four BCD digits.
        /// </summary>
        public int? GetGuidanceLevel()
        {
            return guidanceLevel == null ? (int?)null : int.Parse(BcdToString(guidanceLevel, 2));
        }

        public void SetGuidanceLevel(int value)
        {
            guidanceLevel = this.NumToBcd(value, 2);
        }

        public int? GetSurveillanceLevel()
        {
            return surveillanceLevel == null ? (int?)null : int.Parse(BcdToString(surveillanceLevel, 2));
        }

        /// <summary>
        /// 駐車時感度を設定（OFFのときは0を格納）
        /// </summary>
        public void SetSurveillanceLevel(bool isOn, int value)
        {
            // When isOn is false the given value is discarded and 0x00 0x00 is stored, so
            // GetSurveillanceLevel then returns 0.
            surveillanceLevel = this.NumToBcd(isOn ? value : 0, 2);
        }

        public int? GetBuzzSurveillance()
        {
            return buzzSurveillance == null ? (int?)null : int.Parse(buzzSurveillance[0].ToString("X2"));
        }

        public void SetBuzzSurveillance(int value)
        {
            buzzSurveillance = this.NumToBcd(value, 1);
        }

        /// <summary>
        /// Returns null when unset; otherwise the single byte is decoded as two BCD digits.
        /// </summary>
        public int? GetPowerOff()
        {
            return powerOff == null ? (int?)null : int.Parse(powerOff[0].ToString("X2"));
        }

        public void SetPowerOff(int value)
        {
            powerOff = this.NumToBcd(value, 1);
        }

        /// <summary>
        /// Each camera getter decodes its four stored bytes as a float through ToFloat and returns
        /// null when that record was absent from the loaded file.
        /// </summary>
        public float? GetCamHeight()
        {
            return ToFloat(camHeight);
        }

        public float? GetCamPosition()
        {
            return ToFloat(camPosition);
        }

        public float? GetCamYaw()
        {
            return ToFloat(camYaw);
        }

        public float? GetCamPitch()
        {
            return ToFloat(camPitch);
        }

        public float? GetCamRoll()
        {
            return ToFloat(camRoll);
        }

        /// <summary>
        /// 各項目で nullの項目は情報をマージしてnullを解消する
        /// </summary>
        /// <param name="info"></param>
        public void Marge(SettingSimplexInfo info)
        {
            // Each listed field takes the other instance's array only while this one is null, so
            // values already present here win. The arrays are shared rather than copied. Fields
            // not listed here, such as fileInfo, quality mode and the camera values, keep their
            // current contents.
            if (datetime == null)
            {
                datetime = info.Datetime;
            }

            if (security1 == null)
            {
                security1 = info.Security1;
            }

            if (security2 == null)
            {
                security2 = info.Security2;
            }

            if (buzzAction == null)
            {
                buzzAction = info.BuzzAction;
            }

            if (buzzOperation == null)
            {
                buzzOperation = info.BuzzOperation;
            }

            if (buzzNoCard == null)
            {
                buzzNoCard = info.BuzzNoCard;
            }

            if (gTrgLevel == null)
            {
                gTrgLevel = info.GTrgLevel;
            }

            if (gTrgTime == null)
            {
                gTrgTime = info.GTrgTime;
            }

            if (pTrgLevel == null)
            {
                pTrgLevel = info.PTrgLevel;
            }

            if (pTrgTime == null)
            {
                pTrgTime = info.PTrgTime;
            }

            if (gTrgCross == null)
            {
                gTrgCross = info.GTrgCross;
            }

            if (modAngle == null)
            {
                modAngle = info.ModAngle;
            }

            // recSound is read through the private field directly, since no public property
            // exposes it.
            if (recSound == null)
            {
                recSound = info.recSound;
            }

            // The list object is replaced only when this instance holds no unknown records; after
            // that both instances refer to the same list.
            if (this.unknownData.Count == 0)
            {
                this.unknownData = info.unknownData;
            }
        }

        /// <summary>
        /// 設定情報ファイルをロードします.
        /// </summary>
        /// <param name="path">設定情報ファイルのパス.</param>
        public void Load_SETINF(string path)
        {
            //初期化
            fileInfo = null;
            // Every field is cleared first, so any setting absent from the file reads as null
            // afterwards instead of keeping an earlier value.
            datetime = null;
            deviceType = null;
            security1 = null;
            security2 = null;
            buzzAction = null;
            buzzOperation = null;
            buzzNoCard = null;
            gTrgLevel = null;
            gTrgTime = null;
            pTrgLevel = null;
            pTrgTime = null;
            gTrgCross = null;
            modAngle = null;
            recSound = null;
            qualityMode = null;
            guidanceLevel = null;
            surveillanceLevel = null;
            buzzSurveillance = null;
            powerOff = null;
            camHeight = null;
            camPosition = null;
            camYaw = null;
            camPitch = null;
            camRoll = null;
            this.unknownData.Clear();

            byte[] fileData = null;
            // Reads the whole file into memory; a missing path lets FileStream throw
            // FileNotFoundException to the caller.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                fileData = new byte[fs.Length];
                fs.Read(fileData, 0, fileData.Length);
            }
            if (fileData != null)
            {
                // This layout keeps the record count in byte 8 and the records from byte 24, after
                // three 8-byte blocks that are otherwise skipped. With a count of 3, records are
                // read at offsets 24, 32 and 40. A count that reaches past the end of the data
                // makes Array.Copy throw, because no try block surrounds the loop.
                int itemCount = fileData[ITEM_BYTE_COUNT];
                for (int i = ITEM_BYTE_COUNT * 3; i < (ITEM_BYTE_COUNT * 3) + (itemCount * ITEM_BYTE_COUNT); i += ITEM_BYTE_COUNT)
                {
                    byte[] item = new byte[ITEM_BYTE_COUNT];
                    Array.Copy(fileData, i, item, 0, ITEM_BYTE_COUNT);
                    // SetByteData skips records that fail the checksum or have an unknown group
                    // code; a later record with the same group code replaces an earlier one.
                    SetByteData(item);
                }
            }
        }

        /// <summary>
        /// 設定情報ファイルをロードします.
        /// </summary>
        /// <param name="path">設定情報ファイルのパス.</param>
        public void Load(string path)
        {
            //初期化
            fileInfo = null;
            // Uses the same reset as Load_SETINF, so both loaders start from an all-null state
            // with an empty unknown-record list.
            datetime = null;
            deviceType = null;
            security1 = null;
            security2 = null;
            buzzAction = null;
            buzzOperation = null;
            buzzNoCard = null;
            gTrgLevel = null;
            gTrgTime = null;
            pTrgLevel = null;
            pTrgTime = null;
            gTrgCross = null;
            modAngle = null;
            recSound = null;
            qualityMode = null;
            guidanceLevel = null;
            surveillanceLevel = null;
            buzzSurveillance = null;
            powerOff = null;
            camHeight = null;
            camPosition = null;
            camYaw = null;
            camPitch = null;
            camRoll = null;
            this.unknownData.Clear();

            byte[] fileData = null;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                fileData = new byte[fs.Length];
                fs.Read(fileData, 0, fileData.Length);
            }
            if (fileData != null)
            {
                // Treats the whole file as back-to-back records from offset 0, with no header, so
                // its length must be a multiple of 8 or the final Array.Copy throws. Save's 0xFF
                // padding passes the checksum, because seven 0xFF bytes XOR to 0xFF, but its group
                // code 0xFF 0xFF matches no branch and SetByteData drops it.
                for (int i = 0; i < fileData.Length; i += ITEM_BYTE_COUNT)
                {
                    byte[] item = new byte[ITEM_BYTE_COUNT];
                    Array.Copy(fileData, i, item, 0, ITEM_BYTE_COUNT);
                    SetByteData(item);
                }
            }
        }

        /// <summary>
        /// 指定したパスに情報を出力します.
        /// </summary>
        /// <param name="path">保存するファイルのパス.</param>
        public void Save(string path)
        {
            // The output is the record stream followed by 0xFF padding up to
            // CommonConst.FILE_SIZE_SETTING_WRITE bytes.
            var data = GetOutputData();

            if (System.IO.File.Exists(path))
            {
                //存在していたら前回ファイルの属性を削除
                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                // A file left read-only and hidden by an earlier Save would make File.Create fail
                // with UnauthorizedAccessException, so its attributes are reset first.
                fi.Attributes = System.IO.FileAttributes.Normal;
            }

            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(System.IO.File.Create(path)))
            {
                bw.Write(data, 0, data.Length);

                //比較用に最大サイズに拡張
                int sizeable = CommonConst.FILE_SIZE_SETTING_WRITE - data.Length;
                byte[] padding = { NODATA };
                // When the data already reach or exceed the target size, sizeable is zero or
                // negative and no padding is written.
                for (int i = 0; i < sizeable; i++)
                {
                    bw.Write(padding);
                }
            }

            System.IO.FileInfo Fi = new System.IO.FileInfo(path);
            // Sets the attributes that the next Save clears before it overwrites the file.
            Fi.Attributes = System.IO.FileAttributes.ReadOnly | System.IO.FileAttributes.Hidden;
        }

        /// <summary>
        /// 範囲内か判定（両端を含む）
        /// </summary>
        public static bool checkRange<T>(T tTarget, T tLow, T tHigh) where T : IComparable
        {
            // Inclusive check, so checkRange(5, 1, 5) is true.
            return checkRange(tTarget, tLow, tHigh, true);
        }

        /// <summary>
        /// When isPermission is true both ends are included, and when it is false both are
        /// excluded. So checkRange(5, 1, 5, false) is false, while checkRange(3, 1, 5, false) is
        /// true.
        /// </summary>
        public static bool checkRange<T>(T tTarget, T tLow, T tHigh, bool isPermission) where T : IComparable
        {
            bool isRange = false;
            int iTarget2Low = tTarget.CompareTo(tLow);
            int iHigh2Target = tHigh.CompareTo(tTarget);

            if (isPermission && iTarget2Low >= 0 && iHigh2Target >= 0)
            {
                isRange = true;
            }
            else if (isPermission == false && iTarget2Low > 0 && iHigh2Target > 0)
            {
                isRange = true;
            }

            return isRange;
        }

        /// <summary>
        /// ＲＥＣ動作音
        /// </summary>
        /// <returns>OFF/REC開始音/REC終了音</returns>
        public int GetRecSound()
        {
            // An unset REC sound reads as 0 (OFF).
            return recSound == null ? 0 : int.Parse(recSound[0].ToString("X2"));
        }

        /// <summary>
        /// ＲＥＣ動作音
        /// </summary>
        /// <param name="value">OFF/REC開始音/REC終了音</param>
        public void SetRecSound(int value)
        {
            // Stores one BCD byte, so only the last two decimal digits of value are kept.
            recSound = this.NumToBcd(value, 1);
        }

        #endregion

        #region プライベートメソッド

        private byte[] GetOutputData()
        {
            // Builds the byte image shared by Save, Equals and GetHashCode. With only the file
            // version set, the loop yields the file-version record plus the two security records,
            // and the result is 3 × 8 = 24 bytes.
            List<byte[]> itemList = new List<byte[]>();
            // Records are written in DataType declaration order, so reordering the enum changes
            // the file bytes and what Equals compares. DeviceType produces no record here.
            foreach (DataType d in Enum.GetValues(typeof(DataType)))
            {
                var item = GetDataToBcd(d);
                if (item != null)
                    itemList.Add(item);
            }

            // Unknown records always follow every known record, wherever they came from.
            itemList.AddRange(this.unknownData);

            byte[] data = new byte[itemList.Count * ITEM_BYTE_COUNT];
            int index = 0;
            foreach (var item in itemList)
            {
                // Copies exactly 8 bytes per entry, so an unknown-record entry shorter than 8
                // bytes makes Array.Copy throw.
                Array.Copy(item, 0, data, index, ITEM_BYTE_COUNT);
                index += ITEM_BYTE_COUNT;
            }

            return data;
        }

        /// <summary>
        /// 指定したデータをBCD変換して返します.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private byte[] GetDataToBcd(DataType type)
        {
            // Returns a finished 8-byte record for one DataType, or null when that field is unset;
            // the two security types always return a record.
            byte[] item = null;
            switch (type)
            {
                case DataType.FileInfo:
                    if (fileInfo != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_FILE_INFO, fileInfo);
                    }
                    break;
                case DataType.DateTime:
                    if (datetime != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_DATETIME, datetime);
                    }
                    break;
                case DataType.Security1:
                    if (security1 == null)
                    {
                        // An unset security value is written as five 0xFF bytes rather than left
                        // out, which keeps the record present in every output.
                        item = this.CreateItemBytes(GRP_CD_SECURITY1, new byte[] { NODATA, NODATA, NODATA, NODATA, NODATA });
                    }
                    else
                    {
                        item = this.CreateItemBytes(GRP_CD_SECURITY1, security1);
                    }
                    break;
                case DataType.Security2:
                    if (security2 == null)
                    {
                        item = this.CreateItemBytes(GRP_CD_SECURITY2, new byte[] { NODATA, NODATA, NODATA, NODATA, NODATA });
                    }
                    else
                    {
                        item = this.CreateItemBytes(GRP_CD_SECURITY2, security2);
                    }
                    break;
                case DataType.BuzzAction:
                    if (buzzAction != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_BUZZ_ACTION, buzzAction);
                    }
                    break;
                case DataType.BuzzOperation:
                    if (buzzOperation != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_BUZZ_OPERATION, buzzOperation);
                    }
                    break;
                case DataType.BuzzNoCard:
                    if (buzzNoCard != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_BUZZ_NOCARD, buzzNoCard);
                    }
                    break;
                case DataType.GTrgLevel:
                    if (gTrgLevel != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_GTRG_LEVEL, gTrgLevel);
                    }
                    break;
                case DataType.GTrgTime:
                    if (gTrgTime != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_GTRG_TIME, gTrgTime);
                    }
                    break;
                case DataType.PTrgLevel:
                    if (pTrgLevel != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_PTRG_LEVEL, pTrgLevel);
                    }
                    break;
                case DataType.PTrgTime:
                    if (pTrgTime != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_PTRG_TIME, pTrgTime);
                    }
                    break;
                case DataType.GtrgCross:
                    if (gTrgCross != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_GTRG_CROSS, gTrgCross);
                    }
                    break;
                case DataType.ModAngle:
                    if (modAngle != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_MOD_ANGL, modAngle);
                    }
                    break;
                case DataType.RecSound:
                    if (recSound != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_REC_SOUND, recSound);
                    }
                    break;
                case DataType.QualityMode:
                    if (qualityMode != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_QUALITY_MODE, qualityMode);
                    }
                    break;
                case DataType.GuidanceLevel:
                    if (guidanceLevel != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_GUIDANCE_LEVEL, guidanceLevel);
                    }
                    break;
                case DataType.SurveillanceLevel:
                    if (surveillanceLevel != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_SURVEILLANCE_LEVEL, surveillanceLevel);
                    }
                    break;
                case DataType.BuzzSurveillance:
                    if (buzzSurveillance != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_BUZZ_SURVEILLANCE, buzzSurveillance);
                    }
                    break;
                case DataType.PowerOff:
                    if (powerOff != null)
                    {
                        item = this.CreateItemBytes(GRP_CD_POWER_OFF, powerOff);
                    }
                    break;
            }

            return item;
        }

        /// <summary>
        /// バイト列データのメンバ変数をセットします.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool SetByteData(byte[] item)
        {
            // Returns false without changing any field when the length is wrong, the checksum does
            // not match, the group code is unknown, or an exception occurs. A true result means
            // exactly one field was replaced.
            if (item.Length != ITEM_BYTE_COUNT)
            {
                return false;
            }
            try
            {
                // The checksum is the XOR of bytes 0 to 6 and must equal byte 7.
                if (this.CalculateCheckSum(item,7) != item.Last<byte>())
                {
                    return false;
                }

                // Bytes 0 and 1 select the field. Each branch copies a fixed number of value bytes
                // from offset 2, and any 0xFF filler beyond that count is dropped.
                byte[] groupCd = new byte[2];
                Array.Copy(item, 0, groupCd, 0, 2);
                if (groupCd.SequenceEqual<byte>(GRP_CD_FILE_INFO))
                {
                    byte[] file_info = new byte[2];
                    Array.Copy(item, 2, file_info, 0, file_info.Length);
                    fileInfo = file_info;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_DATETIME))
                {
                    byte[] date_time = new byte[5];
                    Array.Copy(item, 2, date_time, 0, date_time.Length);
                    datetime = date_time;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_DEVICETYPE))
                {
                    byte[] device_type = new byte[1];
                    Array.Copy(item, 2, device_type, 0, device_type.Length);
                    deviceType = device_type;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_SECURITY1))
                {
                    byte[] security = new byte[5];
                    Array.Copy(item, 2, security, 0, security.Length);
                    security1 = security;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_SECURITY2))
                {
                    byte[] security = new byte[5];
                    Array.Copy(item, 2, security, 0, security.Length);
                    security2 = security;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_BUZZ_ACTION))
                {
                    byte[] buzz_action = new byte[1];
                    Array.Copy(item, 2, buzz_action, 0, buzz_action.Length);
                    buzzAction = buzz_action;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_BUZZ_OPERATION))
                {
                    byte[] buzz_operation = new byte[1];
                    Array.Copy(item, 2, buzz_operation, 0, buzz_operation.Length);
                    buzzOperation = buzz_operation;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_BUZZ_NOCARD))
                {
                    byte[] buzz_nocard = new byte[1];
                    Array.Copy(item, 2, buzz_nocard, 0, buzz_nocard.Length);
                    buzzNoCard = buzz_nocard;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_GTRG_LEVEL))
                {
                    byte[] g_trg_level = new byte[2];
                    Array.Copy(item, 2, g_trg_level, 0, g_trg_level.Length);
                    gTrgLevel = g_trg_level;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_GTRG_TIME))
                {
                    byte[] g_trg_time = new byte[1];
                    Array.Copy(item, 2, g_trg_time, 0, g_trg_time.Length);
                    gTrgTime = g_trg_time;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_PTRG_LEVEL))
                {
                    byte[] p_trg_level = new byte[1];
                    Array.Copy(item, 2, p_trg_level, 0, p_trg_level.Length);
                    pTrgLevel = p_trg_level;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_PTRG_TIME))
                {
                    byte[] p_trg_time = new byte[1];
                    Array.Copy(item, 2, p_trg_time, 0, p_trg_time.Length);
                    pTrgTime = p_trg_time;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_GTRG_CROSS))
                {
                    byte[] g_trg_cross = new byte[2];
                    Array.Copy(item, 2, g_trg_cross, 0, g_trg_cross.Length);
                    gTrgCross = g_trg_cross;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_MOD_ANGL))
                {
                    byte[] mod_angle = new byte[2];
                    Array.Copy(item, 2, mod_angle, 0, mod_angle.Length);
                    modAngle = mod_angle;
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_REC_SOUND))
                {
                    // These LINQ branches take the same bytes as the Array.Copy branches above:
                    // Take(1) keeps byte 2, and Take(2) keeps bytes 2 and 3.
                    recSound = item.Skip(2).Take(1).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_QUALITY_MODE))
                {
                    qualityMode = item.Skip(2).Take(1).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_GUIDANCE_LEVEL))
                {
                    guidanceLevel = item.Skip(2).Take(2).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_SURVEILLANCE_LEVEL))
                {
                    surveillanceLevel = item.Skip(2).Take(2).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_BUZZ_SURVEILLANCE))
                {
                    buzzSurveillance = item.Skip(2).Take(1).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_POWER_OFF))
                {
                    powerOff = item.Skip(2).Take(1).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_CAM_HEIGHT))
                {
                    // Camera values take four bytes, offsets 2 to 5, which ToFloat later reverses
                    // and decodes.
                    camHeight = item.Skip(2).Take(4).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_CAM_POSITION))
                {
                    camPosition = item.Skip(2).Take(4).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_CAM_YAW))
                {
                    camYaw = item.Skip(2).Take(4).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_CAM_PITCH))
                {
                    camPitch = item.Skip(2).Take(4).ToArray();
                }
                else if (groupCd.SequenceEqual<byte>(GRP_CD_CAM_ROLL))
                {
                    camRoll = item.Skip(2).Take(4).ToArray();
                }
                else
                {
                    //不明なブロック
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any decoding exception is logged as a warning with the method name and message,
                // plus a debug entry, and the record is rejected.
                Loggers logger = new Loggers();
                logger.Warn(String.Format("{0} 警告内容:{1}", Loggers.GetMethodName(), ex.Message));
                logger.Debug(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 設定情報のバイト列を生成して返します.
        /// </summary>
        /// <param name="groupCd">項目の種類を示す.</param>
        /// <param name="param">実際の値.</param>
        /// <returns>項目バイト列を返す.</returns>
        private byte[] CreateItemBytes(byte[] groupCd, byte[] param)
        {
            // 項目(8バイト)を生成する
            List<byte> item = new List<byte>();
            // Filling with 0xFF first leaves every value byte that param does not cover as filler;
            // a one-byte value leaves bytes 3 to 6 as 0xFF.
            for (int i = 0; i < ITEM_BYTE_COUNT; i++)
            {
                item.Add(NODATA);
            }
            //こちらはIndexを取っておく
            int index = 0;
            item[index++] = groupCd[0]; //項目の種類1バイト目
            item[index++] = groupCd[1]; //項目の種類2バイト目
            // param must hold at most five bytes to stay clear of the checksum slot. A sixth byte
            // lands in byte 7 and is overwritten, and a seventh makes the List indexer throw
            // ArgumentOutOfRangeException.
            foreach (byte p in param)
            {
                item[index++] = p;
            }
            // Computes the checksum over the first seven bytes, the same rule SetByteData checks.
            // For group 0x03 0x01 with value 0x02 and four 0xFF fillers, 0x03 ^ 0x01 ^ 0x02 is
            // 0x00 and the four 0xFF bytes cancel, so byte 7 is 0x00.
            item[item.Count - 1] = this.CalculateCheckSum(item.ToArray(),7);

            return item.ToArray();
        }

        /// <summary>
        /// 指定の値をBcd形式に変換して、BCD配列で返す
        /// </summary>
        /// <param name="value">変換するデータ</param>
        /// <param name="size">バイト数</param>
        /// <returns></returns>
        private byte[] NumToBcd(long value, int size)
        {
            // Packs the lowest size * 2 decimal digits, two per byte, most significant first. For
            // 123 with size 2, the digits 0, 1, 2, 3 give 0x01 0x23, and higher digits are
            // dropped, so 12345 with size 2 gives 0x23 0x45.
            byte[] bcds = new byte[size];

            // A size of 0 returns an empty array without touching value.
            if (size <= 0)
            {
                return bcds;
            }

            //valueを10進の桁ごとに分解する
            int iCnt = size * 2;
            int[] arValues = new int[iCnt];
            for (int i = 0; i < iCnt; i++)
            {
                // Fills the digit array from the right, taking value % 10 and then dividing by 10
                // on each pass.
                arValues[(iCnt - i) - 1] = (int)(value % 10);
                value = value / 10;
            }

            //配列のデータをBCDに変換する
            for (int i = 0; i < size; i++)
            {
                // The even-index digit goes into the high nibble and the odd-index digit into the
                // low nibble, so digits 2 and 3 become 0x23.
                bcds[i] = (byte)((arValues[i * 2] << 4) | arValues[(i * 2) + 1]);
            }

            return bcds;
        }

        /// <summary>
        /// 4バイト（ビッグエンディアン）のfloatを返す
        /// </summary>
        private static float? ToFloat(byte[] param)
        {
            if (param == null)
            {
                return null;
            }
            // Reverses the four stored bytes before BitConverter.ToSingle, which reads them in the
            // host's byte order; on a little-endian machine this decodes the big-endian value.
            return BitConverter.ToSingle(param.Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Formats each of the first size bytes as two hex digits and concatenates them; for BCD
        /// input this gives the decimal digit string that callers pass to int.Parse. param must
        /// hold at least size bytes.
        /// </summary>
        private string BcdToString(byte[] param, int size)
        {
            StringBuilder value = new StringBuilder();
            for (int i = 0; i < size; i++)
            {
                value.Append(param[i].ToString("X2"));
            }
            return value.ToString();
        }

        /// <summary>
        /// チェックサムを計算して返します.
        /// チェックサムはバイト配列の排他的論理和で求める.
        /// </summary>
        /// <param name="p">チェックサムを計算するバイト列</param>
        /// <param name="size">計算に使うバイト数</param>
        /// <returns>チェックサム</returns>
        private byte CalculateCheckSum(byte[] p,int size)
        {
            // A size of 0 returns 0x00; otherwise the result is the XOR of p[0] through p[size -
            // 1]. Seven 0xFF bytes give 0xFF, because an odd count of 0xFF XORs to 0xFF.
            if (size == 0)
            {
                return 0x00;
            }

            byte value = p[0];
            for (int i = 1; i < size; i++)
            {
                value = (byte)(value ^ p[i]);
            }
            return value;
        }
        #endregion
    }
}
