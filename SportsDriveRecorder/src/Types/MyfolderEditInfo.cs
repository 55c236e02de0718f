/*
 * Holds a chapter list and an event-information object behind plain get/set properties, with no
 * copying or checks.
 */
using System.Collections.Generic;

namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// 編集画面と一覧画面で相互に受け渡しをする設定情報保持クラス
    /// </summary>
    class MyfolderEditInfo
    {
        /// <summary>
        /// 読み込んだチャプター情報
        /// </summary>
        private List<ChapterData> chapterList;
        /// <summary>
        /// 読み込んだイベント情報
        /// </summary>
        private MoveProtectInfo eventInfo;

        /// <summary>
        /// チャプター情報プロパティ
        /// </summary>
        public List<ChapterData> ChapterList
        {
            // Both fields start as null until a caller assigns them, and the getter returns the
            // stored list itself.
            get { return chapterList; }
            set { chapterList = value; }
        }

        /// <summary>
        /// 編集前のイベント情報プロパティ
        /// </summary>
        public MoveProtectInfo EventInfo
        {
            get { return eventInfo; }
            set { eventInfo = value; }
        }
    }
}
