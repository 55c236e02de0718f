/*
 * Decodes one fixed-length binary driving record read from a memory card. The constructor keeps a
 * private copy of the row and decodes the two type bytes, the timestamp and the position at once.
 * It uses the row's status byte and an optional per-file-version condition table to choose the
 * time decoding and whether coordinates are converted. Every other field is decoded on demand from
 * a fixed offset in the stored copy, and the record type is computed on first use and then cached.
 * Multi-byte numbers are read high byte first by turning the bytes into hex text and parsing it.
 * Records order by time and then by _lineNumber, through CompareTo or CompareDateTime; the getters
 * reach offset 31, so full use needs a row of at least 32 bytes.
 */
using DataLibrary.Pictures.Types;
using DataLibrary.Setting.Types;
using DataLibrary.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLibrary.MemoryCard.Types
{
    /// <summary>
    /// 運転情報（バイナリデータ）
    /// </summary>
    public class DriveInfoSrc : IComparable
    {
        #region フィールド

        /// <summary>
        /// フィールド名：Type1の開始位置
        /// </summary>
        private const ushort ADDR_TYPE1 = 0;

        /// <summary>
        /// フィールド名：Type2の開始位置
        /// </summary>
        private const ushort ADDR_TYPE2 = 1;

        /// <summary>
        /// フィールド名：Timeの開始位置
        /// </summary>
        private const ushort ADDR_TIME = 2;

        /// <summary>
        /// フィールド名：Longitudeの開始位置
        /// </summary>
        private const ushort ADDR_LONGITUDE = 6;

        /// <summary>
        /// フィールド名：Latitudeの開始位置
        /// </summary>
        private const ushort ADDR_LATITUDE = 9;

        /// <summary>
        /// フィールド名：Speedの開始位置
        /// </summary>
        private const ushort ADDR_SPEED = 12;

        /// <summary>
        /// フィールド名：EngineSpeedの開始位置
        /// </summary>
        private const ushort ADDR_ENGINESPEED = 14;

        /// <summary>
        /// フィールド名：Gxの開始位置
        /// </summary>
        private const ushort ADDR_GX = 16;

        /// <summary>
        /// フィールド名：Gyの開始位置
        /// </summary>
        private const ushort ADDR_GY = 18;

        /// <summary>
        /// フィールド名：Gzの開始位置
        /// </summary>
        private const ushort ADDR_GZ = 20;

        /// <summary>
        /// フィールド名：Dataの開始位置
        /// </summary>
        private const ushort ADDR_DATA = 22;

        /// <summary>
        /// フィールド名：DailyReportStateの開始位置
        /// </summary>
        private const ushort ADDR_DAILYREPORT_STATE = 28;

        /// <summary>
        /// フィールド名：CarStateの開始位置
        /// </summary>
        private const ushort ADDR_CAR_STATE = 29;

        /// <summary>
        /// フィールド名：SWの開始位置
        /// </summary>
        private const ushort ADDR_SW = 30;

        /// <summary>
        /// フィールド名：Statusの開始位置
        /// </summary>
        private const ushort ADDR_STATUS = 31;

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// フィールド名：入口情報の開始位置
        /// </summary>
        private const ushort ADDR_ENTRANCE_PIKE = 16;

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// フィールド名：出口情報の開始位置
        /// </summary>
        private const ushort ADDR_EXIT_PIKE = 22;

        /// <summary>
        /// データフォーマット_83（ドラレコ発動状態情報）
        /// API-0121データフォーマット_83.xlsx
        /// フィールド名：サンプリングデータの開始位置
        /// </summary>
        private const ushort ADDR_SAMPLING = 12;

        /// <summary>
        /// Position of the row in its file; breaks ties between records with the same time.
        /// </summary>
        private int _lineNumber;
        /// <summary>
        /// Private copy of the row made in the constructor. All getters read this copy, so later
        /// changes to the caller's array do not reach them.
        /// </summary>
        private byte[] _dataRow;
        private byte _type1;
        private byte _type2;
        /// <summary>
        /// Null until Type is first read; afterwards holds the converted value, None included.
        /// </summary>
        private DriveInfoType? _type;
        private DateTime _timeJST;
        /// <summary>
        /// Each coordinate is null when its three bytes are all 0xFF; otherwise it is a signed
        /// value, after any conversion done in SetLocation.
        /// </summary>
        private int? _longitudeWGS84_100msec;
        private int? _latitudeWGS84_100msec;
        #endregion

        #region プロパティ
        /// <summary>
        /// 行番号を取得します。
        /// </summary>
        public int LineNumber { get { return this._lineNumber; } }
        /// <summary>
        /// 運転情報Typeを取得します。
        /// </summary>
        public DriveInfoType Type
        {
            get
            {
                // A None result is still non-null, so ConvertType runs at most once per instance.
                if (this._type == null)
                {
                    // ConvertType looks only at the two stored type bytes, so the rest of the row
                    // never affects Type.
                    this._type = ConvertType(this._type1, this._type2);
                }
                return (DriveInfoType)this._type;
            }
        }
        /// <summary>
        /// 運転情報Type1を取得します。
        /// </summary>
        public byte Type1 { get { return this._type1; } }
        /// <summary>
        /// 運転情報Type2を取得します。
        /// </summary>
        public byte Type2 { get { return this._type2; } }
        /// <summary>
        /// 運転情報Time(JST)を取得します。
        /// </summary>
        public DateTime Time { get { return this._timeJST; } }
        /// <summary>
        /// 運転情報Longitude（WGS84（100msec 単位））を取得します。
        /// </summary>
        public int? LongitudeWGS84_100msec { get { return this._longitudeWGS84_100msec; } }
        /// <summary>
        /// 運転情報Latitude（WGS84（100msec 単位））を取得します。
        /// </summary>
        public int? LatitudeWGS84_100msec { get { return this._latitudeWGS84_100msec; } }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lineNumber">行番号</param>
        /// <param name="dataRow">運転情報(バイナリデータ1行分)</param>
        /// <param name="fileVersion">SDメモリーカードにダウンロードしたファイルのバージョン</param>
        /// <param name="versionConditionInfo">ファイルバージョン別条件情報</param>
        public DriveInfoSrc(int lineNumber, byte[] dataRow, string fileVersion, VersionCondtionInfo versionConditionInfo)
        {
            this._lineNumber = lineNumber;
            // A null row throws at Clone. A row shorter than 12 bytes makes one of the Array.Copy
            // calls in the Set methods throw ArgumentException.
            this._dataRow = (byte[])dataRow.Clone();
            this.SetType(dataRow);
            this.SetTime(dataRow, fileVersion, versionConditionInfo);
            // SetTime and SetLocation each read the status byte at offset 31 on their own and
            // write separate fields, so their order does not change the result.
            this.SetLocation(dataRow, fileVersion, versionConditionInfo);
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 運転情報(バイナリデータ1行分)を比較します。
        /// </summary>
        /// <param name="obj">運転情報</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // An object of another type throws InvalidCastException; a null argument fails when
            // its time is read.
            DriveInfoSrc other = (DriveInfoSrc)obj;

            if (this._timeJST == other._timeJST)
            {
                // Equal times fall back to row order: _lineNumber 3 against 5 gives 3 − 5 = −2, so
                // row 3 sorts first.
                return this._lineNumber - other._lineNumber;
            }
            if (this._timeJST < other._timeJST) { return -1; }
            return 1;
        }

        /// <summary>
        /// 運転情報(バイナリデータ1行分)を比較します。
        /// </summary>
        /// <param name="d1">運転情報１</param>
        /// <param name="d2">運転情報２</param>
        /// <returns></returns>
        public static int CompareDateTime(DriveInfoSrc d1, DriveInfoSrc d2)
        {
            // Gives the same sign as CompareTo, but never returns 0 for equal times. Equal
            // _lineNumber values give 1, so even a record compared with itself is reported as
            // greater.
            int i = DateTime.Compare(d1._timeJST, d2._timeJST);
            if (i == 0)
            {
                //同一のTimeを持つ場合、レコードの行番号を比較し、大きい方を高という評価にする
                if (d1._lineNumber < d2._lineNumber)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            // Different times return DateTime.Compare's result as is, which is any negative or
            // positive value rather than exactly −1 or 1.
            return i;
        }

        /// <summary>
        /// 速度を取得する
        /// </summary>
        /// <returns>速度</returns>
        public float GetSpeed()
        {
            // The raw value is clamped to 0–1800 tenths, so results run from 0.0 to 180.0. For
            // example, bytes 0x02 0x58 are 600 and give 60.0. A no-data field (0xFFFF) also gives
            // 180.0.
            return GetSpeedBinary(this._dataRow, ADDR_SPEED) / 10f;
        }

        /// <summary>
        /// エンジン回転数を取得する
        /// </summary>
        /// <returns>エンジン回転数</returns>
        public short GetEngineSpeed()
        {
            // Clamped to 0–10000. A no-data field returns 10000, the same as a reading at the cap.
            return GetEngineSpeedBinary(this._dataRow, ADDR_ENGINESPEED);
        }

        /// <summary>
        /// X加速度のバイナリ情報を10進数で取得する
        /// </summary>
        /// <returns>X加速度の10進数</returns>
        public short GetGxBinary()
        {
            // Raw two-byte value at offset 16. Signed decoding is left to
            // DataUtility.ConvertToDecimalG; Gy and Gz read offsets 18 and 20 the same way.
            return GetGBinary(this._dataRow, ADDR_GX);
        }

        /// <summary>
        /// Y加速度のバイナリ情報を10進数で取得する
        /// </summary>
        /// <returns>Y加速度の10進数</returns>
        public short GetGyBinary()
        {
            return GetGBinary(this._dataRow, ADDR_GY);
        }

        /// <summary>
        /// Z加速度のバイナリ情報を10進数で取得する
        /// </summary>
        /// <returns>Z加速度の10進数</returns>
        public short GetGzBinary()
        {
            return GetGBinary(this._dataRow, ADDR_GZ);
        }

        /// <summary>
        /// X加速度を取得する
        /// </summary>
        /// <returns>X加速度</returns>
        public double GetGx()
        {
            short dBinG = GetGxBinary();
            // VersionInfo.BinaryToGValue turns the raw count into G; GetGy and GetGz follow the
            // same two steps.
            return VersionInfo.BinaryToGValue(dBinG);
        }

        /// <summary>
        /// Y加速度を取得する
        /// </summary>
        /// <returns>Y加速度</returns>
        public double GetGy()
        {
            short dBinG = GetGyBinary();
            return VersionInfo.BinaryToGValue(dBinG);
        }

        /// <summary>
        /// Z加速度を取得する
        /// </summary>
        /// <returns>Z加速度</returns>
        public double GetGz()
        {
            short dBinG = GetGzBinary();
            return VersionInfo.BinaryToGValue(dBinG);
        }

        /// <summary>
        /// データ情報欄を取得する
        /// </summary>
        /// <returns>データ情報欄</returns>
        public byte[] GetData()
        {
            // Returns a new 6-byte array holding offsets 22–27, so callers may change it without
            // touching the stored row.
            byte[] byData = new byte[6];
            Array.Copy(this._dataRow, ADDR_DATA, byData, 0, byData.Length);
            return byData;
        }

        /// <summary>
        /// データ情報欄（BCD，1byte）を取得する
        /// </summary>
        /// <returns>データ情報欄（BCD，1byte）</returns>
        public string GetData_BCD1()
        {
            // Reads only offset 22. A BCD byte written in hex shows its two decimal digits, e.g.
            // 0x37 for 37.
            return DataUtility.toHexString(this._dataRow, ADDR_DATA, 1);
        }

        /// <summary>
        /// データ情報欄（BCD，4byte）を取得する
        /// </summary>
        /// <returns>データ情報欄（BCD，4byte）</returns>
        public string GetData_BCD4()
        {
            return DataUtility.toHexString(this._dataRow, ADDR_DATA, 4);
        }

        /// <summary>
        /// データ情報欄（Uint32）を取得する
        /// </summary>
        /// <returns>データ情報欄（Uint32）</returns>
        public UInt32 GetData_Uint()
        {
            // Reads offsets 22–25 through DataUtility.toUInt32; GetData_TotalMileage reads the
            // same bytes.
            return DataUtility.toUInt32(this._dataRow, ADDR_DATA);
        }

        /// <summary>
        /// データ情報欄（加速度）を取得する
        /// </summary>
        /// <returns>データ情報欄（加速度）</returns>
        public double GetData_GValue()
        {
            // Uses only the first two bytes of the data area, at offsets 22–23.
            short dBinG = GetGBinary(this._dataRow, ADDR_DATA);

            return VersionInfo.BinaryToGValue(dBinG);
        }

        /// <summary>
        /// データ情報欄（速度）を取得する
        /// </summary>
        /// <returns>データ情報欄（速度）</returns>
        public double GetData_Speed()
        {
            // Same clamping and no-data value as GetSpeed, so the result lies between 0.0 and
            // 180.0.
            return GetSpeedBinary(this._dataRow, ADDR_DATA) / 10f;
        }

        /// <summary>
        /// データ情報欄（エンジン回転数）を取得する
        /// </summary>
        /// <returns>データ情報欄（エンジン回転数）</returns>
        public double GetData_EngineSpeed()
        {
            // Clamped to 0–10000, with 10000 for no data, then widened to double.
            return GetEngineSpeedBinary(this._dataRow, ADDR_DATA);
        }

        /// <summary>
        /// データ情報欄（総走行距離）を取得する
        /// </summary>
        /// <returns>データ情報欄（総走行距離）</returns>
        public double? GetData_TotalMileage()
        {
            double? dMileage = null;

            UInt32 iMileage = DataUtility.toUInt32(this._dataRow, ADDR_DATA);
            // Values above 0x7FFFFFFF, which include the all-0xFF pattern, leave the result null.
            // Other values are tenths, so 123456 gives 12345.6.
            if (iMileage <= 2147483647)//0x7FFFFFFFより大きい場合はnullを返す
            {
                dMileage = iMileage / 10d;
            }

            return dMileage;
        }

        /// <summary>
        /// デイリーレポート情報欄を取得する
        /// </summary>
        /// <returns>デイリーレポート情報欄</returns>
        public byte GetDailyReportState_Data()
        {
            // Copies the single byte at offset 28. The car-state, SW and status getters below do
            // the same at offsets 29, 30 and 31.
            byte[] byData = new byte[1];
            Array.Copy(this._dataRow, ADDR_DAILYREPORT_STATE, byData, 0, byData.Length);
            return byData[0];
        }

        /// <summary>
        /// デイリーレポート情報欄を取得する
        /// </summary>
        /// <returns>デイリーレポート情報欄</returns>
        public DriveInfoSrc_DailyReportState GetDailyReportState()
        {
            // A plain cast: a byte with no named member still yields that numeric enum value
            // instead of failing. The other enum getters below behave the same way.
            return (DriveInfoSrc_DailyReportState)this.GetDailyReportState_Data();
        }

        /// <summary>
        /// 車両状態情報欄を取得する
        /// </summary>
        /// <returns>車両状態情報欄</returns>
        public byte GetCarState_Data()
        {
            byte[] byData = new byte[1];
            Array.Copy(this._dataRow, ADDR_CAR_STATE, byData, 0, byData.Length);
            return byData[0];
        }

        /// <summary>
        /// 車両状態情報欄を取得する
        /// </summary>
        /// <returns>車両状態情報欄</returns>
        public DriveInfoSrc_CarState GetCarState()
        {
            return (DriveInfoSrc_CarState)this.GetCarState_Data();
        }

        /// <summary>
        /// スイッチ情報欄を取得する
        /// </summary>
        /// <returns>スイッチ情報欄</returns>
        public byte GetSW_Data()
        {
            byte[] byData = new byte[1];
            Array.Copy(this._dataRow, ADDR_SW, byData, 0, byData.Length);
            return byData[0];
        }

        /// <summary>
        /// スイッチ情報欄を取得する
        /// </summary>
        /// <returns>スイッチ情報欄</returns>
        public DriveInfoSrc_SW GetSW()
        {
            return (DriveInfoSrc_SW)this.GetSW_Data();
        }

        /// <summary>
        /// ステータス情報欄を取得する
        /// </summary>
        /// <returns>ステータス情報欄</returns>
        public byte GetStatus_Data()
        {
            byte[] byData = new byte[1];
            Array.Copy(this._dataRow, ADDR_STATUS, byData, 0, byData.Length);
            return byData[0];
        }

        /// <summary>
        /// ステータス情報欄を取得する
        /// </summary>
        /// <returns>ステータス情報欄</returns>
        public DriveInfoSrc_Status GetStatus()
        {
            return (DriveInfoSrc_Status)this.GetStatus_Data();
        }

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// 入口情報情報欄を取得する
        /// </summary>
        /// <returns>入口情報情報欄</returns>
        public byte[] GetEntrancePike_Data()
        {
            // In pass-event rows the entrance area occupies offsets 16–21, the same bytes the Gx,
            // Gy and Gz getters read.
            byte[] byData = new byte[6];
            Array.Copy(this._dataRow, ADDR_ENTRANCE_PIKE, byData, 0, byData.Length);
            return byData;
        }

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// 入口情報情報の国コードを取得する
        /// </summary>
        /// <returns>入口情報情報の国コード</returns>
        public string GetEntrancePike_CountryCd()
        {
            //101_110110(固定)
            return "101110110";
        }

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// 入口情報情報の事業所コードを取得する
        /// </summary>
        /// <returns>入口情報情報の事業所コード</returns>
        public short GetEntrancePike_CompanyId()
        {
            byte[] byData = GetEntrancePike_Data();
            byte[] byCompanyId = new byte[2];
            // Keeps only the low four bits of byte 1 and all of byte 2, a 12-bit value; byte 1 =
            // 0x3A contributes 0x0A. DataUtility.toShort then reads the pair.
            byCompanyId[0] = (byte)(byData[1] & 0x0F); //bit4-15
            byCompanyId[1] = byData[2]; //bit0-15

            return DataUtility.toShort(byCompanyId, 0);
        }

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// 入口情報情報の路線コードを取得する
        /// </summary>
        /// <returns>入口情報情報の路線コード</returns>
        public short GetEntrancePike_LineNo()
        {
            //十進数3桁の路線コードを返却する
            byte[] byData = GetEntrancePike_Data();
            byte[] byLineNo = new byte[3];
            byLineNo[0] = byData[3]; //bit0-15
            byLineNo[1] = byData[4]; //bit0-15
            byLineNo[2] = byData[5]; //bit0-15
            string sLineNo = BitConverter.ToString(byLineNo).Replace("-", "").Substring(0, 3);

            return short.Parse(sLineNo); //十進数3桁の路線コード
        }

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// 入口情報情報のPike-Noを取得する
        /// </summary>
        /// <returns>入口情報情報のPike-No</returns>
        public short GetEntrancePike_PikeNo()
        {
            byte[] byData = GetEntrancePike_Data();
            byte[] byLineNo = new byte[3];
            byLineNo[0] = byData[3]; //bit0-15
            byLineNo[1] = byData[4]; //bit0-15
            byLineNo[2] = byData[5]; //bit0-15
            // Takes the last three of the same six digits, so 0x12 0x34 0x56 gives 456. Digits A–F
            // make short.Parse throw here too.
            string sPikeNo = BitConverter.ToString(byLineNo).Replace("-", "").Substring(3, 3);

            return short.Parse(sPikeNo); //十進数3桁の機器番号
        }

        /// <summary>
        /// 出口情報情報欄を取得する
        /// </summary>
        /// <returns>出口情報情報欄</returns>
        public byte[] GetExitPike_Data()
        {
            byte[] byData = new byte[6];
            // The exit area occupies offsets 22–27, the same bytes GetData returns.
            Array.Copy(this._dataRow, ADDR_EXIT_PIKE, byData, 0, byData.Length);
            return byData;
        }

        /// <summary>
        /// 出口情報情報の国コードを取得する
        /// </summary>
        /// <returns>出口情報情報の国コード</returns>
        public string GetExitPike_CountryCd()
        {
            //101_110110(固定)
            return "101110110";
        }

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// 出口情報情報の事業所コードを取得する
        /// </summary>
        /// <returns>出口情報情報の事業所コード</returns>
        public short GetExitPike_CompanyId()
        {
            byte[] byData = GetExitPike_Data();
            byte[] byCompanyId = new byte[2];
            // Same 12-bit extraction as the entrance company code, applied to the exit area.
            byCompanyId[0] = (byte)(byData[1] & 0x0F); //bit4-15
            byCompanyId[1] = byData[2]; //bit0-15

            return DataUtility.toShort(byCompanyId, 0);
        }

        /// <summary>
        /// 出口情報情報の路線コードを取得する
        /// </summary>
        /// <returns>出口情報情報の路線コード</returns>
        public short GetExitPike_LineNo()
        {
            //十進数3桁の路線コードを返却する
            byte[] byData = GetExitPike_Data();
            byte[] byLineNo = new byte[3];
            byLineNo[0] = byData[3]; //bit0-15
            byLineNo[1] = byData[4]; //bit0-15
            byLineNo[2] = byData[5]; //bit0-15
            // Same digit split as GetEntrancePike_LineNo, on offsets 25–27 of the row.
            string sLineNo = BitConverter.ToString(byLineNo).Replace("-", "").Substring(0, 3);

            return short.Parse(sLineNo); //十進数3桁の路線コード
        }

        /// <summary>
        /// データフォーマット_01（通過イベント情報）
        /// 出口情報情報のPike-Noを取得する
        /// </summary>
        /// <returns>出口情報情報のPike-No</returns>
        public short GetExitPike_PikeNo()
        {
            byte[] byData = GetExitPike_Data();
            byte[] byLineNo = new byte[3];
            byLineNo[0] = byData[3]; //bit0-15
            byLineNo[1] = byData[4]; //bit0-15
            byLineNo[2] = byData[5]; //bit0-15
            string sPikeNo = BitConverter.ToString(byLineNo).Replace("-", "").Substring(3, 3);

            return short.Parse(sPikeNo); //十進数3桁の機器番号
        }

        /// <summary>
        /// API-0121データフォーマット_83.xlsx
        /// データフォーマット_83（ドラレコ発動状態情報）
        /// サンプリングデータを10個取得する
        /// </summary>
        /// <returns>サンプリングデータ（時間，値）</returns>
        public Dictionary<float, double?> GetSampling()
        {
            // Keys are seconds relative to the event and values are decoded samples. A type1 not
            // handled below returns an empty dictionary.
            Dictionary<float, double?> dSampling = new Dictionary<float, double?>();

            #region 走行情報
            if (this._type1 == 0x81)
            {
                #region 速度
                // Ten speed samples sit two bytes apart at offsets 12–31, keyed −4.5, −4.0 … 0.0
                // (i = 9 gives −4.5 + 4.5 = 0). Multiples of 0.5 are exact in float, so lookups
                // with literal keys match.
                float fTimeSpeed = -4.5f;
                float fTimeDffSpeed = 0.5f;
                for (int i = 0; i < 10; i++)
                {
                    // The tenth sample, at offsets 30–31, overlaps the SW and status positions of
                    // the common layout; the same holds in every branch below.
                    ushort iDataAddr = (ushort)(ADDR_SAMPLING + 2 * i);
                    short? iSpeed = GetSpeedBinary_NoDataToNull(this._dataRow, iDataAddr);
                    // Unlike GetSpeed, a 0xFFFF sample becomes null instead of 180.0. Other
                    // samples are clamped to 0–1800 and divided by 10.
                    if (iSpeed != null) { dSampling[fTimeSpeed + (fTimeDffSpeed * i)] = iSpeed.Value / 10.0f; }
                    else
                    {
                        dSampling[fTimeSpeed + (fTimeDffSpeed * i)] = null;
                    }
                }
                #endregion
            }
            else if (this._type1 == 0x83)
            {
                #region エンジン回転数
                float fTimeEngineSpeed = -4.5f;
                float fTimeDffEngineSpeed = 0.5f;
                for (int i = 0; i < 10; i++)
                {
                    ushort iDataAddr = (ushort)(ADDR_SAMPLING + 2 * i);
                    short? iEngineSpeed = GetEngineSpeedBinary_NoDataToNull(this._dataRow, iDataAddr);
                    // Engine-speed samples keep their clamped raw value with no scaling, or null
                    // for 0xFFFF.
                    double? dEngineSpeed = iEngineSpeed == null ? (double?)null : iEngineSpeed.Value;
                    dSampling[fTimeEngineSpeed + (fTimeDffEngineSpeed * i)] = dEngineSpeed;
                }
                #endregion
            }
            #endregion
            #region G情報
            else if (this._type1 == 0x84)
            {
                #region Y方向のG
                // G samples are one second apart, keyed −9 to 0. They are divided by 100 instead
                // of going through BinaryToGValue, so raw 150 gives 1.5.
                float fTimeG = -9.0f;
                float fTimeDffG = 1.0f;
                for (int i = 0; i < 10; i++)
                {
                    ushort iDataAddr = (ushort)(ADDR_SAMPLING + 2 * i);
                    short iG = DataUtility.toShort(this._dataRow, iDataAddr);
                    dSampling[fTimeG + (fTimeDffG * i)] = iG / 100.0d;
                }
                #endregion
            }
            else if (this._type1 == 0x85)
            {
                #region X方向のG
                float fTimeG = -9.0f;
                float fTimeDffG = 1.0f;
                for (int i = 0; i < 10; i++)
                {
                    ushort iDataAddr = (ushort)(ADDR_SAMPLING + 2 * i);
                    // Same layout and scaling as the 0x84 branch.
                    short iG = DataUtility.toShort(this._dataRow, iDataAddr);
                    dSampling[fTimeG + (fTimeDffG * i)] = iG / 100.0d;
                }
                #endregion
            }
            #endregion

            return dSampling;
        }
        /// <summary>
        /// 速度のバイナリ情報を10進数で取得する
        /// </summary>
        /// <param name="data">運転情報</param>
        /// <param name="startAddr">スタート位置</param>
        /// <returns>データ欄の速度の10進数</returns>
        public static short GetSpeedBinary(Byte[] data, UInt16 startAddr)
        {
            // Defers to the nullable reader and replaces null with the no-data value below.
            short? wBinSpeed = GetSpeedBinary_NoDataToNull(data, startAddr);
            if (wBinSpeed != null)
            {
                return (short)wBinSpeed;
            }

            // Equals the clamp maximum, so a real reading at the cap and missing data look the
            // same to callers of this method.
            return 0x0708;//0708FF：　データなし
        }

        /// <summary>
        /// 速度のバイナリ情報を10進数で取得する。データ領域がFFの場合はNullを返す
        /// </summary>
        /// <param name="data">運転情報</param>
        /// <param name="startAddr">スタート位置</param>
        /// <returns>データ欄の速度の10進数</returns>
        public static short? GetSpeedBinary_NoDataToNull(Byte[] data, UInt16 startAddr)
        {
            short? wBinSpeed;

            Byte[] byBinSpeed = new Byte[2];
            Array.Copy(data, startAddr, byBinSpeed, 0, byBinSpeed.Length);

            // Only the exact pair 0xFF 0xFF counts as no data; 0xFF 0xFE is parsed as a number.
            if (byBinSpeed[0] == 0xFF && byBinSpeed[1] == 0xFF)
            {
                wBinSpeed = null; //0708FF：　データなし
            }
            else
            {
                // The two bytes' hex text, high byte first, is parsed as Int16. 0x80 0x00 becomes
                // −32768 and is clamped to 0; 0x08 0x00 is 2048 and becomes 1800.
                wBinSpeed = Convert.ToInt16(BitConverter.ToString(byBinSpeed).Replace("-", ""), 16);
                wBinSpeed = (short)Math.Min(Math.Max((int)wBinSpeed.Value, 0000), 0x0708); //0～0708
            }

            return wBinSpeed;
        }

        /// <summary>
        /// エンジン回転数のバイナリ情報を10進数で取得する
        /// </summary>
        /// <param name="data">運転情報</param>
        /// <param name="startAddr">スタート位置</param>
        /// <returns>データ欄のエンジン回転数の10進数</returns>
        public static short GetEngineSpeedBinary(Byte[] data, UInt16 startAddr)
        {
            short? wBinSpeed = GetEngineSpeedBinary_NoDataToNull(data, startAddr);
            if (wBinSpeed != null)
            {
                return (short)wBinSpeed;
            }

            return 0x2710;//2710FF：　データなし
        }

        /// <summary>
        /// エンジン回転数のバイナリ情報を10進数で取得する。データ領域がFFの場合はNullを返す
        /// </summary>
        /// <param name="data">運転情報</param>
        /// <param name="startAddr">スタート位置</param>
        /// <returns>データ欄のエンジン回転数の10進数</returns>
        public static short? GetEngineSpeedBinary_NoDataToNull(Byte[] data, UInt16 startAddr)
        {
            short? wBinSpeed;

            Byte[] byBinSpeed = new Byte[2];
            Array.Copy(data, startAddr, byBinSpeed, 0, byBinSpeed.Length);

            if (byBinSpeed[0] == 0xFF && byBinSpeed[1] == 0xFF)
            {
                wBinSpeed = null; //2710FF：　データなし
            }
            else
            {
                wBinSpeed = Convert.ToInt16(BitConverter.ToString(byBinSpeed).Replace("-", ""), 16);
                // 0x27 0x10 is the cap of 10000. Larger values, such as 0x30 0x00 (12288), are cut
                // down to it, and negatives are raised to 0.
                wBinSpeed = (short)Math.Min(Math.Max((int)wBinSpeed.Value, 0000), 0x2710); //0～2710
            }

            return wBinSpeed;
        }

        /// <summary>
        /// Gのバイナリ情報を10進数で取得する
        /// </summary>
        /// <param name="data">運転情報</param>
        /// <param name="startAddr">スタート位置</param>
        /// <returns>データ欄のGの10進数</returns>
        public static short GetGBinary(Byte[] data, UInt16 startAddr)
        {
            Byte[] byBinG = new Byte[2];
            Array.Copy(data, startAddr, byBinG, 0, byBinG.Length);

            // Byte order is high byte first, as in the speed readers.
            return DataUtility.ConvertToDecimalG(BitConverter.ToString(byBinG).Replace("-", ""));
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 運転情報Typeをセットする
        /// </summary>
        /// <param name="dataRow">運転情報(バイナリデータ1行分)</param>
        private void SetType(byte[] dataRow)
        {
            //運転情報Type1の取得
            byte[] type1 = new byte[1];
            // Type1 is byte 0 and Type2 is byte 1; both stay raw until ConvertType interprets
            // them.
            Array.Copy(dataRow, ADDR_TYPE1, type1, 0, type1.Length);
            this._type1 = type1[0];

            //運転情報Type2の取得
            byte[] type2 = new byte[1];
            Array.Copy(dataRow, ADDR_TYPE2, type2, 0, type2.Length);
            this._type2 = type2[0];
        }

        /// <summary>
        /// 運転情報Time(JST)をセットする
        /// </summary>
        /// <param name="dataRow">運転情報(バイナリデータ1行分)</param>
        /// <param name="fileVersion">SDメモリーカードにダウンロードしたファイルのバージョン</param>
        /// <param name="versionConditionInfo">ファイルバージョン別条件情報</param>
        private void SetTime(byte[] dataRow, string fileVersion, VersionCondtionInfo versionConditionInfo)
        {
            // 時間設定済みフラグを参照して、設定済み時間と未設定時間を判定
            if ((DataUtility.toByte(dataRow, ADDR_STATUS) & 0b0001_0000) == 0)
            {
                //バージョン別条件確認
                if (versionConditionInfo != null && versionConditionInfo.TimeCondition.ContainsKey(fileVersion))
                {
                    // Status bit 4 is clear here. A listed version with condition 0 uses
                    // toDateTimeJST. A listed version with any other value, an unlisted version or
                    // null condition info uses plain toDateTime.
                    if (versionConditionInfo.TimeCondition[fileVersion].Equals(0))
                    {
                        //バージョン=cpa000G0.bin以外は日本時間(9時間をたす)
                        this._timeJST = DataUtility.toDateTimeJST(dataRow, ADDR_TIME);
                    }
                    else
                    {
                        //バージョン=cpa000G0.binは世界標準時間
                        this._timeJST = DataUtility.toDateTime(dataRow, ADDR_TIME);
                    }
                }
                else
                {
                    //バージョン条件がない場合は日本時間とする
                    this._timeJST = DataUtility.toDateTime(dataRow, ADDR_TIME);
                }
            }
            else
            {
                // Status bit 4 is set: toDateTimeJST regardless of file version.
                this._timeJST = DataUtility.toDateTimeJST(dataRow, ADDR_TIME);
            }
        }

        /// <summary>
        /// 運転情報Longitude,Latitude（WGS84（100msec 単位））をセットする
        /// </summary>
        /// <param name="dataRow">運転情報(バイナリデータ1行分)</param>
        /// <param name="fileVersion">SDメモリーカードにダウンロードしたファイルのバージョン</param>
        /// <param name="versionConditionInfo">ファイルバージョン別条件情報</param>
        private void SetLocation(
            byte[] dataRow,
            string fileVersion,
            VersionCondtionInfo versionConditionInfo)
        {
            //経度の取得
            byte[] longitude = new byte[3];
            Array.Copy(dataRow, ADDR_LONGITUDE, longitude, 0, longitude.Length);
            // All three bytes 0xFF mean no value and leave the longitude null.
            if (BitConverter.ToString(longitude).Replace("-", "") == "FFFFFF")
            {
                this._longitudeWGS84_100msec = null;
            }
            else
            {
                int iLongitude = Convert.ToInt32(
                    BitConverter.ToString(longitude).Replace("-", ""), 16);
                //簡易計算式：
                //上位７ビットを捨てて、残りの値が分子の値大きいならマイナスに設定
                if ((iLongitude & (0x800000)) > 0)
                {
                    // The top bit of the 24-bit value is a sign flag, not two's complement.
                    // 0x800064 gives −(0x800064 − 0x800000) = −100, while 0x000064 gives 100.
                    this._longitudeWGS84_100msec = iLongitude - (0x800000);//分母10進数だと8388608;
                    this._longitudeWGS84_100msec = this._longitudeWGS84_100msec * -1;
                }
                else
                {
                    // Values without the sign bit are already non-negative and are kept as they
                    // are.
                    this._longitudeWGS84_100msec = iLongitude;
                }
            }

            //緯度の取得
            byte[] latitude = new byte[3];
            Array.Copy(dataRow, ADDR_LATITUDE, latitude, 0, latitude.Length);
            // Latitude uses the same no-data test and sign-flag decoding as longitude.
            if (BitConverter.ToString(latitude).Replace("-", "") == "FFFFFF")
            {
                this._latitudeWGS84_100msec = null;
            }
            else
            {
                int iLatitude = Convert.ToInt32(
                    BitConverter.ToString(latitude).Replace("-", ""), 16);

                //簡易計算式：上位７ビットを捨てて、残りの値が分子の値大きいならマイナスに設定
                if ((iLatitude & (0x800000)) > 0)
                {
                    this._latitudeWGS84_100msec = iLatitude - (0x800000);//分母10進数だと8388608
                    this._latitudeWGS84_100msec = this._latitudeWGS84_100msec * -1;
                }
                else
                {
                    this._latitudeWGS84_100msec = iLatitude;
                }
            }

            // Conversion needs both coordinates. If either is null, the other stays as decoded.
            if (this._longitudeWGS84_100msec != null
                && this._latitudeWGS84_100msec != null)
            {
                // 世界測地系に変更するかの判定
                if ((DataUtility.toByte(dataRow, ADDR_STATUS) & 0b0010_0000) == 0)
                {
                    // バージョン別条件確認
                    if (versionConditionInfo != null && versionConditionInfo.GeodeticCondition.ContainsKey(fileVersion))
                    {
                        // Status bit 5 is clear: convert only when the file version is listed with
                        // condition 0. An unlisted version or null condition info keeps the
                        // decoded values.
                        if (versionConditionInfo.GeodeticCondition[fileVersion].Equals(0))
                        {
                            //取得した緯度経度が未設定でない場合、測地系変換をおこなう
                            var valueAfterChange = MemoryCardUtil.ConvStringCoordJ2W(this._longitudeWGS84_100msec.Value, this._latitudeWGS84_100msec.Value);
                            //測地系変換
                            this._longitudeWGS84_100msec = valueAfterChange.Longitude;
                            this._latitudeWGS84_100msec = valueAfterChange.Latitude;
                        }
                    }
                    else
                    {
                        //バージョン条件がない場合はそのまま
                    }
                }
                else
                {
                    // 取得した緯度経度が未設定でない場合、測地系変換をおこなう
                    var valueAfterChange = MemoryCardUtil.ConvStringCoordJ2W(this._longitudeWGS84_100msec.Value, this._latitudeWGS84_100msec.Value);
                    // Status bit 5 is set: MemoryCardUtil.ConvStringCoordJ2W is applied whatever
                    // the file version.
                    this._longitudeWGS84_100msec = valueAfterChange.Longitude;
                    this._latitudeWGS84_100msec = valueAfterChange.Latitude;
                }
            }
        }

        /// <summary>
        /// 型式(バイナリデータ2Byte)
        /// </summary>
        /// <param name="type1">運転情報Type1</param>
        /// <param name="type2">運転情報Type2</param>
        /// <returns>型式</returns>
        private static DriveInfoType ConvertType(byte type1, byte type2)
        {
            // Every branch below overwrites this starting value.
            int type = 0xffff;

            byte[] checkType1 = new byte[] { type1 };
            byte[] convertToIntType = new byte[] { type1, type2 };
            // When DataUtility.IsNumeric rejects type1's hex text (a byte with A–F in it), each
            // byte's decimal value is padded to two digits and joined. 0xA1 0x02 gives 161 and 02,
            // so 16102.
            if (!DataUtility.IsNumeric(BitConverter.ToString(checkType1)))
            {
                string strType1 = Convert.ToInt32(BitConverter.ToString(new byte[] { convertToIntType[0] }), 16).ToString("00");
                string strType2 = Convert.ToInt32(BitConverter.ToString(new byte[] { convertToIntType[1] }), 16).ToString("00");

                type = Convert.ToInt32(strType1 + strType2);
            }
            // MZ系
            else if (type1 == 0x63)
            {
                // For 0x63, 0x61 and 0x84, the hex text of both bytes is read as decimal digits,
                // so 0x63 0x10 gives 6310. A type2 with A–F, such as 0x1A, makes Convert.ToInt32
                // throw FormatException.
                type = Convert.ToInt32(BitConverter.ToString(convertToIntType).Replace("-", string.Empty));
            }
            else if (type1 == 0x14)
            {
                // Type1 0x14 maps type2 0x00 to 14 and 0x02 to 15. Other type2 values are joined
                // as hex text, e.g. 0x14 0x05 gives 1405.
                if (type2 == 0x00) { type = 14; }
                else if (type2 == 0x02) { type = 15; }
                else { type = Convert.ToInt32(BitConverter.ToString(convertToIntType).Replace("-", string.Empty)); }
            }
            else if (type1 == 0x61)
            {
                type = Convert.ToInt32(BitConverter.ToString(convertToIntType).Replace("-", string.Empty));
            }
            else if (type1 == 0x84)
            {
                type = Convert.ToInt32(BitConverter.ToString(convertToIntType).Replace("-", string.Empty));
            }
            else
            {
                // All remaining type1 values use only type1, through DataUtility.bcd2Num; type2 is
                // ignored.
                type = DataUtility.bcd2Num(type1);
            }

            // Any result without a matching DriveInfoType member becomes None.
            if (Enum.IsDefined(typeof(DriveInfoType), type))
            {
                return (DriveInfoType)type;
            }

            return DriveInfoType.None;
        }
        #endregion
    }
}
