/*
 * Reads and writes the car-number settings file as a list of fixed 8-byte items. Each item holds
 * two group-code bytes, up to five payload bytes padded with 0xFF, and an XOR checksum of the
 * first seven bytes. Thirteen values are held as raw byte arrays: file information, company code,
 * car number, a password split over four 5-byte parts, five camera floats and a calibration byte.
 * The load methods split the file into items and SetByteData stores each one by group code. Save,
 * Equals and GetHashCode all serialize through GetOutputData, which walks DataType in order and
 * builds each item with CreateItemBytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DataLibrary.Util;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Util;

namespace SportsDriveRecorder.Types
{
	/// <summary>
	/// カーナンバー設定情報
	/// </summary>
	public class CarNumInfo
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
		/// 会社コードデータ
		/// </summary>
		private byte[] companyCD;
		/// <summary>
		/// 車ナンバーデータ
		/// </summary>
		private byte[] carNum;
		/// <summary>
		/// WiFi接続パスワードデータ
		/// </summary>
		private byte[] wifiPassword1;
		/// <summary>
		/// The password is spread over wifiPassword1 to wifiPassword4, five bytes each and 20 bytes
		/// in all; the first 0x00 marks where the text ends.
		/// </summary>
		private byte[] wifiPassword2;
		private byte[] wifiPassword3;
		private byte[] wifiPassword4;
		/// <summary>
		/// カメラ高さ
		/// </summary>
		private byte[] camHeight;
		/// <summary>
		/// カメラ前後位置
		/// </summary>
		private byte[] camPosition;
		/// <summary>
		/// カメラ撮影ヨー
		/// </summary>
		private byte[] camYaw;
		/// <summary>
		/// カメラ撮影ピッチ
		/// </summary>
		private byte[] camPitch;
		/// <summary>
		/// カメラ撮影ロール
		/// </summary>
		private byte[] camRoll;

		/// <summary>
		/// 設定初期化ファイル
		/// </summary>
		private byte[] camCalibration;

		/// <summary>
		/// グループ番号(ファイル情報)
		/// </summary>
		private readonly byte[] GRP_CD_FILE_INFO = { 0x00, 0x01 };
		/// <summary>
		/// グループ番号(会社CD)
		/// </summary>
		private readonly byte[] GRP_CD_COMPANY_CD = { 0x01, 0x02 };
		/// <summary>
		/// グループ番号(ナンバー)
		/// </summary>
		private readonly byte[] GRP_CD_CAR_NUM = { 0x01, 0x03 };
		/// <summary>
		/// グループ番号(WiFiパスワード1)
		/// </summary>
		private readonly byte[] GRP_CD_WIFI_PASSWORD1 = { 0x01, 0x55 };
		/// <summary>
		/// グループ番号(WiFiパスワード2)
		/// </summary>
		private readonly byte[] GRP_CD_WIFI_PASSWORD2 = { 0x01, 0x56 };
		/// <summary>
		/// グループ番号(WiFiパスワード3)
		/// </summary>
		private readonly byte[] GRP_CD_WIFI_PASSWORD3 = { 0x01, 0x57 };
		/// <summary>
		/// グループ番号(WiFiパスワード4)
		/// </summary>
		private readonly byte[] GRP_CD_WIFI_PASSWORD4 = { 0x01, 0x58 };
		/// <summary>
		/// グループ番号(カメラ高さ)
		/// </summary>
		private readonly byte[] GRP_CD_CAM_HEIGHT = { 0x01, 0x59 };
		/// <summary>
		/// グループ番号(カメラ前後位置)
		/// </summary>
		private readonly byte[] GRP_CD_CAM_POSITION = { 0x01, 0x60 };
		/// <summary>
		/// グループ番号(カメラ撮影ヨー)
		/// </summary>
		private readonly byte[] GRP_CD_CAM_YAW = { 0x01, 0x61 };
		/// <summary>
		/// グループ番号(カメラ撮影ピッチ)
		/// </summary>
		private readonly byte[] GRP_CD_CAM_PITCH = { 0x01, 0x62 };
		/// <summary>
		/// グループ番号(カメラ撮影ロール)
		/// </summary>
		private readonly byte[] GRP_CD_CAM_ROLL = { 0x01, 0x63 };
		/// <summary>
		/// グループ番号(設定初期化ファイル)
		/// </summary>
		private readonly byte[] GRP_CD_CAM_CALIBRATION = { 0x01, 0x69 };
		#endregion

		#region プロパティ
		/// <summary>
		/// ファイル情報データプロパティ
		/// </summary>
		public byte[] FileInfo
		{
			get { return fileInfo; }
			set { fileInfo = value; }
		}

		/// <summary>
		/// 会社コードデータプロパティ
		/// </summary>
		public byte[] CompanyCD
		{
			// None of these setters checks length, and CreateItemBytes has room for at most five
			// payload bytes.
			get { return companyCD; }
			set { companyCD = value; }
		}

		/// <summary>
		/// 車ナンバープロパティ
		/// </summary>
		public byte[] CarNum
		{
			get { return carNum; }
			set { carNum = value; }
		}

		/// <summary>
		/// WiFi接続パスワードプロパティ
		/// </summary>
		public string GetWifiPassword()
		{
			// Returns an empty string when part 1 is null; any later part that is null counts as
			// empty.
			string data = string.Empty;
			if (this.wifiPassword1 != null)
			{
				byte[] buff1 = this.wifiPassword1.Concat(this.wifiPassword2 ?? new byte[0]).ToArray();
				byte[] buff2 = (this.wifiPassword3 ?? new byte[0]).Concat(this.wifiPassword4 ?? new byte[0]).ToArray();
				byte[] result = buff1.Concat(buff2).ToArray();

				// The text ends at the first 0x00. For example, parts a b c d e and f g 00 FF FF
				// join into a..g 00 FF FF; the index found is 7, so "abcdefg" is returned.
				int count = Array.IndexOf(result, NUL);
				if (count >= 0)
				{
					result = result.Take(count).ToArray();
				}
				// Encoding.ASCII decodes any byte above 0x7F as '?'. A 20-byte password has no
				// 0x00 terminator, so all 20 bytes are decoded.
				data = System.Text.Encoding.ASCII.GetString(result);
			}

			return data;
		}
		public void SetWifiPassword(string value)
		{
			// A null or empty value sets part 1 to 00 FF FF FF FF and returns at once. Parts 2 to
			// 4 keep their earlier contents and are still saved, but GetWifiPassword stops at the
			// leading 0x00.
			if (string.IsNullOrEmpty(value))
			{
				this.wifiPassword1
					= new byte[] { NUL, NODATA, NODATA, NODATA, NODATA };
				return;
			}

			// Encoding.ASCII gives one byte per character and turns any non-ASCII character into
			// '?'.
			byte[] targetbytes = System.Text.Encoding.ASCII.GetBytes(value);
			// All four parts are rebuilt as 0xFF filler before copying, so bytes left over from an
			// earlier, longer password are cleared.
			this.wifiPassword1
				= new byte[] { NODATA, NODATA, NODATA, NODATA, NODATA };
			this.wifiPassword2
				= new byte[] { NODATA, NODATA, NODATA, NODATA, NODATA };
			this.wifiPassword3
				= new byte[] { NODATA, NODATA, NODATA, NODATA, NODATA };
			this.wifiPassword4
				= new byte[] { NODATA, NODATA, NODATA, NODATA, NODATA };

			int count = 0;
			// Byte n goes to part n/5 + 1 at index n % 5. The value may hold at most 20 bytes,
			// because a 21st byte would index past the end of part 4 and throw.
			foreach (byte target in targetbytes)
			{
				if (count < 5)
				{
					this.wifiPassword1[count] = targetbytes[count];
				}
				else if (count < 10)
				{
					this.wifiPassword2[count - 5] = targetbytes[count];
				}
				else if (count < 15)
				{
					this.wifiPassword3[count - 10] = targetbytes[count];
				}
				else
				{
					this.wifiPassword4[count - 15] = targetbytes[count];
				}
				count++;
			}

			// The first 0xFF after the text becomes the 0x00 terminator. For "abcdefg", part 1 is
			// full, so part 2 becomes f g 00 FF FF; a password of exactly 20 bytes gets no
			// terminator.
			count = Array.IndexOf(this.wifiPassword1, NODATA);
			if (count >= 0)
			{
				this.wifiPassword1[count] = NUL;
				return;
			}

			count = Array.IndexOf(this.wifiPassword2, NODATA);
			if (count >= 0)
			{
				this.wifiPassword2[count] = NUL;
				return;
			}

			count = Array.IndexOf(this.wifiPassword3, NODATA);
			if (count >= 0)
			{
				this.wifiPassword3[count] = NUL;
				return;
			}

			count = Array.IndexOf(this.wifiPassword4, NODATA);
			if (count >= 0)
			{
				this.wifiPassword4[count] = NUL;
				return;
			}
		}

		/// <summary>
		/// カメラ設置高さプロパティ
		/// </summary>
		public void SetCamHeight(float value)
		{
			// BitConverter returns the float in machine byte order, and reversing it puts the most
			// significant byte first on little-endian machines. For example, 1.0f there is 00 00
			// 80 3F and is stored as 3F 80 00 00.
			camHeight = BitConverter.GetBytes(value);
			Array.Reverse(camHeight);
		}

		/// <summary>
		/// カメラ前後位置
		/// </summary>
		public void SetCamPosition(float value)
		{
			// Stored the same way as the height; the camera fields have no getters, so their
			// values leave the object only through Save, Equals and GetHashCode.
			camPosition = BitConverter.GetBytes(value);
			Array.Reverse(camPosition);
		}

		/// <summary>
		/// カメラ撮影ヨー
		/// </summary>
		public void SetCamYaw(float value)
		{
			camYaw = BitConverter.GetBytes(value);
			Array.Reverse(camYaw);
		}

		/// <summary>
		/// カメラ撮影ピッチ
		/// </summary>
		public void SetCamPitch(float value)
		{
			camPitch = BitConverter.GetBytes(value);
			Array.Reverse(camPitch);
		}

		/// <summary>
		/// カメラ撮影ロール
		/// </summary>
		public void SetCamRoll(float value)
		{
			camRoll = BitConverter.GetBytes(value);
			Array.Reverse(camRoll);
		}

		/// <summary>
		/// 設定初期化ファイルプロパティ
		/// </summary>
		public void SetCamCalibration()
		{
			// The payload is a single 0x00, so the item is 01 69 00 FF FF FF FF with checksum 0x01
			// ^ 0x69 = 0x68, because the four 0xFF bytes cancel out.
			camCalibration = new byte[1];
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public CarNumInfo()
		{
			// Only file information is set at first; every other field is null and is left out of
			// the output until something sets it.
			fileInfo = new byte[2];
			fileInfo[0] = (byte)AppUtil.FileVersionMajorLorrato;
			fileInfo[1] = (byte)AppUtil.FileVersionMinorLorrato;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="f">ファイル情報</param>
		public CarNumInfo(byte[] f)
		{
			// Keeps the array f itself; if f is null, no file-information item is written.
			fileInfo = f;
		}
		#endregion

		#region メソッド
		/// <summary>
		/// カーナンバーファイルを読込む
		/// </summary>
		/// <param name="path">カーナンバーファイルのフルパス</param>
		public void Load_CARNUM(string path)
		{
			// 初期化
			fileInfo = null;
			// Every field is reset, so any value not present in this file ends up null and is left
			// out when the object is saved.
			companyCD = null;
			carNum = null;
			wifiPassword1 = null;
			wifiPassword2 = null;
			wifiPassword3 = null;
			wifiPassword4 = null;
			camHeight = null;
			camPosition = null;
			camYaw = null;
			camPitch = null;
			camRoll = null;
			camCalibration = null;

			byte[] buff = null;
			// ファイル読込
			using (FileStream fs = new FileStream(path, System.IO.FileMode.Open, FileAccess.Read))
			{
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
					// Items start at offset 24 and byte 8 gives their count, so a count of 3 reads
					// offsets 24, 32 and 40. The file must be at least 24 + 8 × count bytes long,
					// or Array.Copy throws.
					Array.Copy(buff, i, item, 0, ITEM_BYTE_COUNT);

					// データに設定
					SetByteData(item);
				}
			}
		}

		/// <summary>
		/// カーナンバーファイルの保存
		/// </summary>
		/// <param name="path">カーナンバーファイルのフルパス</param>
		public void Save(string path)
		{
			// Car number and company code are always written: when they are absent, zero arrays of
			// 4 and 2 bytes are stored in the object first. A 4-byte car number leaves byte 6 of
			// its item as 0xFF, which a later load reads back as a fifth byte, giving the same
			// item bytes.
			if (carNum == null) carNum = new byte[0x04];
			if (companyCD == null) companyCD = new byte[0x02];

			// 出力データ取得
			byte[] buff = GetOutputData();

			// ファイルが存在する場合は読取り専用属性を解除
			if (System.IO.File.Exists(path))
			{
				// The read-only flag is cleared because File.Create would otherwise refuse to
				// overwrite the file.
				System.IO.FileInfo fi = new System.IO.FileInfo(path);
				fi.Attributes = System.IO.FileAttributes.Normal;
			}

			// 出力
			using (BinaryWriter bw = new BinaryWriter(System.IO.File.Create(path)))
			{
				// Items are written from offset 0 with no header, which is the layout Load reads.
				bw.Write(buff, 0, buff.Length);

				// Pads with 0xFF up to CommonConst.FILE_SIZE_SETTING_WRITE bytes, and a negative
				// size writes nothing. Whole 8-byte runs of padding read back as group FF FF,
				// which SetByteData ignores.
				int blanksize = CommonConst.FILE_SIZE_SETTING_WRITE - buff.Length;
				byte[] blankbyte = { NODATA };
				for (int i = 0; i < blanksize; i++)
				{
					bw.Write(blankbyte);
				}

			}
		}

		/// <summary>
		/// Equality is on the serialized bytes, so a field stored with fewer bytes and padded by
		/// 0xFF equals one whose extra bytes are 0xFF.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (!(obj is CarNumInfo)) return false;

			CarNumInfo target = (CarNumInfo)obj;

			// Both objects are fully serialized on every call.
			byte[] data1 = this.GetOutputData();
			byte[] data2 = target.GetOutputData();

			return data1.SequenceEqual(data2);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Built the same way as the CarGroupInfo hash: start at 17, then apply
				// hash*31+byte for each output byte, wrapping under unchecked.
				int hash = 17;
				// The hash is built from the same bytes Equals compares, as in SettingSimplexInfo.
				foreach (byte b in this.GetOutputData())
				{
					hash = (hash * 31) + b;
				}
				return hash;
			}
		}


		/// <summary>
		/// 設定ファイルを読み込む
		/// </summary>
		/// <param name="path">ファイルのパス</param>
		public void Load(string path)
		{
			// 初期化
			fileInfo = null;
			// Clears all thirteen fields, then reads the file as items from offset 0 to the end
			// with no header, which is the layout Save writes.
			carNum = null;
			companyCD = null;
			wifiPassword1 = null;
			wifiPassword2 = null;
			wifiPassword3 = null;
			wifiPassword4 = null;
			camHeight = null;
			camPosition = null;
			camYaw = null;
			camPitch = null;
			camRoll = null;
			camCalibration = null;

			byte[] buff = null;
			// ファイル読込
			using (FileStream fs = new FileStream(path, System.IO.FileMode.Open, FileAccess.Read))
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
					// A file length that is not a multiple of eight makes the last Array.Copy
					// throw; 0xFF padding items are skipped by SetByteData.
					Array.Copy(buff, i, item, 0, ITEM_BYTE_COUNT);

					// データに設定
					SetByteData(item);
				}
			}
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// 出力データを生成する
		/// </summary>
		/// <returns>[out]出力データ</returns>
		private byte[] GetOutputData()
		{
			List<byte[]> list = new List<byte[]>();
			// DataType values come back in numeric order, so items go out as file information,
			// company code, car number, password parts 1 to 4, the camera values, then
			// calibration. Null fields are skipped, so a default-constructed object yields one
			// 8-byte item.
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
			// Each case pairs a field with its group code; a null field returns null, and that
			// item is dropped.
			switch (type)
			{
				case DataType.FileInfo:
					if (this.fileInfo != null)
					{
						hexData = CreateItemBytes(GRP_CD_FILE_INFO, fileInfo);
					}
					break;
				case DataType.CompanyCD:
					if (this.companyCD != null)
					{
						hexData = CreateItemBytes(GRP_CD_COMPANY_CD, companyCD);
					}
					break;
				case DataType.CarNum:
					if (this.carNum != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAR_NUM, carNum);
					}
					break;
				case DataType.WifiPassWord1:
					if (this.wifiPassword1 != null)
					{
						hexData = CreateItemBytes(GRP_CD_WIFI_PASSWORD1, wifiPassword1);
					}
					break;
				case DataType.WifiPassWord2:
					if (this.wifiPassword2 != null)
					{
						hexData = CreateItemBytes(GRP_CD_WIFI_PASSWORD2, wifiPassword2);
					}
					break;
				case DataType.WifiPassWord3:
					if (this.wifiPassword3 != null)
					{
						hexData = CreateItemBytes(GRP_CD_WIFI_PASSWORD3, wifiPassword3);
					}
					break;
				case DataType.WifiPassWord4:
					if (this.wifiPassword4 != null)
					{
						hexData = CreateItemBytes(GRP_CD_WIFI_PASSWORD4, wifiPassword4);
					}
					break;
				case DataType.CamHeight:
					if (this.camHeight != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAM_HEIGHT, camHeight);
					}
					break;
				case DataType.CamPosition:
					if (this.camPosition != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAM_POSITION, camPosition);
					}
					break;
				case DataType.CamYaw:
					if (this.camYaw != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAM_YAW, camYaw);
					}
					break;
				case DataType.CamPitch:
					if (this.camPitch != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAM_PITCH, camPitch);
					}
					break;
				case DataType.CamRoll:
					if (this.camRoll != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAM_ROLL, camRoll);
					}
					break;
				case DataType.CamCalibration:
					if (this.camCalibration != null)
					{
						hexData = CreateItemBytes(GRP_CD_CAM_CALIBRATION, camCalibration);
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
				// Unused payload bytes stay 0xFF; a 4-byte camera value leaves byte 6 as filler.
				target.Add(NODATA);
			}

			// グループ番号設定　2byte
			int bcdCount = 0;
			target[bcdCount++] = groupCd[0];
			target[bcdCount++] = groupCd[1];

			// 設定値データ
			foreach (byte val in param)
			{
				// Payload bytes fill indexes 2 to 6, and the checksum written next occupies index
				// 7.
				target[bcdCount++] = val;
			}

			// チェックサム設定　←最後
			target[target.Count - 1] = CalculateCheckSum(target.ToArray<byte>(), 7);

			// For example, company code 00 00 gives 01 02 00 00 FF FF FF and the checksum
			// 0x01^0x02^0xFF^0xFF^0xFF = 0xFC.
			return target.ToArray();
		}

		/// <summary>
		/// データをクラスに設定
		/// </summary>
		/// <param name="item">読込みデータ</param>
		private bool SetByteData(byte[] item)
		{
			// Returns false for a wrong length, a checksum mismatch or an unknown group code; a
			// field changes only on success.
			if (item.Length != ITEM_BYTE_COUNT)
			{
				return false;
			}

			try
			{
				// チェックサム確認
				byte chkSum = CalculateCheckSum(item, 7);
				// The checksum is the XOR of bytes 0 to 6, matching what CreateItemBytes writes.
				if (chkSum != item.Last()) return false;

				byte[] groupCd = new byte[2];
				Array.Copy(item, 0, groupCd, 0, 2);

				// Group codes are compared in turn; when a code repeats in the file, the last item
				// read wins.
				if (groupCd.SequenceEqual(this.GRP_CD_FILE_INFO))
				{
					// ファイル情報
					byte[] val = new byte[2];
					Array.Copy(item, 2, val, 0, val.Length);

					fileInfo = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_COMPANY_CD))
				{
					// 会社CD
					byte[] val = new byte[2];
					// Payload length depends on the group: 2 bytes for file information and
					// company code, 5 for the car number and the password parts, 4 for the camera
					// floats and 1 for calibration. Any bytes after the payload in the item are
					// dropped.
					Array.Copy(item, 2, val, 0, val.Length);

					companyCD = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAR_NUM))
				{
					// カーナンバー
					byte[] val = new byte[5];
					Array.Copy(item, 2, val, 0, val.Length);

					carNum = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_WIFI_PASSWORD1))
				{
					// WiFiパスワード1
					byte[] val = new byte[5];
					Array.Copy(item, 2, val, 0, val.Length);

					wifiPassword1 = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_WIFI_PASSWORD2))
				{
					// WiFiパスワード2
					byte[] val = new byte[5];
					Array.Copy(item, 2, val, 0, val.Length);

					wifiPassword2 = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_WIFI_PASSWORD3))
				{
					// WiFiパスワード3
					byte[] val = new byte[5];
					Array.Copy(item, 2, val, 0, val.Length);

					wifiPassword3 = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_WIFI_PASSWORD4))
				{
					// WiFiパスワード4
					byte[] val = new byte[5];
					Array.Copy(item, 2, val, 0, val.Length);

					wifiPassword4 = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAM_HEIGHT))
				{
					// カメラ高さ
					byte[] val = new byte[4];
					Array.Copy(item, 2, val, 0, val.Length);

					camHeight = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAM_POSITION))
				{
					// カメラ前後位置
					byte[] val = new byte[4];
					Array.Copy(item, 2, val, 0, val.Length);

					camPosition = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAM_YAW))
				{
					// カメラ撮影ヨー
					byte[] val = new byte[4];
					Array.Copy(item, 2, val, 0, val.Length);

					camYaw = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAM_PITCH))
				{
					// カメラ撮影ピッチ
					byte[] val = new byte[4];
					Array.Copy(item, 2, val, 0, val.Length);

					camPitch = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAM_ROLL))
				{
					// カメラ撮影ロール
					byte[] val = new byte[4];
					Array.Copy(item, 2, val, 0, val.Length);

					camRoll = val;
				}
				else if (groupCd.SequenceEqual(this.GRP_CD_CAM_CALIBRATION))
				{
					// 設定初期化ファイル
					byte[] val = new byte[1];
					Array.Copy(item, 2, val, 0, val.Length);

					camCalibration = val;
				}
				else
				{
					// Unknown codes, including all-0xFF padding, are ignored.
					return false;
				}
			}
			catch (Exception ex)
			{
				// An exception is logged as a warning plus debug detail, and the item is skipped.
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
			if (size == 0)
			{
				return NUL;
			}

			// The result is the XOR of the first size bytes; a size of 0 returns 0x00 without
			// reading p.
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
			/// 会社CD
			/// </summary>
			, CompanyCD = 1
			/// <summary>
			/// カーナンバー
			/// </summary>
			, CarNum = 2
			/// <summary>
			/// WiFiパスワード1
			/// </summary>
			, WifiPassWord1 = 3
			/// <summary>
			/// WiFiパスワード2
			/// </summary>
			, WifiPassWord2 = 4
			/// <summary>
			/// WiFiパスワード3
			/// </summary>
			, WifiPassWord3 = 5
			/// <summary>
			/// WiFiパスワード4
			/// </summary>
			, WifiPassWord4 = 6
			/// <summary>
			/// カメラ高さ
			/// </summary>
			, CamHeight = 7
			/// <summary>
			/// カメラ前後位置
			/// </summary>
			, CamPosition = 8
			/// <summary>
			/// カメラ撮影ヨー
			/// </summary>
			, CamYaw = 9
			/// <summary>
			/// カメラ撮影ピッチ
			/// </summary>
			, CamPitch = 10
			/// <summary>
			/// カメラ撮影ロール
			/// </summary>
			, CamRoll = 11
			/// <summary>
			/// 設定初期化ファイル
			/// </summary>
			, CamCalibration = 12

		}
		#endregion
	}
}
