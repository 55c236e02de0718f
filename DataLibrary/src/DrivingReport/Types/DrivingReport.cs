using System.Collections.Generic;
using System.Xml.Serialization;

namespace DataLibrary.DrivingReport.Types
{
	/// <summary>
	/// 映像用ドラレコからの戻り値の月次安全運転診断データ用クラス
	/// </summary>
	[XmlRoot("driving_report")]
	public class DrivingReport
	{
		/// <summary>最新取得日</summary>
		[XmlAttribute("last_date")]
		public string LastDate { get; set; }

		/// <summary>月次安全運転診断データ</summary>
		[XmlElement("data")]
		public List<DailyDrivingReport> MonthlyDrivingReport { get; set; }
	}

	/// <summary>
	/// 安全運転診断用日次データ用クラス
	/// </summary>
	public class DailyDrivingReport
	{
		/// <summary>取得日</summary>
		[XmlAttribute("date")]
		public string Date { get; set; }

		/// <summary>集計総走行時間[秒]</summary>
		[XmlElement("total_time")]
		public int TotalTime { get; set; }

		/// <summary>加速発生回数</summary>
		[XmlElement("accel_count")]
		public int AccelCount { get; set; }

		/// <summary>制動発生回数</summary>
		[XmlElement("brake_count")]
		public int BrakeCount { get; set; }

		/// <summary>操舵発生回数</summary>
		[XmlElement("handle_count")]
		public int HandleCount { get; set; }

		/// <summary>車間距離回数</summary>
		[XmlElement("distance_count")]
		public int DistanceCount { get; set; }

		/// <summary>安定運転回数</summary>
		[XmlElement("stable_count")]
		public int StableCount { get; set; }

		/// <summary>加速スコア</summary>
		[XmlElement("accel_score")]
		public int AccelScore { get; set; }

		/// <summary>制動スコア</summary>
		[XmlElement("brake_score")]
		public int BrakeScore { get; set; }

		/// <summary>操舵スコア</summary>
		[XmlElement("handle_score")]
		public int HandleScore { get; set; }

		/// <summary>車間距離スコア</summary>
		[XmlElement("distance_score")]
		public int DistanceScore { get; set; }

		/// <summary>安定運転スコア</summary>
		[XmlElement("stable_score")]
		public int StableScore { get; set; }

		/// <summary>総合スコア</summary>
		[XmlElement("total_score")]
		public int TotalScore { get; set; }

		/// <summary>コメント</summary>
		[XmlElement("comment")]
		public string Comment { get; set; }
	}
}
