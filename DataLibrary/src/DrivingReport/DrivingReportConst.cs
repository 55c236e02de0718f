/*
 * Holds fixed values for a driving daily report: a check-item enum, a report tag name and the
 * message texts. The enum's five members after None (accelerator, brake, steering, following
 * distance, stability) match the five improvement/decline comment pairs and the five advice
 * groups. Total-score comments come in four rank groups, S, A, B and C, each preceded by a
 * score-range comment. The class has only constants and no logic, so nothing here chooses between
 * the strings.
 */
namespace DataLibrary.DrivingReport
{
    /// <summary>
    /// 運転日報に関する定数クラス
    /// </summary>
    public class DrivingReportConst
    {
        /// <summary>
        /// チェック項目列挙型
        /// </summary>
        public enum CheckItem
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,

            /// <summary>
            /// アクセル
            /// </summary>
            Accel = 1,

            /// <summary>
            /// ブレーキ
            /// </summary>
            Brake = 2,

            /// <summary>
            /// ハンドル
            /// </summary>
            Handle = 3,

            /// <summary>
            /// 車間距離
            /// </summary>
            Distance = 4,

            /// <summary>
            /// 安定
            /// </summary>
            Stable = 5
        }

        /// <summary>
        /// 運転日報タグ名
        /// </summary>
        public const string DRIVING_REPORT_FILE_TAG_NAME = "DrivingReport";

        /// <summary>
        /// totalScoreコメント（Sランク）
        /// </summary>
        // 90～100
        public const string TOTAL_SCORE_COMMENT_S_01 = "すばらしい運転技術です。他の人にも教えてあげましょう。";
        /// <summary>
        /// S-rank comments carry two-digit suffixes _01 to _10. Every rank group keeps exactly
        /// these ten suffixes, so any number from 1 to 10 formatted as two digits names an existing
        /// constant in any rank.
        /// </summary>
        public const string TOTAL_SCORE_COMMENT_S_02 = "最高ランクの運転です。みんなに自慢できる運転技術です。";
        public const string TOTAL_SCORE_COMMENT_S_03 = "すばらしい運転技術です。あなたの助手席に乗ると感銘を受ける人も多いでしょう。";
        public const string TOTAL_SCORE_COMMENT_S_04 = "理想的です。そのまま維持しましょう。";
        public const string TOTAL_SCORE_COMMENT_S_05 = "運転技術が特に優れています。";
        public const string TOTAL_SCORE_COMMENT_S_06 = "運転技術が秀でています。";
        public const string TOTAL_SCORE_COMMENT_S_07 = "最高水準な運転技術に達しています。";
        /// <summary>
        /// The _08 entry of each rank names a driver level: gold here, blue for A, green for B and
        /// paper for C. Read together, the four _08 strings form a graded series across the ranks.
        /// </summary>
        public const string TOTAL_SCORE_COMMENT_S_08 = "ゴールドドライバレベルです。そのまま維持してください。";
        public const string TOTAL_SCORE_COMMENT_S_09 = "素晴らしい運転技術です。ご家族の誇り、子供のお手本です。";
        public const string TOTAL_SCORE_COMMENT_S_10 = "運転のお手本です。素晴らしい運転技術を持っていますね。";

        /// <summary>
        /// totalScoreコメント（Aランク）
        /// </summary>
        // 70～90
        public const string TOTAL_SCORE_COMMENT_A_01 = "まずまずの運転技術です。";
        /// <summary>
        /// The A range comment (70 to 90) shares its upper end with the S range and its lower end
        /// with the B range. The comments alone therefore do not settle which rank a score of
        /// exactly 90 or 70 falls into.
        /// </summary>
        public const string TOTAL_SCORE_COMMENT_A_02 = "最高ランクを目指して、安全運転を心がけましょう。";
        public const string TOTAL_SCORE_COMMENT_A_03 = "良い運転技術です。あともう少しの意識で最高ランクです。";
        public const string TOTAL_SCORE_COMMENT_A_04 = "更なる改善が見込めます。";
        public const string TOTAL_SCORE_COMMENT_A_05 = "運転技術が良好です。";
        public const string TOTAL_SCORE_COMMENT_A_06 = "安全運転が適切に行われています。";
        public const string TOTAL_SCORE_COMMENT_A_07 = "高水準な運転技術に達しています。";
        public const string TOTAL_SCORE_COMMENT_A_08 = "ブルードライバレベルです。後少し頑張れば、ゴールドドライバになりますよ。";
        public const string TOTAL_SCORE_COMMENT_A_09 = "良い運転技術です。ご家族も安心して乗れますよ。";
        public const string TOTAL_SCORE_COMMENT_A_10 = "同乗者も安心して乗れる運転技術を持っています。";

