using System;

namespace DataLibrary.MemoryCard.Types
{
	/// <summary>
	/// SW状態 (MemoryCard API仕様 1.8.0 準拠)
	/// </summary>
	[Flags]
	public enum DriveInfoSrc_SW : Byte
	{
		/// <summary>D1</summary>
		D1 = 0x01,

		/// <summary>D2</summary>
		D2 = 0x02,

		/// <summary>D3</summary>
		D3 = 0x04,

		/// <summary>D4</summary>
		D4 = 0x08,

		/// <summary>ACC</summary>
		ACC = 0x10,

		/// <summary>IG</summary>
		IG = 0x20,

		/// <summary>DO1</summary>
		DO1 = 0x40,
	}

	/// <summary>
	///車両状態(1.8.0 準拠)
	/// </summary>
	[Flags]
	public enum DriveInfoSrc_CarState : Byte
	{
		/// <summary>緊急車両</summary>
		Emergency = 0x01,

		/// <summary>ハイヤー</summary>
		Hired = 0x02,

		/// <summary>高速</summary>
		Highway = 0x10,

		/// <summary>有料</summary>
		Toll = 0x30,

		/// <summary>目的</summary>
		Purpose = 0x20,
	}

	/// <summary>
	///ステータス状態(以下非準拠)
	/// </summary>
	[Flags]
	public enum DriveInfoSrc_Status : Byte
	{
		/// <summary>GPS</summary>
		GPS = 0x04,

		/// <summary>GPS2</summary>
		GPS2 = 0x02,

		/// <summary>449MHz接続</summary>
		Connect = 0x08,

		/// <summary>ACC=ON</summary>
		PowerDown = 0x01,
	}

	/// <summary>
	/// 日始め終わり状態(デセッション用。日別運転データ用は0や9。)
	/// </summary>
	[Flags]
	public enum DriveInfoSrc_DailyReportState : byte
	{
		/// <summary>なし</summary>
		None = 0,

		/// <summary>休憩時間</summary>
		RestTime = 0x01,

		/// <summary>手待ち時間(仮眠尺)</summary>
		Standby = 0x02,

		/// <summary>荷積み時間</summary>
		Nizumi = 0x04,

		/// <summary>荷卸し時間</summary>
		Nioroshi = 0x08,

		/// <summary>日始め終わり</summary>
		StartEnd= 0x10,
	}
}
