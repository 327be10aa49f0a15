/*
 * Reads a Shift_JIS encoded ASP input file line by line and turns it into a flat list of records,
 * each holding rows of typed items. A line whose first token parses as a db_ record name opens a
 * new record. Otherwise the new record takes the type of the record that closed last, starting
 * from Title. A record closes once its row count reaches the size set for its type, and the next
 * line then starts another record. AspFilePathName must be set before Do is called, and results
 * accumulate in RecordList.
 */
using System;
using System.IO;
using System.Text;
using DordeVex.Framework;
using Microsoft.Practices.Prism.Logging;

namespace AspSeq.Seq
{
    /// <summary>
    /// Asp読込み処理
    /// </summary>
    public class AspSeqRead
    {
        #region フィールド

        private string m_strPathFileAsp;

        /// <summary>
        /// Created on first access through RecordList. Do only appends to it, so repeated calls add
        /// to the same list.
        /// </summary>
        private AspDataBase.Model.AspLstRecord m_lstRecord;

        #endregion

        #region プロパティ

        public string AspFilePathName
        {
            get { return this.m_strPathFileAsp; }
            set 
            {
                this.m_strPathFileAsp = value;
            }
        }

        public AspDataBase.Model.AspLstRecord RecordList
        {
            get
            {
                if (this.m_lstRecord == null)
                {
                    this.m_lstRecord = new AspDataBase.Model.AspLstRecord();
                }
                return this.m_lstRecord;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ASP-CONの入力ファイル"*.ASP"の読込処理
        /// </summary>
        /// <returns></returns>
        public bool Do()
        {
            bool fg = true;

            // Splits a line into space-separated tokens, where a double-quoted run counts as part
            // of one token even if it contains spaces. Each match has at least one character, so
            // item[0] below always has a character to read.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(
@"((""[^""]*"")|[^ ])((""[^""]*"")*[^ ]?)*",
System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

            using (StreamReader sr = new StreamReader(this.AspFilePathName, Encoding.GetEncoding("Shift_JIS")))
            {
                int rowNo = 0;  // 行No
                int colNo = 0;  // 項目No
                string strBuf;
                AspDataBase.Model.AspInfRecord recordInf = null;
                // Holds the type of the most recently closed record; a record that begins without
                // a header line takes this type.
                AspDataBase.Model.AspEnumRecord recordNextEnum = AspDataBase.Model.AspEnumRecord.Title; //[|END|]無しファイルの対策フラグでもあります。
                try
                {
                    while ((strBuf = sr.ReadLine()) != null)
                    {
                        AspDataBase.Model.AspInfRow rowInf = null;
                        int itemNo = 0;
                        bool fgNextRecordEnum = false;
                        foreach (System.Text.RegularExpressions.Match match in reg.Matches(strBuf))
                        {
                            int intIndex = match.Index;
                            string item = match.Value;
                            if (item[0] == '\"')
                            {
                                // A token that starts with a quote loses its first and last
                                // characters, so ABC written in quotes becomes ABC.
                                item = item.Substring(1, item.Length - 2);
                            }

                            // 新レコード（ブロック）かどうか
                            if (recordInf == null)
                            {
                                AspDataBase.Model.AspEnumRecord recordEnum = new AspDataBase.Model.AspEnumRecord();
                                // Only tokens of four or more characters that begin with db_ are
                                // tried as record names. A successful parse marks the whole line
                                // as a header, and none of its tokens are stored.
                                if (item.Length >= 4 && item.Substring(0, 3) == @"db_")
                                {
                                    fgNextRecordEnum = Enum.TryParse(item, out recordEnum);
                                }

                                if (!fgNextRecordEnum)
                                {
                                    // [|END|]無しファイルの対策
                                    if (recordNextEnum == AspDataBase.Model.AspEnumRecord.End)
                                    {
                                        // After an End record, any line that does not open a new
                                        // db_ record is dropped here. The break leaves only the
                                        // token loop, and recordInf stays null for the next line.
                                        break;
                                    }

                                    recordEnum = recordNextEnum;
                                }

                                recordInf = new AspDataBase.Model.AspInfRecord();
                                recordInf.RecordEnum = recordEnum;
                                // RowNo is the file line, counted from 0, on which the record
                                // began.
                                recordInf.RowNo = rowNo;

                                colNo = 0;
                                this.RecordList.Add(recordInf);
                            }

                            if (!fgNextRecordEnum)
                            {
                                // 行の追加判定
                                if (rowInf == null)
                                {
                                    rowInf = new AspDataBase.Model.AspInfRow();
                                    // The row Id is the index of the data line within its record,
                                    // because colNo was reset to 0 when the record opened.
                                    rowInf.Id = colNo;
                                    recordInf.Add(rowInf);
                                    itemNo = 0;
                                }

                                AspDataBase.Model.AspInfItem infItem = null;
                                double doubleItem = 0.0;
                                // Numeric tokens become double items and any other token becomes a
                                // string item. The item Id is the token's position on the line,
                                // starting at 0.
                                if (double.TryParse(item, out doubleItem))
                                {
                                    infItem = new AspDataBase.Model.AspInfItemDouble();
                                    infItem.Id = itemNo;
                                    ((AspDataBase.Model.AspInfItemDouble)infItem).Value = doubleItem;
                                }
                                else
                                {
                                    infItem = new AspDataBase.Model.AspInfItemString();
                                    infItem.Id = itemNo;
                                    ((AspDataBase.Model.AspInfItemString)infItem).Value = item;
                                }

                                rowInf.Add(infItem);
                            }

                            itemNo++;
                        }

                        // 行の閉じ判定
                        if (recordInf != null)
                        {
                            int intRowSize = AspDataBase.Model.AspExEnumRecord.RowSize(recordInf.RecordEnum);
                            // Count is the number of rows added so far. Once it reaches RowSize
                            // for the type, the record closes and its type is kept for the next
                            // record.
                            if (recordInf.Count >= intRowSize)
                            {
                                recordNextEnum = recordInf.RecordEnum;
                                recordInf = null;
                            }
                        }

                        // Header lines do not advance colNo, so the first data line of a record
                        // gets row Id 0.
                        if (!fgNextRecordEnum)
                        {
                            colNo++;
                        }
                        rowNo++;        // 行No
                    }
                }
                catch (Exception ex)
                {
                    // Read errors are logged. Records parsed before the error stay in
                    // RecordList, and Do returns false.
                    ObviVo.SystemLog.Log("||AspSeqRead.Do: 読込エラー\t" + ex.Message + "||", Category.Exception, Priority.Low);
                    fg = false;
                }
                finally
                {
                    sr.Close();
                }
            }

            return fg;
        }

        #endregion
    }
}
