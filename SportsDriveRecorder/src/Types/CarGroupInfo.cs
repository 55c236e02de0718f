/*
 * Reads and writes a binary settings file made of fixed 8-byte items. Each item holds a two-byte
 * group code, up to five payload bytes padded with 0xFF, and a last byte that is the XOR of the
 * first seven. Two values are kept as raw arrays: the file-information bytes and the
 * car-management bytes. Load_CARGROUP and Load split a file into items and pass each one to
 * SetByteData, which checks the XOR and stores the payload by group code. Save, Equals and
 * GetHashCode all go through GetOutputData, which rebuilds the item list in DataType order via
 * GetDataToBcd and CreateItemBytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataLibrary.Util;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Util;

namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// グループ別設定情報
    /// </summary>
    public class CarGroupInfo
    {
        #region 定数
        /// <summary>
        /// アイテム1データのバイト数
        /// </summary>
        private const int ITEM_BYTE_COUNT = 8;
        /// <summary>
        /// データ無し
        /// </summary>
        private const byte NODATA = 0xFF;
        /// <summary>
        /// NULL
        /// </summary>
        private const byte NUL = 0x00;
        #endregion

        #region メンバー変数
        /// <summary>
        /// ファイル情報データ
        /// </summary>
        private byte[] fileInfo;
        /// <summary>
        /// 車両管理データ
        /// </summary>
        private byte[] carManage;

        /// <summary>
        /// グループ番号(ファイル情報)
        /// </summary>
        private readonly byte[] GRP_CD_FILE_INFO = { 0x00, 0x01 };
        /// <summary>
        /// グループ番号(車両管理)
        /// </summary>
        private readonly byte[] GRP_CD_CAR_MANAGE = { 0x01, 0x08 };
        #endregion

        #region プロパティ
        /// <summary>
        /// ファイル情報データプロパティ
        /// </summary>
        public byte[] FileInfo
        {
            get { return fileInfo; }
            // No length check is made here; CreateItemBytes has room for at most five payload
            // bytes between the group code and the checksum slot.
            set { fileInfo = value; }
        }

        /// <summary>
        /// 車両管理データプロパティ
        /// </summary>
        public byte[] CarManage
        {
            get { return carManage; }
            set { carManage = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CarGroupInfo()
        {
            // At first only the file-information item is set; carManage stays null until it is
            // loaded, assigned or filled in by Save.
            fileInfo = new byte[2];
            fileInfo[0] = (byte)AppUtil.FileVersionMajorLorrato;
            fileInfo[1] = (byte)AppUtil.FileVersionMinorLorrato;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="f">ファイル情報</param>
        public CarGroupInfo(byte[] f)
        {
            // The caller's array is stored as is, so later changes to it show here.
            fileInfo = f;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// グループ別設定ファイルを読込む
        /// </summary>
        /// <param name="path">グループ別設定ファイルのフルパス</param>
        public void Load_CARGROUP(string path)
        {
            // 初期化
            fileInfo = null;
            // Both fields are cleared first, so a group missing from the file stays null and
            // GetOutputData then leaves it out.
            carManage = null;

            byte[] buff = null;
            // ファイル読込
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // The buffer is sized from fs.Length; a file shorter than nine bytes makes the
                // item-count read below throw.
                buff = new byte[fs.Length];
                fs.Read(buff, 0, buff.Length);
            }

            if (buff != null)
            {
                // アイテム数取得
                int item_count = buff[8];

                // アイテム数文をループ
                for (int i = 24; i < (24 + (item_count * ITEM_BYTE_COUNT)); i += ITEM_BYTE_COUNT)
                {
                    // アイテム一つ分のデータを取り出す
                    byte[] item = new byte[ITEM_BYTE_COUNT];
                    // Item k starts at 24 + 8k, so a count of 2 visits offsets 24 and 32. The file
                    // must hold at least 24 + 8 × count bytes or Array.Copy throws, and a single
                    // count byte allows at most 255 items.
                    Array.Copy(buff, i, item, 0, ITEM_BYTE_COUNT);

                    // データに設定
                    SetByteData(item);
                }
            }
        }

        /// <summary>
        /// グループ別設定ファイルの保存
        /// </summary>
        /// <param name="path">グループ別設定ファイルのフルパス</param>
        public void Save(string path)
        {
            // A car-management item is always written: if none was loaded or set, five zero bytes
            // are stored in the object, giving the item 01 08 00 00 00 00 00 09 (0x01 ^ 0x08 =
            // 0x09).
            if (carManage == null) carManage = new byte[0x05];

            // 出力データ取得
            byte[] buff = GetOutputData();

            // ファイルが存在する場合は読取り専用属性を解除
            if (System.IO.File.Exists(path))
            {
                // File.Create refuses to overwrite a read-only file, so the attributes are reset
                // to Normal first; this also drops any other attributes the file had.
                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                fi.Attributes = System.IO.FileAttributes.Normal;
            }

            // 出力
            using (BinaryWriter bw = new BinaryWriter(System.IO.File.Create(path)))
            {
                // Items are written from offset 0 with no header, which is the layout Load reads,
                // not the one Load_CARGROUP expects.
                bw.Write(buff, 0, buff.Length);

                // The file is padded with 0xFF up to CommonConst.FILE_SIZE_SETTING_WRITE bytes; if
                // the items already reach that size, blanksize is zero or negative and no padding
                // is written.
                int blanksize = CommonConst.FILE_SIZE_SETTING_WRITE - buff.Length;
                byte[] blankbyte = { NODATA };
                for (int i = 0; i < blanksize; i++)
                {
                    // Each 8-byte run of padding reads back harmlessly. The XOR of seven 0xFF
                    // bytes is 0xFF, which matches the last byte, but the group code FF FF is
                    // unknown, so SetByteData returns false and nothing changes.
                    bw.Write(blankbyte);
                }
            }
        }

        /// <summary>
        /// Two objects are equal when they serialize to the same item bytes, so a 4-byte payload
        /// equals a 5-byte one ending in 0xFF, because both fill the item the same way.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is CarGroupInfo)) return false;

            CarGroupInfo target = (CarGroupInfo)obj;

            // Every call rebuilds the output of both objects, so each comparison costs two full
            // serializations.
            byte[] data1 = this.GetOutputData();
            byte[] data2 = target.GetOutputData();

            return data1.SequenceEqual(data2);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The hash starts at 17 and folds in each output byte as hash*31+b, and unchecked
                // lets the multiply wrap. For example, bytes 00 01 give (17*31+0)*31+1 = 16338.
                int hash = 17;
                // The hash is built from the same bytes Equals compares, as in SettingSimplexInfo.
                foreach (byte b in this.GetOutputData())
                {
                    hash = (hash * 31) + b;
                }
                return hash;
            }
        }
        #endregion

        #region プライベートメソッド 
        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        public void Load(string path)
        {
            // 初期化
            fileInfo = null;
            // Unlike Load_CARGROUP, this reads items from offset 0 to the end of the file with no
            // header or count, which matches what Save writes.
            carManage = null;

            byte[] buff = null;
            // ファイル読込
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                buff = new byte[fs.Length];
                fs.Read(buff, 0, buff.Length);
            }

            if (buff != null)
            {
                // アイテム数文をループ
                for (int i = 0; i < buff.Length; i += ITEM_BYTE_COUNT)
                {
                    // アイテム一つ分のデータを取り出す
                    byte[] item = new byte[ITEM_BYTE_COUNT];
                    // The file length must be a multiple of eight, or the last Array.Copy throws;
                    // padding items are skipped by SetByteData.
                    Array.Copy(buff, i, item, 0, ITEM_BYTE_COUNT);

                    // データに設定
                    SetByteData(item);
                }
            }
        }

        /// <summary>
        /// 出力データを生成する
        /// </summary>
        /// <returns>[out]出力データ</returns>
        private byte[] GetOutputData()
        {
            List<byte[]> list = new List<byte[]>();
            // Enum.GetValues returns the values in numeric order, so file information comes first
            // and car management second. Null fields are skipped, so the result is 0, 8 or 16
            // bytes long.
            foreach (DataType type in Enum.GetValues(typeof(DataType)))
            {
                byte[] data = GetDataToBcd(type);
                if (data != null)
                {
                    list.Add(data);
                }
            }

            // リストを配列にコピーする
            byte[] dataList = new byte[list.Count * ITEM_BYTE_COUNT];
            int idx = 0;
            foreach (byte[] data in list)
            {
                // Every item from CreateItemBytes is exactly eight bytes long, so the copy offsets
                // run 0, 8, 16 and so on.
                Array.Copy(data, 0, dataList, idx, ITEM_BYTE_COUNT);
                idx += ITEM_BYTE_COUNT;
            }

            return dataList;
        }

        /// <summary>
        /// 指定されたデータをBCDに変換して返却する
        /// </summary>
        /// <param name="type">データ種別</param>
        /// <returns>[out]BCDに変換された引数に該当するデータ</returns>
        private byte[] GetDataToBcd(DataType type)
        {
            byte[] hexData = null;
            // The field bytes go into the item unchanged; a null field returns null, so
            // GetOutputData leaves that type out.
            switch (type)
            {
                case DataType.FileInfo:
                    if (this.fileInfo != null)
                    {
                        hexData = CreateItemBytes(GRP_CD_FILE_INFO, fileInfo);
                    }
                    break;
				case DataType.CarManage:
					if (this.carManage != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAR_MANAGE, carManage);
					}
					break;
				default:
					break;
            }

            return hexData;
        }

        /// <summary>
        /// アイテムデータを作成
        /// </summary>
        /// <param name="groupCd">グループCD</param>
        /// <param name="param">設定値</param>
        /// <returns>アイテムデータ</returns>
        private byte[] CreateItemBytes(byte[] groupCd, byte[] param)
        {
            // 初期化
            List<byte> target = new List<byte>();

            // アイテム1件分の領域確保
            for (int i = 0; i < ITEM_BYTE_COUNT; i++)
            {
                // All eight bytes start as 0xFF, so any payload bytes not supplied stay 0xFF; a
                // two-byte file-information payload leaves bytes 4 to 6 as filler.
                target.Add(NODATA);
            }

            // グループ番号設定　2byte
            int bcdCount = 0;
            target[bcdCount++] = groupCd[0];
            target[bcdCount++] = groupCd[1];

            // 設定値データ
            foreach (byte val in param)
            {
                // The payload fills bytes from index 2 onward; only five bytes fit before the
                // checksum slot at index 7.
                target[bcdCount++] = val;
            }

            // チェックサム設定　←最後
            target[target.Count - 1] = CalculateCheckSum(target.ToArray<byte>(), 7);

            // Byte 7 now holds the XOR of bytes 0 to 6. For example, group 00 01 with payload 02
            // 03 gives 00 01 02 03 FF FF FF, and the checksum is 00^01^02^03^FF^FF^FF = 0xFF.
            return target.ToArray();
        }

        /// <summary>
        /// データをクラスに設定
        /// </summary>
        private bool SetByteData(byte[] item)
        {
            // Returns true only when the length, checksum and group code all match and the payload
            // has been stored; otherwise no field changes.
            if (item.Length != ITEM_BYTE_COUNT)
            {
                return false;
            }

            try
            {
                // チェックサム確認
                byte chkSum = CalculateCheckSum(item, 7);
                // The last byte must equal the XOR of bytes 0 to 6, the same rule CreateItemBytes
                // uses when writing.
                if (chkSum != item.Last()) return false;

                byte[] groupCd = new byte[2];
                Array.Copy(item, 0, groupCd, 0, 2);

                // A later item with the same group code overwrites an earlier one, so when codes
                // repeat, the last item in the file wins.
                if (groupCd.SequenceEqual(this.GRP_CD_FILE_INFO))
                {
                    // ファイル情報
                    byte[] val = new byte[2];
                    // Only payload bytes 2 and 3 are kept; the 0xFF filler after them is dropped.
                    Array.Copy(item, 2, val, 0, val.Length);

                    fileInfo = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAR_MANAGE))
				{
					// 車両管理
					byte[] val = new byte[5];
					// Bytes 2 to 6 are kept, including any 0xFF filler among them.
					Array.Copy(item, 2, val, 0, val.Length);

					carManage = val;
				}
				else
				{
					// Unknown group codes, such as the all-0xFF padding that Save writes, are
					// ignored.
					return false;
				}
            }
            catch (Exception ex)
            {
                // Any exception is logged as a warning with the method name and message, plus
                // debug detail, and the item is skipped instead of stopping the load.
                Loggers loggers = new Loggers();
                loggers.Warn(String.Format("{0} 警告内容:{1}", Loggers.GetMethodName(), ex.Message));
                loggers.Debug(ex);
				return false;
			}

            return true;
        }

        /// <summary>
        /// チェックサム計算
        /// </summary>
        /// <param name="p">データ</param>
        /// <param name="size">データサイズ</param>
        /// <returns>チェックサム値</returns>
        private byte CalculateCheckSum(byte[] p, int size)
        {
            // A size of 0 yields 0x00 without reading p.
            if (size == 0)
            {
                return NUL;
            }

            // The result is the XOR of p[0] through p[size-1], so p must hold at least size bytes.
            // For example, 01 08 00 00 00 00 00 gives 0x09.
            byte ret = p[0];
            for (int i = 1; i < size; i++)
            {
                ret ^= p[i];
            }
            return ret;
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// データ種別
        /// </summary>
        private enum DataType
        {
            /// <summary>
            /// ファイル情報
            /// </summary>
            FileInfo = 0
            /// <summary>
            /// 車両管理機能
            /// </summary>
            , CarManage = 1
        }
        #endregion
    }
}
