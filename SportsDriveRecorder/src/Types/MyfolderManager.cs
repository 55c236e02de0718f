/*
 * Rebuilds two fixed-size binary index files in a selected myFolder and manages the mp4 copies
 * kept under it. Each rebuild works in three steps. The private Get... readers pick records from
 * the current myFolder index and, for saves, from the same-named index in an opened source folder.
 * The old file is then deleted. A new one is written as a header of 0x01 bytes, the chosen records
 * and 0xFF padding. Records are matched to the event by eventInfo's DateTime when it is set, or
 * else by comparing each chapter's mp4 name with the record's FileName. The VREC index has 80-byte
 * records after a 64-byte header; the PRCT index has 512-byte records after a 512-byte header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Util;

namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// State is set once by the constructor and read by the readers and writers below. Only
    /// eventDateTimeList changes after construction: SavePrctFile and DeletePrctFile replace it,
    /// and their readers append to it before it is returned.
    /// </summary>
    class MyfolderManager
    {
        #region 定数
        /// <summary>myFolder移動保護ファイル サイズ</summary>
        private const int VREC_MOV_MNG_MYFOLDER_MAX_SIZE = 40064;

        /// <summary>myFolder移動保護プロテクトファイル サイズ</summary>
        private const int MOV_PRCT_MYFOLDER_MAX_SIZE = 256000;
        #endregion

        #region メンバ変数
        /// <summary>選択中のmyFolder(移動保護ファイルを保存しているパス)</summary>
        private string myFolderPath = string.Empty;

        /// <summary>対象プロテクトデータ</summary>
        private List<ChapterData> chapterList;

        /// <summary>対象イベント</summary>
        private MoveProtectInfo eventInfo;

        // 20150623 TD3202 修正START
        private List<string> eventDateTimeList = new List<string>();
        // 20150623 TD3202 修正END
        #endregion

        public MyfolderManager(string sMyFolderPath, List<ChapterData> chapterList, MoveProtectInfo eventInfo)
        {
            // The list and event are stored as references, so later changes by the caller are seen
            // by the readers. chapterList is iterated without a null check wherever names are
            // compared. A null eventInfo makes the PRCT readers and GetDeletedData fall back to
            // name matching.
            this.myFolderPath = sMyFolderPath;
            this.chapterList = chapterList;
            this.eventInfo = eventInfo;
        }

        #region [移動保護ファイル]
        /// <summary>
        /// myFolder移動保護ファイル作成
        /// </summary>
        /// <param name="openFileSource">開いたファイル格納フォルダパス。</param>
        public void SaveMoveFile(string openFileSource)
        {
            // bt1 holds the existing myFolder records that match no chapter, and bt2 the
            // source-folder records that do match one. The rewritten file therefore keeps
            // unrelated entries and adds the event's entries after them. Both reads must come
            // before the delete below, since GetRegistedData reads the same file.
            byte[] bt1 = GetRegistedData();  // 変更前のmyFolder:VREC_MOV_MNG
            byte[] bt2 = GetRegistData(openFileSource);  // 新規に選んだイベントファイル:VREC_MOV_MNG

            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_VREC);
            // The old file is removed before writing. If both readers returned null, the method
            // ends with no file at this path at all.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            // bt1 is null only when the myFolder file was missing, and bt2 is null when the source
            // file was missing or held no matching record. An existing myFolder file with nothing
            // kept yields an empty, non-null bt1, so the file is still rewritten with header and
            // padding only.
            if (bt1 != null || bt2 != null)
            {
                using (BinaryWriter sw = new BinaryWriter(File.Create(fileName)))
                {
                    byte[] wData;
                    int nowPosion = 0;
                    // 0x00:情報終了、0x01:未録画
                    wData = new byte[] { 0x01 };
                    // The 64-byte header is all 0x01. The readers check only its first byte, which
                    // must be 0 or 1 for any record to be read back.
                    for (int i = 0; i < 64; i++)
                    {
                        sw.Write(wData);
                    }
                    nowPosion = 64;
                    // Kept records come first and new ones after, starting at offset 64, which is
                    // where GetRegistedData begins reading on the next call.
                    if (bt1 != null)
                    {
                        sw.Seek(nowPosion, SeekOrigin.Begin);
                        sw.Write(bt1, 0, bt1.Length);
                        nowPosion += bt1.Length;
                    }
                    if (bt2 != null)
                    {
                        sw.Seek(nowPosion, SeekOrigin.Begin);
                        sw.Write(bt2, 0, bt2.Length);
                        nowPosion += bt2.Length;
                    }
                    // Pads with 0xFF up to 40064 bytes, leaving room for 500 records of 80 bytes
                    // after the header. For example, 3 kept and 2 new records give nowPosion = 64
                    // + 5 × 80 = 464, so 39600 padding bytes follow. If the records reach or pass
                    // the limit, offSetPosion is zero or negative and no padding is written.
                    int offSetPosion = VREC_MOV_MNG_MYFOLDER_MAX_SIZE - nowPosion;
                    wData = new byte[] { 0xFF };
                    sw.Seek(nowPosion, SeekOrigin.Begin);
                    for (int i = 0; i < offSetPosion; i++)
                    {
                        sw.Write(wData);
                    }
                }
            }
        }

        /// <summary>
        /// myFolder createMp4にファイルコピー
        /// </summary>
        /// <param name="chp">コピーするmp4ファイル情報</param>
        /// <param name="dstFolderName">フォールダパス</param>
        public string CopyMoveFile(ChapterData chp, string dstFolderName)
        {
            // Returns the destination path only when the copy creates a new file. Overwriting an
            // existing file, or a missing source, returns an empty string, so callers can tell
            // which copies they added.
            string retBeforDstFile = string.Empty;
            //対象ファイルが存在するとき
            if (File.Exists(chp.PathMp4))
            {
                // The destination keeps the source's file name, which is what DeleteMP4File later
                // compares against chapter names.
                string dstFile = FileUtil.CombinePath(dstFolderName, Path.GetFileName(chp.PathMp4));
                if (!File.Exists(dstFile))
                    retBeforDstFile = dstFile;
                // Overwrite is true, so an existing file of the same name is replaced without
                // error.
                File.Copy(chp.PathMp4, dstFile, true);
            }
            return retBeforDstFile;
        }
        #endregion

        #region [移動保護プロテクトファイル]
        /// <summary>
        /// myFolder移動保護プロテクトファイル作成
        /// </summary>
        /// <param name="openFileSource">開いたファイル格納フォルダパス。</param>
        public List<string> SavePrctFile(string openFileSource)
        {
            // 20150623 TD3202 修正START
            eventDateTimeList = new List<string>();
            // 20150623 TD3202 修正END

            byte[] bt1 = GetRegistedPrctData();  // 変更前のmyFolder:MOV_PRCT
            // Same pattern as SaveMoveFile but with the 512-byte layout. GetRegistPrctData also
            // appends the DateTime text of each source record it selects to eventDateTimeList,
            // which is why the list is reset first.
            byte[] bt2 = GetRegistPrctData(openFileSource);  // 新規に選んだイベントファイル:MOV_PRCT

            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_PRCT);
            // The delete follows both reads, because GetRegistedPrctData opens this same path.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            // bt1 is empty but non-null whenever the myFolder file exists, and bt2 is non-null
            // whenever the source file exists, even with nothing selected. Either file existing is
            // therefore enough for a rewrite.
            if (bt1 != null || bt2 != null)
            {
                using (BinaryWriter sw = new BinaryWriter(File.Create(fileName)))
                {
                    byte[] wData;
                    int nowPosion = 0;
                    // 0x00:情報終了、0x01:未録画
                    wData = new byte[] { 0x01 };
                    // 512 header bytes of 0x01, matching headerSize in the PRCT readers, whose
                    // loops need the first byte to be 0 or 1.
                    for (int i = 0; i < 512; i++)
                    {
                        sw.Write(wData);
                    }
                    nowPosion = 512;
                    if (bt1 != null)
                    {
                        sw.Seek(nowPosion, SeekOrigin.Begin);
                        sw.Write(bt1, 0, bt1.Length);
                        nowPosion += bt1.Length;
                    }
                    if (bt2 != null)
                    {
                        sw.Seek(nowPosion, SeekOrigin.Begin);
                        sw.Write(bt2, 0, bt2.Length);
                        nowPosion += bt2.Length;
                    }
                    // Pads to 256000 bytes: 512 header bytes plus room for 499 records of 512. For
                    // 2 kept and 1 new record, nowPosion = 512 + 3 × 512 = 2048, and 253952
                    // padding bytes follow.
                    int offSetPosion = MOV_PRCT_MYFOLDER_MAX_SIZE - nowPosion;
                    wData = new byte[] { 0xFF };
                    sw.Seek(nowPosion, SeekOrigin.Begin);
                    for (int i = 0; i < offSetPosion; i++)
                    {
                        sw.Write(wData);
                    }
                }
            }

            // Holds only the date-times of records taken from the source file, in file order, not
            // those kept from the myFolder file.
            return eventDateTimeList;
        }

        /// <summary>
        /// myFolder移動保護ファイル削除
        /// </summary>
        /// <param name="openFileSource"></param>
        public void DeleteMoveFile(string openFileSource)
        {
            // bt holds the records that survive the removal. Null means there was no file or no
            // record survived, and then the file stays deleted.
            byte[] bt = GetDeletedData(); // myFolder:VREC_MOV_MNG

            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_VREC);
            // The delete happens after the read above, since both use the same path.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            if (bt != null)
            {
                using (BinaryWriter sw = new BinaryWriter(File.Create(fileName)))
                {
                    byte[] wData;
                    int nowPosion = 0;
                    // 0x00:情報終了、0x01:未録画
                    wData = new byte[] { 0x01 };
                    for (int i = 0; i < 64; i++)
                    {
                        sw.Write(wData);
                    }
                    // The layout is the same as in SaveMoveFile, with the surviving records as the
                    // only body, followed by the same 40064-byte padding.
                    nowPosion = 64;
                    if (bt != null)
                    {
                        sw.Seek(nowPosion, SeekOrigin.Begin);
                        sw.Write(bt, 0, bt.Length);
                        nowPosion += bt.Length;
                    }
                    int offSetPosion = VREC_MOV_MNG_MYFOLDER_MAX_SIZE - nowPosion;
                    wData = new byte[] { 0xFF };
                    sw.Seek(nowPosion, SeekOrigin.Begin);
                    for (int i = 0; i < offSetPosion; i++)
                    {
                        sw.Write(wData);
                    }
                }
            }
        }

        /// <summary>
        /// myFolder移動保護プロテクトファイル削除
        /// </summary>
        /// <param name="openFileSource">開いたファイル格納フォルダパス。</param>
        public List<string> DeletePrctFile(string openFileSource)
        {
            // 20150623 TD3202 修正START
            eventDateTimeList = new List<string>();
            // 20150623 TD3202 修正END

            byte[] bt = GetDeletedPrctData();  // myFolder:MOV_PRCT

            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_PRCT);
            // As in DeleteMoveFile, the file is rewritten only when at least one record survives.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            if (bt != null)
            {
                using (BinaryWriter sw = new BinaryWriter(File.Create(fileName)))
                {
                    byte[] wData;
                    int nowPosion = 0;
                    // 0x00:情報終了、0x01:未録画
                    wData = new byte[] { 0x01 };
                    for (int i = 0; i < 512; i++)
                    {
                        sw.Write(wData);
                    }
                    nowPosion = 512;
                    if (bt != null)
                    {
                        sw.Seek(nowPosion, SeekOrigin.Begin);
                        sw.Write(bt, 0, bt.Length);
                        nowPosion += bt.Length;
                    }
                    int offSetPosion = MOV_PRCT_MYFOLDER_MAX_SIZE - nowPosion;
                    wData = new byte[] { 0xFF };
                    sw.Seek(nowPosion, SeekOrigin.Begin);
                    for (int i = 0; i < offSetPosion; i++)
                    {
                        sw.Write(wData);
                    }
                }
            }
            // Here the list holds the date-times of the records that remain in the file, because
            // GetDeletedPrctData appends only kept records. An empty list goes with no file being
            // written.
            return eventDateTimeList;
        }

        /// <summary>
        /// myFolder createMp4ファイル削除
        /// </summary>
        /// <returns></returns>
        public List<string> DeleteMP4File()
        {
            // Collects the full paths of the files passed to the delete call, in the order they
            // were visited.
            List<string> deleteMp4List = new List<string>();
            // Only the top level of this subfolder is scanned; files in deeper folders are left
            // alone.
            string folderPath = FileUtil.CombinePath(myFolderPath, CommonConst.MYFOLDER_MOVE_PATH);
            if (Directory.Exists(folderPath))
            {
                string[] fileList = System.IO.Directory.GetFiles(folderPath, "*", System.IO.SearchOption.TopDirectoryOnly);
                // Walks the listing from last to first, so the returned paths come in reverse of
                // GetFiles order.
                for (int i = fileList.Length - 1; i >= 0; i--)
                {
                    var fileName = Path.GetFileName(fileList[i]);
                    foreach (ChapterData chp in chapterList)
                    {
                        var chapterName = Path.GetFileName(chp.PathMp4);
                        // Compares whole file names, extension included, with string.Equals, which
                        // is case-sensitive, unlike the stripped names used for index records. The
                        // break after the first matching chapter means each file is deleted and
                        // listed at most once.
                        if (fileName.Equals(chapterName))
                        {
                            DataLibrary.IOUtil.DeleteFile(fileList[i]);
                            deleteMp4List.Add(fileList[i]);
                            break;
                        }
                    }
                }
            }
            return deleteMp4List;
        }
        #endregion

        #region Support Function
        /// <summary>
        /// 変更前のmyFolderデータ取得(移動保護)
        /// </summary>
        /// <returns>myFolderデータ:VREC_MOV_MNG</returns>
        private byte[] GetRegistedData()
        {
            // Returns null when the file is missing, and otherwise the concatenated records to
            // keep, possibly zero-length. SaveMoveFile relies on this to decide whether to
            // rewrite.
            byte[] btRet = null;  // 結果格納用
            List<byte[]> listData = new List<byte[]>();
            int cnt = 0;

            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_VREC);
            // ファイルがない場合などダミーの場合は戻る
            if (File.Exists(fileName))
            {
                // The header is read into data so its first byte can gate the loop. The Seek puts
                // the stream at 64 whatever Read returned.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    //先頭64Byteは常にダミー
                    byte[] data = new byte[64];// 305枠想定
                    fs.Read(data, 0, data.Length);
                    fs.Seek(64, SeekOrigin.Begin);

                    // A new 80-byte array is allocated each pass because listData stores the
                    // arrays themselves; reusing one buffer would make every kept entry equal to
                    // the last one read.
                    while (true)
                    {
                        // 80Byteずつ読み込む
                        byte[] data80 = new byte[80];
                        // Ends on a short read, as at end of file. It also ends at once when the
                        // header's first byte is neither 0 nor 1, in which case nothing is kept.
                        if (fs.Read(data80, 0, data80.Length) < data80.Length || data[0] != 0 && data[0] != 1)
                        {
                            break;
                        }
                        VrecMoveManagerInfo info = new VrecMoveManagerInfo(data80);
                        // Disabled records are skipped. Reading stops at one whose IsReadStopFlag
                        // is set when the header starts with 0x01, and otherwise continues past
                        // it.
                        if (info.IsInfoEnable)
                        {
                            bool isMatch = false;
                            // Names are normalised by removing "_M" and then every "_" from the
                            // mp4 name without extension. For example, a chapter "REC_0012_M.mp4"
                            // becomes "REC0012" and matches a record whose FileName is "REC0012".
                            // Records matching any chapter are dropped here, so they do not appear
                            // twice once SaveMoveFile appends the source's entries.
                            foreach (ChapterData chp in chapterList)
                            {
                                // ファイル名一致した場合は抜ける
                                //同じラリーかどうかの判別(_や_M以下を削除)
                                if (Path.GetFileNameWithoutExtension(chp.PathMp4).Replace("_M", string.Empty).Replace("_", string.Empty).Equals(info.FileName))
                                {
                                    isMatch = true;
                                    break;
                                }
                            }
                            if (!isMatch)
                            {
                                listData.Add(data80);
                                cnt++;
                            }
                        }
                        else
                        {
                            // データなしダミー箇所検知    
                            if (data[0] == 0x01 && info.IsReadStopFlag)
                                break;
                        }
                    }

                    // cnt × 80 bytes, zero-length when nothing was kept; records stay in file
                    // order.
                    btRet = new byte[cnt * 80];
                    int nowPosition = 0;
                    foreach (byte[] bt in listData)
                    {
                        Array.Copy(bt, 0, btRet, nowPosition, 80);
                        nowPosition += 80;
                    }
                }
            }
            return btRet;
        }

        /// <summary>
        /// 新規に選んだイベントデータ取得(移動保護)
        /// </summary>
        /// <param name="openFileSource">開いたファイル格納フォルダパス。</param>
        /// <returns></returns>
        private byte[] GetRegistData(string openFileSource)
        {
            // Reads the source folder's VREC file. Unlike GetRegistedData, it keeps only the
            // records that match a chapter, and returns null when none match or the file is
            // missing.
            byte[] btRet = null;  // 結果格納用
            List<byte[]> listData = new List<byte[]>();
            int cnt = 0;
            // ファイルパス
            string fileName = FileUtil.CombinePath(openFileSource, CommonConst.FILE_NAME_VREC);

            // ファイルがない場合などダミーの場合は戻る
            if (File.Exists(fileName))
            {

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    //先頭64Byteは常にダミー
                    byte[] data = new byte[64];
                    fs.Read(data, 0, data.Length);
                    fs.Seek(64, SeekOrigin.Begin);

                    while (true)
                    {
                        // 80Byteずつ読み込む
                        byte[] data80 = new byte[80];
                        if (fs.Read(data80, 0, data80.Length) < data80.Length || data[0] != 0 && data[0] != 1)
                        {
                            break;
                        }
                        VrecMoveManagerInfo info = new VrecMoveManagerInfo(data80);
                        if (info.IsInfoEnable)
                        {
                            // Uses the same name normalisation. The break stops at the first
                            // matching chapter, so a record is added once even if several chapters
                            // match it.
                            foreach (ChapterData chp in chapterList)
                            {
                                // ファイル名一致した場合は抜ける
                                //同じラリーかどうかの判別(_や_M以下を削除)
                                if (Path.GetFileNameWithoutExtension(chp.PathMp4).Replace("_M", string.Empty).Replace("_", string.Empty).Equals(info.FileName))
                                {
                                    listData.Add(data80);
                                    cnt++;
                                    break;
                                }
                            }
                            // Enabled records go straight to the next read; only disabled ones
                            // reach the stop check below.
                            continue;
                        }

                        // データなしダミー箇所検知    
                        if (data[0] == 0x01 && info.IsReadStopFlag)
                            break;
                    }

                    // An existing file with no match gives null, so SaveMoveFile sees no new data
                    // from the source.
                    if (cnt > 0)
                    {
                        btRet = new byte[cnt * 80];
                        int nowPosition = 0;
                        foreach (byte[] bt in listData)
                        {
                            Array.Copy(bt, 0, btRet, nowPosition, 80);
                            nowPosition += 80;
                        }
                    }
                }
            }
            return btRet;
        }

        /// <summary>
        /// 変更前のmyFolderデータ取得(移動保護プロテクト)
        /// </summary>
        /// <returns>myFolderデータ:MOV_PRCT</returns>
        private byte[] GetRegistedPrctData()
        {
            byte[] btRet = null;  // 結果格納用
            List<byte[]> listData = new List<byte[]>();
            int cnt = 0;
            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_PRCT);

            // In the PRCT index both header and record are 512 bytes, unlike the 64 and 80 of the
            // VREC index.
            int headerSize = 512;
            int recordSize = 512;
            // ファイルがない場合などダミーの場合は戻る
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {

                    //先頭512Byteは常にダミー
                    byte[] data = new byte[headerSize];  // 305枠想定
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Read(data, 0, data.Length);

                    // 後ろのオフセット移動
                    fs.Seek(headerSize, SeekOrigin.Begin);

                    while (true)
                    {
                        // 512Byteずつ読み込む
                        byte[] data512 = new byte[recordSize];
                        // Same exit rule as the VREC readers, but with no stop-flag check:
                        // disabled records are skipped and the loop runs to the end of the file.
                        if (fs.Read(data512, 0, data512.Length) < data512.Length || data[0] != 0 && data[0] != 1)
                        {
                            break;
                        }
                        MoveProtectInfo info = new MoveProtectInfo(data512);
                        if (info.IsInfoEnable)
                        {
                            bool isMatch = false;
                            // With an event set, every record whose DateTime differs from the
                            // event's is kept, so the event's existing entries give way to the
                            // source's; chapter names are ignored in this branch. Without an
                            // event, records matching no chapter name are kept, as in
                            // GetRegistedData.
                            if (eventInfo != null)
                            {
                                if (!info.DateTime.Equals(eventInfo.DateTime))
                                {
                                    listData.Add(data512);
                                    cnt++;
                                }
                            }
                            else
                            {
                                foreach (ChapterData chp in chapterList)
                                {
                                    // ファイル名一致した場合は抜ける
                                    //同じラリーかどうかの判別(_や_M以下を削除)
                                    if (Path.GetFileNameWithoutExtension(chp.PathMp4).Replace("_M", string.Empty).Replace("_", string.Empty).Equals(info.FileName))
                                    {
                                        isMatch = true;
                                        break;
                                    }
                                }
                                if (!isMatch)
                                {
                                    listData.Add(data512);
                                    cnt++;
                                }
                            }
                        }
                    }

                    // Non-null whenever the file exists, even when cnt is 0.
                    btRet = new byte[cnt * recordSize];
                    int nowPosition = 0;
                    foreach (byte[] bt in listData)
                    {
                        Array.Copy(bt, 0, btRet, nowPosition, recordSize);
                        nowPosition += recordSize;
                    }
                }
            }
            return btRet;
        }

        /// <summary>
        /// 新規に選んだイベントデータ取得(移動保護プロテクト)
        /// </summary>
        /// <param name="openFileSource">開いたファイル格納フォルダパス。</param>
        private byte[] GetRegistPrctData(string openFileSource)
        {
            // Selects the event's records from the source folder's PRCT file. As a side effect, it
            // records each selected record's DateTime text in eventDateTimeList.
            byte[] btRet = null;  // 結果格納用
            List<byte[]> listData = new List<byte[]>();
            int cnt = 0;

            // ファイルパス
            string fileName = FileUtil.CombinePath(openFileSource, CommonConst.FILE_NAME_PRCT);

            int headerSize = 512;
            int recordSize = 512;
            // ファイルがない場合などダミーの場合は戻る
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {

                    //先頭512Byteは常にダミー
                    byte[] data = new byte[headerSize];  // 305枠想定
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Read(data, 0, data.Length);

                    // 後ろのオフセット移動
                    fs.Seek(headerSize, SeekOrigin.Begin);

                    while (true)
                    {

                        // 512Byteずつ読み込む
                        byte[] data512 = new byte[recordSize];
                        if (fs.Read(data512, 0, data512.Length) < data512.Length || data[0] != 0 && data[0] != 1)
                        {
                            break;
                        }
                        MoveProtectInfo info = new MoveProtectInfo(data512);
                        if (info.IsInfoEnable)
                        {
                            // The rule matches GetRegistedPrctData's with the opposite outcome: an
                            // equal DateTime when an event is set, or a matching chapter name when
                            // not. The entries dropped from the myFolder file and those picked
                            // from the source are therefore chosen by the same test.
                            if (eventInfo != null)
                            {
                                if (info.DateTime.Equals(eventInfo.DateTime))
                                {
                                    listData.Add(data512);
                                    cnt++;
                                    // 20150623 TD3202 修正START
                                    eventDateTimeList.Add(info.DateTime.ToString());
                                    // 20150623 TD3202 修正END
                                }
                            }
                            else
                            {
                                foreach (ChapterData chp in chapterList)
                                {
                                    // ファイル名一致した場合は抜ける
                                    //同じラリーかどうかの判別(_や_M以下を削除)
                                    if (Path.GetFileNameWithoutExtension(chp.PathMp4).Replace("_M", string.Empty).Replace("_", string.Empty).Equals(info.FileName))
                                    {
                                        listData.Add(data512);
                                        cnt++;
                                        // 20150623 TD3202 修正START
                                        eventDateTimeList.Add(info.DateTime.ToString());
                                        // 20150623 TD3202 修正END
                                        break;
                                    }
                                }
                            }
                            continue;
                        }
                    }

                    // Returns a zero-length array, not null, when the file exists but nothing is
                    // selected, so SavePrctFile still rewrites the myFolder file.
                    btRet = new byte[cnt * recordSize];
                    int nowPosition = 0;
                    foreach (byte[] bt in listData)
                    {
                        Array.Copy(bt, 0, btRet, nowPosition, recordSize);
                        nowPosition += recordSize;
                    }
                }
            }
            return btRet;
        }

        /// <summary>
        /// 消去後データ取得(移動保護)
        /// </summary>
        /// <returns>VREC_MOV_MNG</returns>
        private byte[] GetDeletedData()
        {
            // Reads the myFolder VREC file and returns the records that remain once the event's
            // are removed. It returns null when the file is missing or nothing is kept.
            byte[] btRet = null;  // 結果格納用
            List<byte[]> listData = new List<byte[]>();
            int cnt = 0;

            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_VREC);
            // ファイルがない場合などダミーの場合は戻る
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    //先頭64Byteは常にダミー
                    byte[] data = new byte[64];// 305枠想定
                    fs.Read(data, 0, data.Length);
                    fs.Seek(64, SeekOrigin.Begin);

                    while (true)
                    {
                        // 80Byteずつ読み込む
                        byte[] data80 = new byte[80];
                        if (fs.Read(data80, 0, data80.Length) < data80.Length || data[0] != 0 && data[0] != 1)
                        {
                            break;
                        }
                        VrecMoveManagerInfo info = new VrecMoveManagerInfo(data80);
                        if (info.IsInfoEnable)
                        {
                            bool isMatch = false;
                            // With an event set, selection is by DateTime alone. Otherwise records
                            // whose normalised name matches no chapter are kept, as in
                            // GetRegistedData.
                            if (eventInfo != null)
                            {
                                if (!info.DateTime.Equals(eventInfo.DateTime))
                                {
                                    listData.Add(data80);
                                    cnt++;
                                }
                            }
                            else
                            {
                                foreach (ChapterData chp in chapterList)
                                {
                                    // ファイル名一致した場合は抜ける
                                    //同じラリーかどうかの判別(_や_M以下を削除)
                                    if (Path.GetFileNameWithoutExtension(chp.PathMp4).Replace("_M", string.Empty).Replace("_", string.Empty).Equals(info.FileName))
                                    {
                                        isMatch = true;
                                        break;
                                    }
                                }
                                if (!isMatch)
                                {
                                    listData.Add(data80);
                                    cnt++;
                                }
                            }
                            continue;
                        }

                        // データなしダミー箇所検知    
                        if (data[0] == 0x01 && info.IsReadStopFlag)
                            break;
                    }

                    // Returning null for zero kept records makes DeleteMoveFile leave no file in
                    // place.
                    if (cnt > 0)
                    {
                        btRet = new byte[cnt * 80];
                        int nowPosition = 0;
                        foreach (byte[] bt in listData)
                        {
                            Array.Copy(bt, 0, btRet, nowPosition, 80);
                            nowPosition += 80;
                        }
                    }
                }
            }
            return btRet;
        }

        /// <summary>
        /// 消去後データ取得(移動保護プロテクト)
        /// </summary>
        /// <returns>MOV_PRCT</returns>
        private byte[] GetDeletedPrctData()
        {
            // PRCT counterpart of GetDeletedData. Besides returning the kept records, it appends
            // each kept record's DateTime text to eventDateTimeList, which DeletePrctFile returns.
            byte[] btRet = null;  // 結果格納用
            List<byte[]> listData = new List<byte[]>();
            int cnt = 0;
            // ファイルパス
            string fileName = FileUtil.CombinePath(myFolderPath, CommonConst.FILE_NAME_PRCT);

            int headerSize = 512;
            int recordSize = 512;
            // ファイルがない場合などダミーの場合は戻る
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {

                    //先頭512Byteは常にダミー
                    byte[] data = new byte[headerSize];  // 305枠想定
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Read(data, 0, data.Length);

                    // 後ろのオフセット移動
                    fs.Seek(headerSize, SeekOrigin.Begin);

                    while (true)
                    {
                        // 512Byteずつ読み込む
                        byte[] data512 = new byte[recordSize];
                        // No stop-flag check here either; disabled records are skipped through to
                        // the end of the file.
                        if (fs.Read(data512, 0, data512.Length) < data512.Length || data[0] != 0 && data[0] != 1)
                        {
                            break;
                        }
                        MoveProtectInfo info = new MoveProtectInfo(data512);
                        if (info.IsInfoEnable)
                        {
                            bool isMatch = false;
                            if (eventInfo != null)
                            {
                                // As in GetDeletedData, every entry whose date-time differs is
                                // kept, which removes only the event's entries.
                                if (!info.DateTime.Equals(eventInfo.DateTime))
                                {
                                    listData.Add(data512);
                                    cnt++;
                                    // 20150623 TD3202 修正START
                                    eventDateTimeList.Add(info.DateTime.ToString());
                                    // 20150623 TD3202 修正END
                                }
                            }
                            else
                            {
                                // Without an event, records whose normalised name matches no
                                // chapter are kept and their date-times listed, in file order.
                                foreach (ChapterData chp in chapterList)
                                {
                                    // ファイル名一致した場合は抜ける
                                    //同じラリーかどうかの判別(_や_M以下を削除)
                                    if (Path.GetFileNameWithoutExtension(chp.PathMp4).Replace("_M", string.Empty).Replace("_", string.Empty).Equals(info.FileName))
                                    {
                                        isMatch = true;
                                        break;
                                    }
                                }
                                if (!isMatch)
                                {
                                    listData.Add(data512);
                                    cnt++;
                                    // 20150623 TD3202 修正START
                                    eventDateTimeList.Add(info.DateTime.ToString());
                                    // 20150623 TD3202 修正END
                                }
                            }
                        }
                    }

                    // Null when nothing is kept, so DeletePrctFile leaves the file deleted while
                    // eventDateTimeList stays empty.
                    if (cnt > 0)
                    {
                        btRet = new byte[cnt * recordSize];
                        int nowPosition = 0;
                        foreach (byte[] bt in listData)
                        {
                            Array.Copy(bt, 0, btRet, nowPosition, recordSize);
                            nowPosition += recordSize;
                        }
                    }
                }
            }
            return btRet;
        }
        #endregion
    }
}
