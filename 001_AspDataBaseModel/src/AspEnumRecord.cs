namespace AspDataBase.Model
{
    /// <summary>
    /// The member order fixes the numeric values: Null is 0 and db_n equals n, so inserting or
    /// reordering members shifts every later value.
    /// </summary>
    public enum AspEnumRecord
    {
        /// <summary>
        /// Null takes 0 so that a default-initialised field never matches a real record kind.
        /// </summary>
        Null = 0,
        /// <summary>         
        /// (001)基準階データ
        /// </summary>
        db_1,
        /// <summary>         
        /// (002)鉄筋の材質
        /// </summary>
        db_2,
        /// <summary>         
        /// (003)地震用地盤情報一覧
        /// </summary>
        db_3,
        /// <summary>         
        /// (004)地震用地盤情報
        /// </summary>
        db_4,
        /// <summary>         
        /// (005)断面情報
        /// </summary>
        db_5,
        /// <summary>         
        /// (006)断面リスト
        /// </summary>
        db_6,
        /// <summary>         
        /// (007)開口の筋リスト
        /// </summary>
        db_7,
        /// <summary>         
        /// (008)応力度の判定
        /// </summary>
        db_8,
        /// <summary>         
        /// (009)剛性値計算
        /// </summary>
        db_9,
        /// <summary>         
        /// (010)限界耐力計算
        /// </summary>
        db_10,
        /// <summary>         
        /// (011)スラブの Go、Wgo
        /// </summary>
        db_11,
        /// <summary>         
        /// (012)矩計図非表示レイヤ
        /// </summary>
        db_12,
        /// <summary>         
        /// (013)平断面図レイヤマップ1
        /// </summary>
        db_13,
        /// <summary>         
        /// (014)平断面図レイヤマップ2
        /// </summary>
        db_14,
        /// <summary>         
        /// (015)構造計算
        /// </summary>
        db_15,
        /// <summary>         
        /// (016)柱脚描画
        /// </summary>
        db_16,
        /// <summary>         
        /// (017)屋根伏図レイヤマップ
        /// </summary>
        db_17,
        /// <summary>         
        /// (018)設計ブラシ優先モード
        /// </summary>
        db_18,
        /// <summary>         
        /// (019)客先固有形状情報
        /// </summary>
        db_19,
        /// <summary>         
        /// (020)スラブ配置詳細モード
        /// </summary>
        db_20,
        /// <summary>         
        /// (021)柱脚仕口区分
        /// </summary>
        db_21,
        /// <summary>         
        /// (022)壁等積分区分
        /// </summary>
        db_22,
        /// <summary>         
        /// (023)接続DBのPath
        /// </summary>
        db_23,
        /// <summary>         
        /// (024)壁梁断面４面の構成
        /// </summary>
        db_24,
        /// <summary>         
        /// (025)プロジェクト属性
        /// </summary>
        db_25,
        /// <summary>         
        /// (026)積雪条件
        /// </summary>
        db_26,
        /// <summary>
        /// (027)交点データ
        /// </summary>
        db_27,
        /// <summary>
        /// (028)軸データ
        /// </summary>
        db_28,
        /// <summary>
        /// (029)図面情報
        /// </summary>
        db_29,
        /// <summary>
        /// (030)ビットマップ情報
        /// </summary>
        db_30,
        /// <summary>
        /// (031)附帯物情報
        /// </summary>
        db_31,
        /// <summary>
        /// (032)荷重層データ
        /// </summary>
        db_32,
        /// <summary>
        /// (033)風圧計算
        /// </summary>
        db_33,
        /// <summary>
        /// (034)風荷重条件
        /// </summary>
        db_34,
        /// <summary>
        /// (035)IFC情報
        /// </summary>
        db_35,
        /// <summary>
        /// (036)指定Ｘ補正値
        /// </summary>
        db_36,
        /// <summary>
        /// (037)指定Ｙ補正値
        /// </summary>
        db_37,
        /// <summary>
        /// (038)指定Ｚ補正値
        /// </summary>
        db_38,
        /// <summary>
        /// (039)雪下ろし荷重
        /// </summary>
        db_39,
        /// <summary>
        /// (40)時間軸計算
        /// </summary>
        db_40,
        /// <summary>
        /// (41)添付図フォルダ
        /// </summary>
        db_41,

        /// <summary>
        /// (Sec) -lend          2000010: 継手長 
        /// </summary>
        db_42,
        /// <summary>
        /// (Cmn) shape             3:鉄筋の径
        /// </summary>
        db_43,
        /// <summary>
        /// (Sec) -bar           4000006: 鉄筋材料番号   
        /// </summary>
        db_44,
        /// <summary>
        /// (Sec) -open          3000007: 断面番号
        /// </summary>
        db_45,
        /// <summary>
        /// (Sec) -deck          9000006: 頂部スラブ材料番号
        /// </summary>
        db_46,
        /// <summary>
        /// (Sec) -wall          6000008: 断面番号
        /// </summary>
        db_47,
        /// <summary>
        /// (Sec) -wbar          8000009: 端部筋材料番号
        /// </summary>
        db_48,
        /// <summary>
        /// (Sec) -wb            2000010: 断面番号
        /// </summary>
        db_49,
        /// <summary>
        /// (Sec) -drao         10000006: 控柱断面番号
        /// </summary>
        db_50,
        /// <summary>
        /// (Sec) -sb           12000007: パラペット材料
        /// </summary>
        db_51,
        /// <summary>
        /// (Sec) -room         13000007: 居室断面番号
        /// </summary>
        db_52,
        /// <summary>
        /// (Sec) -bar2          3000009: 端部筋材料番号
        /// </summary>
        db_53,
        /// <summary>
        /// (Sec) -beam          4000013: 断面番号
        /// </summary>
        db_54,
        /// <summary>
        /// (Sec) -fall         15000006: 転落防止材料番号
        /// </summary>
        db_55,
        /// <summary>
        /// (Sec) -girder       16000016: 端部筋材料番号 
        /// </summary>
        db_56,
        /// <summary>
        /// (Sec) -outwall      17000007: 断面番号
        /// </summary>
        db_57,
        /// <summary>
        /// (Sec) -wbr          18000008: 端部筋材料番号
        /// </summary>
        db_58,
        /// <summary>
        /// (Sec) -footing      19000015: 端部筋材料番号
        /// </summary>
        db_59,
        /// <summary>
        /// (Sec) -fstb         21000013: 端部筋材料番号
        /// </summary>
        db_60,
        /// <summary>
        /// (Sec) -ftslab       25000009: 断面番号
        /// </summary>
        db_61,
        /// <summary>
        /// (Sec) -pile3        26000009: 断面番号
        /// </summary>
        db_62,
        /// <summary>
        /// (Sec) -wallb-a      27000011: 端部筋材料番号
        /// </summary>
        db_63,
        /// <summary>
        /// (Sec) -wallb-b      28000010: 断面番号
        /// </summary>
        db_64,
        /// <summary>
        /// (Sec) -piledan      29000009: 断面番号
        /// </summary>
        db_65,
        /// <summary>
        /// (Mem) -g0           32000007: <STB_GIRDER , id
        /// </summary>
        db_66,
        /// <summary>
        /// (Mem) -g1           32000013: 断面番号
        /// </summary>
        db_67,
        /// <summary>
        /// (Mem) -g2           32000013: 端部筋材料番号
        /// </summary>
        db_68,
        /// <summary>
        /// (Mem) -g3           32000013: 断面番号(端部)
        /// </summary>
        db_69,
        /// <summary>
        /// (Mem) -ep0          33000007: <STB_EQUALPILE,id
        /// </summary>
        db_70,
        /// <summary>
        /// (Mem) -ep1          33000012: 断面番号
        /// </summary>
        db_71,
        /// <summary>
        /// (Mem) -s0            2000010: <STB_PILE , id
        /// </summary>
        db_72,
        /// <summary>
        /// (Mem) -c0            3100010: <STB_COLUMN , id
        /// </summary>
        db_73,
        /// <summary>
        /// (Mem) -c1            3100012: 断面番号
        /// </summary>
        db_74,
        /// <summary>
        /// (Mem) -c2            3200012: 総鉄筋本数
        /// </summary>
        db_75,
        /// <summary>
        /// (Mem) -c4            3100018: 接続仕口仕様
        /// </summary>
        db_76,
        /// <summary>
        /// (Mem) -sbm0          3300007: <STB_SINGLEBOND , id
        /// </summary>
        db_77,
        /// <summary>
        /// (Mem) -sbm1          3300009: 断面番号
        /// </summary>
        db_78,
        /// <summary>
        /// (Mem) -sbm2          3300009: 端部筋材料番号
        /// </summary>
        db_79,
        /// <summary>
        /// (Mem) -db0           3900007: <STB_DOUBLEBOND ,id
        /// </summary>
        db_80,
        /// <summary>
        /// (Mem) -db1           3900009: 断面番号
        /// </summary>
        db_81,
        /// <summary>
        /// (Mem) -db2           3900009: 端部筋材料番号
        /// </summary>
        db_82,
        /// <summary>
        /// (Mem) -drs0         12000007: <STB_DROPP_BEM,id
        /// </summary>
        db_83,
        /// <summary>
        /// (Mem) -w0            8200007: <STB_WALL,id
        /// </summary>
        db_84,
        /// <summary>
        /// (Mem) -w1            8200008: 断面番号
        /// </summary>
        db_85,
        /// <summary>
        /// (Mem) -wrc0          8200007: <STB_ARC_RC, id
        /// </summary>
        db_86,
        /// <summary>
        /// (Mem) -wrc1          8200008: 断面番号
        /// </summary>
        db_87,
        /// <summary>
        /// (Mem) -wra0          8200007: <STB_ARC_RC, id
        /// </summary>
        db_88,
        /// <summary>
        /// (Mem) -wra1          8200008: 断面番号
        /// </summary>
        db_89,
        /// <summary>
        /// (Mem) -open0         3000007: <STB_OPEN, id
        /// </summary>
        db_90,
        /// <summary>
        /// (Mem) -fp0           6000007: <STB_FOOTING, id
        /// </summary>
        db_91,
        /// <summary>
        /// (Mem) -fp1           6000009: 断面番号
        /// </summary>
        db_92,
        /// <summary>
        /// (Mem) -fzd0          7000007: <STB_FLOOTSLABDROP,id
        /// </summary>
        db_93,
        /// <summary>
        /// (Mem) -fzd1          7000009: 断面番号
        /// </summary>
        db_94,
        /// <summary>
        /// (Mem) -fsb-tb0      11000007: <STB_FOOTSB,id
        /// </summary>
        db_95,
        /// <summary>
        /// (Mem) -fsb-tb1      11000009: 断面番号
        /// </summary>
        db_96,
        /// <summary>
        /// (Mem) -ftsearth0    12000007: <STB_FLOORSLABEARTH,id
        /// </summary>
        db_97,
        /// <summary>
        /// (Mem) -ftsearth1    12000009: 断面番号
        /// </summary>
        db_98,
        /// <summary>
        /// (Mem) -fstbrack0    13000007: <STB_FOOTSBRACKET,id
        /// </summary>
        db_99,
        /// <summary>
        /// (Mem) -fstbrack1    13000009: 断面番号
        /// </summary>
        db_100,
        /// <summary>
        /// (Mem) -ftscap0      14000011: <STB_FOOTSLABDROP, id 
        /// </summary>
        db_101,
        /// <summary>
        /// (Mem) -ftscap1      14000013: 断面番号
        /// </summary>
        db_102,
        /// <summary>
        /// (Mem) -sbrc0        15000007: <STB_CJTBOND,id
        /// </summary>
        db_103,
        /// <summary>
        /// (Mem) -sbrc1        15000010: 断面番号
        /// </summary>
        db_104,
        /// <summary>
        /// (Mem) -se0          17000007: <STB_SLAB, id 
        /// </summary>
        db_105,
        /// <summary>
        /// (Mem) -se1          17000008: 断面番号
        /// </summary>
        db_106,
        /// <summary>
        /// (Mem) -fe0          18000007: <STB_FLOORSLAB,id
        /// </summary>
        db_107,
        /// <summary>
        /// (Mem) -fe1          18000009: 断面番号
        /// </summary>
        db_108,
        /// <summary>
        /// (Mem) -tb0          19000007: <STB_FLOORSLAB2, id
        /// </summary>
        db_109,
        /// <summary>
        /// (Mem) -tb1          19000009: 断面番号
        /// </summary>
        db_110,
        /// <summary>
        /// (Mem) -lp0          20000007: <STB_HANGPILE ,id
        /// </summary>
        db_111,
        /// <summary>
        /// (Mem) -lp1          20000011: 断面番号
        /// </summary>
        db_112,
        /// <summary>
        /// (Mem) -b0           21000007: <STB_BEAM , id
        /// </summary>
        db_113,
        /// <summary>
        /// (Mem) -b1           21000009: 断面番号
        /// </summary>
        db_114,
        /// <summary>
        /// (Mem) -b2           21000009: 端部筋材料番号
        /// </summary>
        db_115,
        /// <summary>
        /// (Mem) -b4           21000009: 斜め筋
        /// </summary>
        db_116,
        /// <summary>
        /// (Mem) -bd0          22000007: <STB_BREAKBEAM,id
        /// </summary>
        db_117,
        /// <summary>
        /// (Mem) -j0           23000007: <STB_JOIST,id
        /// </summary>
        db_118,
        /// <summary>
        /// (Mem) -j1           23000007: 端部筋材料番号
        /// </summary>
        db_119,
        /// <summary>
        /// (Mem) -wii0         24000007: <STB_WALLOPENING, id
        /// </summary>
        db_120,
        /// <summary>
        /// (Mem) -db0_2        25000007: <STB_DOUBLEBOND, id
        /// </summary>
        db_121,
        /// <summary>
        /// (Mem) -db2_2        25000010: 端部筋材料番号
        /// </summary>
        db_122,
        /// <summary>
        /// (Mem) -df0          26000007: <STB_DECKFLOOR
        /// </summary>
        db_123,
        /// <summary>
        /// (Mem) -df2          26000009: 断面番号
        /// </summary>
        db_124,
        /// <summary>
        /// (Mem) -fb0          27000007: <STB_FOOTINGBAND, id
        /// </summary>
        db_125,
        /// <summary>
        /// (Mem) -fb1          27000007: 端部筋材料番号
        /// </summary>
        db_126,
        /// <summary>
        /// (Mem) -fsb-ft0      28000007: <STB_FOOTSB, id
        /// </summary>
        db_127,
        /// <summary>
        /// (Mem) -fsb-ft1      28000010: 断面番号
        /// </summary>
        db_128,
        /// <summary>
        /// (Mem) -tsearth0     29000007: <STB_SOILANCHOR, id
        /// </summary>
        db_129,
        /// <summary>
        /// 最初のラベルより前の行（タイトル）
        /// </summary>
        Title = -1,
        /// <summary>
        /// 終端（読込では作られない）
        /// </summary>
        End = -2,
    }
}