        /// <summary>
        /// totalScoreコメント（Bランク）
        /// </summary>
        // 20～70
        public const string TOTAL_SCORE_COMMENT_B_01 = "もう少し運転技術を磨きましょう。";
        /// <summary>
        /// B covers the widest range, 20 to 70, per its comment. Its texts mix mild criticism with
        /// encouragement; B_06 states outright that there is no serious problem.
        /// </summary>
        public const string TOTAL_SCORE_COMMENT_B_02 = "まだまだ運転技術が不足しています。";
        public const string TOTAL_SCORE_COMMENT_B_03 = "自分の運転を振り返って、運転技術を向上させましょう。";
        public const string TOTAL_SCORE_COMMENT_B_04 = "もう少し安全運転を心がけましょう。";
        public const string TOTAL_SCORE_COMMENT_B_05 = "運転技術がまだまだ向上できます。";
        public const string TOTAL_SCORE_COMMENT_B_06 = "重大な問題はありませんが、1歩ずつ改善していきましょう。";
        public const string TOTAL_SCORE_COMMENT_B_07 = "一定の水準に達しています。";
        public const string TOTAL_SCORE_COMMENT_B_08 = "グリーンドライバレベルです。初心者の運転技術です。";
        public const string TOTAL_SCORE_COMMENT_B_09 = "やや不安定な運転です。同乗者に恐怖を感じさせていませんか？";
        public const string TOTAL_SCORE_COMMENT_B_10 = "同乗者がいても安心できるような運転をしましょう。";

        /// <summary>
        /// totalScoreコメント（Cランク）
        /// </summary>
        // 20以下
        public const string TOTAL_SCORE_COMMENT_C_01 = "もう少し運転技術向上させるために努力しましょう。";
        /// <summary>
        /// The C range is marked as 20 and below, the same 20 that closes the B range. C_05 names a
        /// 100-point goal, the top of the S range, and writes its 1 as a full-width digit.
        /// </summary>
        public const string TOTAL_SCORE_COMMENT_C_02 = "事故を起こさないためにも、しっかり練習していきましょう。";
        public const string TOTAL_SCORE_COMMENT_C_03 = "落ち着いて運転できるところで練習しましょう。";
        public const string TOTAL_SCORE_COMMENT_C_04 = "運転中ヒヤッとしたことがありませんか？";
        public const string TOTAL_SCORE_COMMENT_C_05 = "100点を目指して運転技術を１つずつ上げていきましょう。";
        public const string TOTAL_SCORE_COMMENT_C_06 = "危険運転につながらないよう、一層努力していきましょう。";
        public const string TOTAL_SCORE_COMMENT_C_07 = "運転技術を一定の水準に達すよう頑張りましょう。";
        public const string TOTAL_SCORE_COMMENT_C_08 = "ペーパードライバレベルです。レベルアップに期待しています。";
        public const string TOTAL_SCORE_COMMENT_C_09 = "ご家族を心配させないように、安全な運転をしていきましょう。";
        public const string TOTAL_SCORE_COMMENT_C_10 = "無理な運転をしないように、お願いします。";

        /// <summary>
        /// アップダウンコメント：アクセル向上
        /// </summary>
        public const string UP_DOWN_COMMENT_ACCEL_A = "アクセル操作技術が向上しています。\\nさらなる向上のために、";

        /// <summary>
        /// アップダウンコメント：アクセル低下
        /// </summary>
        public const string UP_DOWN_COMMENT_ACCEL_B = "アクセル操作技術が低下しています。";

        /// <summary>
        /// アップダウンコメント：ブレーキ向上
        /// </summary>
        public const string UP_DOWN_COMMENT_BRAKE_A = "ブレーキ操作技術が向上しています。\\nさらなる向上のために、";

        /// <summary>
        /// アップダウンコメント：ブレーキ低下
        /// </summary>
        public const string UP_DOWN_COMMENT_BRAKE_B = "ブレーキ操作技術が低下しています。";

        /// <summary>
        /// アップダウンコメント：ハンドル向上
        /// </summary>
        public const string UP_DOWN_COMMENT_HANDLE_A = "ハンドル操作技術が向上しています。\\nさらなる向上のために、";

        /// <summary>
        /// アップダウンコメント：ハンドル低下
        /// </summary>
        public const string UP_DOWN_COMMENT_HANDLE_B = "ハンドル操作技術が低下しています。";

        /// <summary>
        /// アップダウンコメント：車間距離向上
        /// </summary>
        public const string UP_DOWN_COMMENT_DISTANCE_A = "車間距離感覚が向上しています。\\nさらなる向上のために、";

        /// <summary>
        /// アップダウンコメント：車間距離低下
        /// </summary>
        public const string UP_DOWN_COMMENT_DISTANCE_B = "車間距離感覚が低下しています。";

