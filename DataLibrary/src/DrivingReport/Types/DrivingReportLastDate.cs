using System.Xml.Serialization;

namespace DataLibrary.DrivingReport.Types
{
	/// <summary>
	/// 映像用ドラレコからの戻り値の月次安全運転診断データ用クラス(最終取得日情報)
	/// </summary>
	[XmlRoot("driving_report")]
	public class DrivingReportLastDate
	{
		/// <summary>最新取得日</summary>
		[XmlAttribute("last_date")]
		public string LastDate { get; set; }
	}
}
