using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using AspDataBase.Model;
using Xunit;

namespace Tests
{
    public class AspDataBaseModelTests
    {
        /// <summary>
        /// Cuts the lines into records of RowSize rows as 004 AspSeqRead does (numeric items become
        /// doubles, quoted ones strings), reads each record into its model and writes them all back.
        /// </summary>
        private static string RoundTrip(AspEnumRecord kind, string text)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var models = new List<AspModelAbst>();
            AspInfRecord record = null;
            foreach (string line in text.Split('\n'))
            {
                string[] tokens = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0) continue;
                record ??= new AspInfRecord { RecordEnum = kind };
                var row = new AspInfRow { Id = record.Count };
                foreach (string token in tokens)
                {
                    double value;
                    if (token[0] != '"' && double.TryParse(token, out value))
                        row.Add(new AspInfItemDouble { Id = row.Count, Value = value });
                    else
                        row.Add(new AspInfItemString { Id = row.Count, Value = token.Trim('"') });
                }
                record.Add(row);
                if (record.Count >= kind.RowSize())
                {
                    var model = (AspModelAbst)Activator.CreateInstance(kind.AspModelType());
                    Assert.True(model.Read(record));
                    models.Add(model);
                    record = null;
                }
            }
            Assert.Null(record);

            var stream = new MemoryStream();
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
            {
                foreach (AspModelAbst model in models)
                    Assert.True(model.Write(writer, false));
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        [Theory]
        // 材料（鋼材）
        [InlineData(AspEnumRecord.db_3, " 1 \"SN400B\" 235 215 215 1\n 2 \"SN490B\" 325 295 295 2\n")]
        // 階名・軸名
        [InlineData(AspEnumRecord.db_6, " \"2FL\" 2 \"M2\"\n")]
        [InlineData(AspEnumRecord.db_7, " \"X1\" 1\n \"Y2\" 2\n")]
        // 平面（db_15）
        [InlineData(AspEnumRecord.db_15, " 3 1 2 1 1 1500 2500\n")]
        // 柱部材
        [InlineData(AspEnumRecord.db_24, " 1 2 3 4 5 0.5 1 7 8\n")]
        // API 梁：4 行で 1 レコード（構成点とオフセットは読まないので空と 0）
        [InlineData(AspEnumRecord.db_114, " 0 1 2 3 20 100 -10096 0 20001 0\n 0 0 3000 6000 0 3000\n \"\"\n 0 0 0 0 0 0\n"
                                        + " 0 4 5 6 21 101 -20096 0 20002 0\n 10 20 30 40 50 60\n \"\"\n 0 0 0 0 0 0\n")]
        [InlineData(AspEnumRecord.db_116, " 0 5 -11 -12 -13 40 0 1000 2000 3000 0 0 0\n")]
        [InlineData(AspEnumRecord.db_120, " 0 5 -11 -12 -13 40 7 0 0 0\n")]
        // 表題（ファイル形式まで）・改行の抜けていたレコード
        [InlineData(AspEnumRecord.db_1, " \"表題\"\n \"PRJ\"\n 1 0 1 1 0 0 0 0 0 0 0\n 1 1 1 1 1\n 0 1 0 1 0\n 1 0 1 0 1\n 3 2 0 1 2\n")]
        [InlineData(AspEnumRecord.db_79, " 1 2 3 4 5 6 7 8 9 10\n 2 3 4 5 6 7 8 9 10 11\n")]
        [InlineData(AspEnumRecord.db_98, " 1 13 13 0 200 200 0 10 10 0 2 2 0\n 2 16 16 0 150 150 0 13 13 0 3 3 0\n")]
        public void RecordReadFromRowsIsWrittenBackAsTheSameText(AspEnumRecord kind, string text)
        {
            Assert.Equal(text, RoundTrip(kind, text));
        }

        [Theory]
        [InlineData("db_3", typeof(Db003_AspModelMaterialSteel), 1)]
        [InlineData("db_15", typeof(Db015_AspModelPlan), 1)]
        [InlineData("db_32", typeof(Db032_AspModelMemberFndFooting), 2)]
        [InlineData("db_79", typeof(Db079_AspModelSectionBrace), 1)]
        [InlineData("db_105", typeof(Db105_AspModelSectionTanzaiSteel), 1)]
        [InlineData("db_113", typeof(Db113_AspModelApiColumn), 4)]
        [InlineData("db_118", typeof(Db118_AspModelApiWall), 5)]
        [InlineData("db_120", typeof(Db120_AspModelApiSpace), 1)]
        public void RecordNameGivesModelTypeAndRowCount(string name, Type type, int rows)
        {
            Assert.True(Enum.TryParse(name, out AspEnumRecord kind));
            Assert.Equal(type, kind.AspModelType());
            Assert.Equal(rows, kind.RowSize());
        }

        [Fact]
        public void TitleAndEndClashWithNoRecordValue()
        {
            var values = Enum.GetValues<AspEnumRecord>();
            Assert.Equal(values.Length, values.Distinct().Count());
        }

        [Fact]
        public void RecordsThatDifferOnlyInAxisSectionOrEdgeDistance_AreNotEqual()
        {
            Assert.False(new Db033_AspModelMemberBrace { AxisNo = 3 }.Equals(new Db033_AspModelMemberBrace { AxisNo = 4 }));
            Assert.False(new Db078_AspModelSectionBrace { SectionNo = 1 }.Equals(new Db078_AspModelSectionBrace { SectionNo = 2 }));
            Assert.False(new Db088_AspModelSectionFoundationConcrete { EdgeSpace = 400 }.Equals(new Db088_AspModelSectionFoundationConcrete { EdgeSpace = 500 }));
        }
    }
}