        /// <summary>
        /// アップダウンコメント：安定性向上
        /// </summary>
        public const string UP_DOWN_COMMENT_STABLE_A = "安定走行技術が向上しています。\\nさらなる向上のために、";

        /// <summary>
        /// アップダウンコメント：安定性低下
        /// </summary>
        public const string UP_DOWN_COMMENT_STABLE_B = "安定走行技術が低下しています。";

        /// <summary>
        /// ワンポイントアドバイス：アクセル
        /// </summary>
        public const string ONE_POINT_ADVICE_ACCEL_1 = "焦らなくて済む速度で走行しましょう。";
        /// <summary>
        /// Advice suffixes run _1 to _10 without zero padding, unlike the _01 to _10 rank comments.
        /// Names built or searched for any advice group must use this unpadded form.
        /// </summary>
        public const string ONE_POINT_ADVICE_ACCEL_2 = "緩やかに加速する意識を持ちましょう。";
        public const string ONE_POINT_ADVICE_ACCEL_3 = "必要な時に必要なだけ踏むように意識しましょう。";
        public const string ONE_POINT_ADVICE_ACCEL_4 = "アクセルをゆっくり踏みましょう。";
        public const string ONE_POINT_ADVICE_ACCEL_5 = "アクセル操作のしやすい位置に座って運転しましょう。";
        public const string ONE_POINT_ADVICE_ACCEL_6 = "ペダルはかかとを床につけ、足の指の付け根あたりで踏み込みましょう。";
        /// <summary>
        /// ACCEL_7 is the only accelerator tip with figures: about 20 km/h within the first 5
        /// seconds after starting off.
        /// </summary>
        public const string ONE_POINT_ADVICE_ACCEL_7 = "エコ運転のために発車時は最初の5秒で20Km/hが目安です。";
        public const string ONE_POINT_ADVICE_ACCEL_8 = "走行中は、なるべく一定のスピードとなるよう心がけましょう。";
        public const string ONE_POINT_ADVICE_ACCEL_9 = "焦って運転しないように余裕を持って行動しましょう。";
        public const string ONE_POINT_ADVICE_ACCEL_10 = "法定速度を意識して運転しましょう。";

        /// <summary>
        /// ワンポイントアドバイス：ブレーキ
        /// </summary>
        public const string ONE_POINT_ADVICE_BRAKE_1 = "停止までにかかる距離を意識して運転しましょう。";
        /// <summary>
        /// Brake advice also touches other groups' topics: BRAKE_7 is about following distance and
        /// BRAKE_8 about speed.
        /// </summary>
        public const string ONE_POINT_ADVICE_BRAKE_2 = "スムーズにブレーキできる座席位置に調整しましょう。";
        public const string ONE_POINT_ADVICE_BRAKE_3 = "ブレーキを徐々にゆっくりと踏む操作を心がけましょう。";
        public const string ONE_POINT_ADVICE_BRAKE_4 = "ブレーキ操作のしやすい位置に座って運転しましょう。";
        public const string ONE_POINT_ADVICE_BRAKE_5 = "周囲の交通状況に目を配り、余裕を持った運転を心掛けてください。";
        public const string ONE_POINT_ADVICE_BRAKE_6 = "交差点付近では、前車の急減速に注意しましょう。";
        public const string ONE_POINT_ADVICE_BRAKE_7 = "前車との車間距離を十分とりましょう。";
        public const string ONE_POINT_ADVICE_BRAKE_8 = "スピードを出し過ぎないように心がけましょう。";
        public const string ONE_POINT_ADVICE_BRAKE_9 = "見通しが悪い道路での飛び出しには注意しましょう。";
        public const string ONE_POINT_ADVICE_BRAKE_10 = "下り坂ではエンジンブレーキを使いましょう。";

        /// <summary>
        /// ワンポイントアドバイス：ハンドル
        /// </summary>
        public const string ONE_POINT_ADVICE_HANDLE_1 = "ゆっくりとハンドル操作できる速度で走行しましょう。";
        /// <summary>
        /// HANDLE_3, HANDLE_7 and HANDLE_9 are about reducing speed rather than about how the wheel
        /// is turned.
        /// </summary>
        public const string ONE_POINT_ADVICE_HANDLE_2 = "クロスハンドルや送りハンドルをしっかり身につけましょう。";
        public const string ONE_POINT_ADVICE_HANDLE_3 = "スピードの出し過ぎに注意しましょう。";
        public const string ONE_POINT_ADVICE_HANDLE_4 = "ハンドル操作のしやすい位置に座って運転しましょう。";
        public const string ONE_POINT_ADVICE_HANDLE_5 = "ゆっくりと方向転換できる速度で走行しましょう。";
        /// <summary>
        /// The 10時10分 in HANDLE_6 refers to clock-hand positions for the hands on the steering
        /// wheel.
        /// </summary>
        public const string ONE_POINT_ADVICE_HANDLE_6 = "ハンドルの持ち手は10時10分の位置が基本です。";
        public const string ONE_POINT_ADVICE_HANDLE_7 = "カーブの前では十分減速しましょう。";
        public const string ONE_POINT_ADVICE_HANDLE_8 = "カーブの先を見ながらハンドル調整をしましょう。";
        public const string ONE_POINT_ADVICE_HANDLE_9 = "右左折する前に十分減速しましょう。";
        public const string ONE_POINT_ADVICE_HANDLE_10 = "常に内輪差を意識して曲がりましょう。";

        /// <summary>
        /// ワンポイントアドバイス：車間距離
        /// </summary>
        public const string ONE_POINT_ADVICE_DISTANCE_1 = "先の交通状況も意識して運転しましょう。";
        public const string ONE_POINT_ADVICE_DISTANCE_2 = "危険回避ができる距離を保って運転しましょう。";
        /// <summary>
        /// DISTANCE_3 expresses spacing as time: pass the same point 2 or 3 seconds after the car
        /// in front.
        /// </summary>
        public const string ONE_POINT_ADVICE_DISTANCE_3 = "前の車が走行してから2秒または、3秒後に同じ場所を通るようにしましょう。";
        public const string ONE_POINT_ADVICE_DISTANCE_4 = "前の車が急ブレーキを踏んでも対応できる距離で走行しましょう。";
        public const string ONE_POINT_ADVICE_DISTANCE_5 = "十分すぎると思うぐらい車間距離を取って運転しましょう。";
        /// <summary>
        /// DISTANCE_6 and DISTANCE_7 derive a gap in metres from speed in km/h. At 80 km/h on an
        /// expressway that is 80 m; at 60 km/h on an ordinary road it is 60 − 15 = 45 m.
        /// </summary>
        public const string ONE_POINT_ADVICE_DISTANCE_6 = "高速では、時速（Km/h)と同じだけ車間距離（m)をとりましょう。";
        public const string ONE_POINT_ADVICE_DISTANCE_7 = "一般道では、時速(Km/h)－15の車間距離(m)は取りましょう。";
        public const string ONE_POINT_ADVICE_DISTANCE_8 = "前の車が危険な車両と想定して運転しましょう。";
        /// <summary>
        /// This text ends with a trailing space. It is displayed exactly as written.
        /// </summary>
        public const string ONE_POINT_ADVICE_DISTANCE_9 = "急な割り込みがあっても、焦らず車間距離を取りましょう。 ";
        /// <summary>
        /// DISTANCE_9 above is the only string in this class with a trailing space, so an exact
        /// comparison with it must include that space; this entry has none.
        /// </summary>
        public const string ONE_POINT_ADVICE_DISTANCE_10 = "無理な割り込みはやめましょう。";

        /// <summary>
        /// ワンポイントアドバイス：安定性
        /// </summary>
        public const string ONE_POINT_ADVICE_STABLE_1 = "疲れを感じたら無理せず休憩を取りましょう。";
        /// <summary>
        /// Stability advice covers the driver's condition and attention as well as handling.
        /// STABLE_1 and STABLE_7 are about taking breaks, and STABLE_8 about operating devices only
        /// while stopped.
        /// </summary>
        public const string ONE_POINT_ADVICE_STABLE_2 = "両手でしっかりハンドルを握って、車体を安定させましょう。";
        public const string ONE_POINT_ADVICE_STABLE_3 = "ハンドルの切り具合に注意しましょう。";
        public const string ONE_POINT_ADVICE_STABLE_4 = "目先だけでなく、遠くの目線で走行しましょう。";
        public const string ONE_POINT_ADVICE_STABLE_5 = "キープレフトを行うなど、車線に沿って走行しましょう。";
        public const string ONE_POINT_ADVICE_STABLE_6 = "運転中に周りに気を取られないよう注意しましょう。";
        public const string ONE_POINT_ADVICE_STABLE_7 = "長距離運転では計画的に休憩を取りましょう。";
        public const string ONE_POINT_ADVICE_STABLE_8 = "カーナビゲーションなどの機器の操作は停車してから行いましょう。";
        public const string ONE_POINT_ADVICE_STABLE_9 = "自分が落ち着いた気分になれる環境で運転しましょう。";
        /// <summary>
        /// STABLE_10 ends the last advice group; each of the five advice groups, like each rank
        /// group, holds exactly ten strings.
        /// </summary>
        public const string ONE_POINT_ADVICE_STABLE_10 = "片手運転は止めましょう。";
    }
}
