/*
 * Maps each AspEnumRecord value to two facts through a pair of extension methods: RowSize gives
 * how many rows a record of that kind spans, and AspModelType gives the model class to use for it,
 * or null when none is mapped. Both are plain switch tables keyed on the same enum. They share no
 * state and need no call order, so either can be called alone on any value. A value left out of a
 * switch gets the method's starting value, 0 rows or a null type. Adding a record kind therefore
 * needs a case in both tables, or it quietly gets those defaults.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// AspModelAbstの拡張機能
    /// </summary>
    public static  class AspExEnumRecord
    {
        /// <summary>
        /// 列挙型より、最大行数を取得
        /// </summary>
        /// <param name="enumRecord">対象</param>
        /// <returns>最大行数</returns>
        public static int RowSize(this AspEnumRecord enumRecord)
        {
            // Zero is what any value without a case below gets back, because the switch has no
            // default branch and nothing is thrown. Numbers such as 14, 16 and 63 are skipped in
            // this table, so if the enum holds such values they report 0 rows.
            var size = 0;

            // Each case only assigns and breaks, so at most one assignment happens per call and
            // the order of the cases has no effect on the result.
            switch (enumRecord)
            {
                // db_1 returns 7, the largest count in the whole table; for example
                // AspEnumRecord.db_1.RowSize() evaluates to 7, while most other kinds return 1.
                case AspEnumRecord.db_1: size = 7; break;   //	DB001【一般】名称フロア等
                case AspEnumRecord.db_2: size = 1; break;   //	DB002【一般】設計モデル形状概要
                case AspEnumRecord.db_3: size = 1; break;   //	DB003【一般】材料強度（鉄骨）
                case AspEnumRecord.db_4: size = 1; break;   //	DB004【一般】材料強度（鉄骨X方向）
                case AspEnumRecord.db_5: size = 1; break;   //	DB005【一般】材料強度（コンクリート）
                case AspEnumRecord.db_6: size = 1; break;   //	DB006【一般】名称フロア
                case AspEnumRecord.db_7: size = 1; break;   //	DB007【一般】名称軸
                case AspEnumRecord.db_8: size = 1; break;   //	DB008【一般】名称フロア（小梁の軸名称）
                case AspEnumRecord.db_9: size = 1; break;   //	DB009【一般】名称勾配
                case AspEnumRecord.db_10: size = 1; break;   //	DB010【一般】名称断面
                case AspEnumRecord.db_11: size = 1; break;   //	DB011【一般】オーダー
                case AspEnumRecord.db_12: size = 1; break;   //	DB012【一般】レイヤー
                case AspEnumRecord.db_13: size = 1; break;   //	DB013【階】ダミー行
                // There is no case for db_14 between db_13 and db_15, or for db_16 between db_15
                // and db_17, so such values fall through to 0.
                case AspEnumRecord.db_15: size = 1; break;   //	DB015【階】増分
                case AspEnumRecord.db_17: size = 1; break;   //	DB017【階】各階情報
                // db_18 returns 3 while the next slope kind, db_19, returns 1, so the two slope
                // records differ in size even though AspModelType maps both to slope model
                // classes.
                case AspEnumRecord.db_18: size = 3; break;   //	DB018【階】勾配（始端終端）
                case AspEnumRecord.db_19: size = 1; break;   //	DB019【階】勾配（角度）
                case AspEnumRecord.db_20: size = 1; break;   //	DB020【地下】掘削線形
                case AspEnumRecord.db_21: size = 1; break;   //	DB021【地下】基礎梁
                case AspEnumRecord.db_22: size = 1; break;   //	DB022【地下】地下階
                case AspEnumRecord.db_23: size = 1; break;   //	DB023【軸】位置
                case AspEnumRecord.db_24: size = 1; break;   //	DB024【軸】柱
                case AspEnumRecord.db_25: size = 1; break;   //	DB025【軸】柱（角度、並び線からのオフセット）
                case AspEnumRecord.db_26: size = 1; break;   //	DB026【軸】梁
                case AspEnumRecord.db_27: size = 1; break;   //	DB027【軸】梁（角度、並び線からのオフセット）
                case AspEnumRecord.db_28: size = 1; break;   //	DB028【軸】梁小付属情報
                case AspEnumRecord.db_29: size = 1; break;   //	DB029【軸】内付小梁（用途：連続梁、鉄骨梁のみ）
                case AspEnumRecord.db_30: size = 1; break;   //	DB030【軸】スラブ
                case AspEnumRecord.db_31: size = 1; break;   //	DB031【軸】スラブ（角度 壁構面に角度を指定して配置する用途；レイヤ）
                // db_32 is the first kind in the axis group to span more than one row, returning
                // 2.
                case AspEnumRecord.db_32: size = 2; break;   //	DB032【軸】基礎
                case AspEnumRecord.db_33: size = 1; break;   //	DB033【軸】ブレース
                case AspEnumRecord.db_34: size = 1; break;   //	DB034【軸】ブレース（交点位置 レイヤ）
                case AspEnumRecord.db_35: size = 1; break;   //	DB035【軸】壁
                // db_36 returns 2 while the plain wall kind db_35 returns 1; AspModelType maps
                // them to the separate classes Db035_AspModelMemberWall and
                // Db036_AspModelMemberWall.
                case AspEnumRecord.db_36: size = 2; break;   //	DB036【軸】壁（角度）
                case AspEnumRecord.db_37: size = 1; break;   //	DB037【軸】壁基礎
                case AspEnumRecord.db_38: size = 1; break;   //	DB038【軸】開口
                case AspEnumRecord.db_39: size = 1; break;   //	DB039【軸】パラペット配置
                case AspEnumRecord.db_40: size = 1; break;   //	DB040【軸】地下外周部砂利配置
                case AspEnumRecord.db_41: size = 1; break;   //	DB041【軸】基礎スラブ
                case AspEnumRecord.db_42: size = 1; break;   //	DB042【軸】基礎スラブ（角度）
                case AspEnumRecord.db_43: size = 1; break;   //	DB043【軸】布基礎
                case AspEnumRecord.db_44: size = 1; break;   //	DB044【軸】布基礎（端部目荒らし）
                case AspEnumRecord.db_45: size = 1; break;   //	DB045【軸】パラペット
                case AspEnumRecord.db_46: size = 1; break;   //	DB046【軸】パンチングシェアユニット
                case AspEnumRecord.db_47: size = 1; break;   //	DB047【断面】形状（正方・長方形）S
                // db_48 and db_49 return 2 each, while db_47 just before them returns 1.
                case AspEnumRecord.db_48: size = 2; break;   //	DB048【断面】形状（多角形）
                case AspEnumRecord.db_49: size = 2; break;   //	DB049【断面】形状（円形）
                case AspEnumRecord.db_50: size = 1; break;   //	DB050【断面】鉄骨
                case AspEnumRecord.db_51: size = 1; break;   //	DB051【断面】鉄骨造柱（コンクリート充填）
                // db_52 returns 2, then db_53 and db_54 return 3 each; AspModelType gives no class
                // for db_53 or db_54, so these kinds have a row size but no model type.
                case AspEnumRecord.db_52: size = 2; break;   //	DB052【断面】SRC
                case AspEnumRecord.db_53: size = 3; break;   //	DB053【断面】主筋3段
                case AspEnumRecord.db_54: size = 3; break;   //	DB054【断面】主筋配置
                case AspEnumRecord.db_55: size = 1; break;   //	DB055【断面】帯筋の行数
                case AspEnumRecord.db_56: size = 1; break;   //	DB056【断面】帯筋
                case AspEnumRecord.db_57: size = 1; break;   //	DB057【断面】シーケンス番号対応表 RC柱
                case AspEnumRecord.db_58: size = 1; break;   //	DB058【断面】定義
                case AspEnumRecord.db_59: size = 1; break;   //	DB059【断面】鉄骨
                // db_60 and db_100 span 4 rows each (db_118 spans 5).
                case AspEnumRecord.db_60: size = 4; break;   //	DB060【断面】1/2断面
                case AspEnumRecord.db_61: size = 2; break;   //	DB061【断面】形状（多角形）
                case AspEnumRecord.db_62: size = 2; break;   //	DB062【断面】形状（円形）
                // db_63 has no case between db_62 and db_64, so it returns 0 if the enum defines
                // it.
                case AspEnumRecord.db_64: size = 2; break;   //	DB064【断面】定義
                case AspEnumRecord.db_65: size = 1; break;   //	DB065【断面】鉄骨（応力度、累積塑性歪最小度）
                case AspEnumRecord.db_66: size = 1; break;   //	DB066【断面】定義（コンクリート）
                case AspEnumRecord.db_67: size = 1; break;   //	DB067【断面】定義（コンクリート）
                case AspEnumRecord.db_68: size = 1; break;   //	DB068【断面】主筋（上側）
                // db_69 and db_70 return 3 each, and both map to null in AspModelType.
                case AspEnumRecord.db_69: size = 3; break;   //	DB069【断面】定義（主筋）
                case AspEnumRecord.db_70: size = 3; break;   //	DB070【断面】定義1/2断面
                case AspEnumRecord.db_71: size = 1; break;   //	DB071【断面】あばら筋
                case AspEnumRecord.db_72: size = 1; break;   //	DB072【断面】あばら筋（2重梁用）
                case AspEnumRecord.db_73: size = 1; break;   //	DB073【断面】幅止め筋
                case AspEnumRecord.db_74: size = 1; break;   //	DB074【断面】主筋（間隔表示）
                case AspEnumRecord.db_75: size = 1; break;   //	DB075【断面】定義（鉄骨、組合せ方法指定）
                case AspEnumRecord.db_76: size = 1; break;   //	DB076【断面】定義（鉄骨、組合せ方法指定）X方向
                case AspEnumRecord.db_77: size = 1; break;   //	DB077【断面】定義（鉄骨造、傾斜充腹型梁）
                case AspEnumRecord.db_78: size = 1; break;   //	DB078【断面】定義（逆台形）
                case AspEnumRecord.db_79: size = 1; break;   //	DB079【断面】2重梁
                case AspEnumRecord.db_80: size = 1; break;   //	DB080【断面】定義（スラブ）
                // db_81 returns 3 and is one of the multi-row kinds that does have a model class,
                // Db081_AspModelSectionSlabBar.
                case AspEnumRecord.db_81: size = 3; break;   //	DB081【断面】定義（スラブ主筋"I"、"Г"、"T"  "⊥"）
                case AspEnumRecord.db_82: size = 1; break;   //	DB082【断面】定義（壁）
                // db_83 returns 2 and maps to Db083_AspModelSectionOpen.
                case AspEnumRecord.db_83: size = 2; break;   //	DB083【断面】定義（開口）
                case AspEnumRecord.db_84: size = 1; break;   //	DB084【断面】定義（壁主筋）
                case AspEnumRecord.db_85: size = 1; break;   //	DB085【断面】定義（壁主筋配置間隔）
                case AspEnumRecord.db_86: size = 1; break;   //	DB086【断面】定義（開口補強筋）
                case AspEnumRecord.db_87: size = 1; break;   //	DB087【断面】定義（フーチング基礎）
                case AspEnumRecord.db_88: size = 1; break;   //	DB088【断面】定義（フーチング基礎コンクリート）
                // db_89, db_90 and db_91 each return 3, the longest run of consecutive three-row
                // kinds in this table.
                case AspEnumRecord.db_89: size = 3; break;   //	DB089【断面】定義（フーチング基礎配筋）
                case AspEnumRecord.db_90: size = 3; break;   //	DB090【断面】定義（フーチング基礎配筋ハンチ、分離タイプ）
                case AspEnumRecord.db_91: size = 3; break;   //	DB091【断面】定義（パイル配置）
                case AspEnumRecord.db_92: size = 1; break;   //	DB092【断面】定義（パイル芯配筋）
                case AspEnumRecord.db_93: size = 1; break;   //	DB093【断面】地下外周部砂利配置
                // db_94 returns 2 but AspModelType gives it no class.
                case AspEnumRecord.db_94: size = 2; break;   //	DB094【断面】強度計算用地盤定数
                case AspEnumRecord.db_95: size = 1; break;   //	DB095【断面】外周部砂利配置"IMP"用
                case AspEnumRecord.db_96: size = 1; break;   //	DB096【断面】定義（布基礎）
                case AspEnumRecord.db_97: size = 1; break;   //	DB097【断面】定義（布基礎コンクリート）
                case AspEnumRecord.db_98: size = 1; break;   //	DB098【断面】定義（布基礎配筋）
                // db_99 returns 2 and maps to Db099_AspModelSectionParapet.
                case AspEnumRecord.db_99: size = 2; break;   //	DB099【断面】定義（パラペット）
                case AspEnumRecord.db_100: size = 4; break;   //	DB100【断面】定義（室条件）
                case AspEnumRecord.db_101: size = 1; break;   //	DB101【断面】定義（地盤定数）
                case AspEnumRecord.db_102: size = 1; break;   //	DB102【断面】定義（パンチングシェア筋）
                case AspEnumRecord.db_103: size = 1; break;   //	DB103【断面】定義（パンチングシェア配筋）
                case AspEnumRecord.db_104: size = 1; break;   //	DB104【断面】定義（パンチングシェア配置）
                case AspEnumRecord.db_105: size = 1; break;   //	DB105【断面】定義（層間変形角指定柱断面）
                case AspEnumRecord.db_106: size = 1; break;   //	DB106【軸】層間変形角指定柱
                case AspEnumRecord.db_107: size = 1; break;   //	DB107【断面】定義（二本の真円重ね合わせグループ）
                case AspEnumRecord.db_108: size = 1; break;   //	DB108【断面】定義（二本の素材重ね合わせグループ）
                case AspEnumRecord.db_109: size = 1; break;   //	DB109【断面】定義（重ね合わせグループ）
                case AspEnumRecord.db_110: size = 1; break;   //	DB110【断面】素材重ね合わせ個別データ
                case AspEnumRecord.db_111: size = 1; break;   //	DB111【断面】Ｓ梁端仕口
                case AspEnumRecord.db_112: size = 1; break;   //	DB112【断面】Ｓ梁端仕口個別データ
                // db_113 to db_115 return 4 each, db_116 drops to 1, and db_117 goes back to 4.
                case AspEnumRecord.db_113: size = 4; break;   //	DB113【API】柱
                case AspEnumRecord.db_114: size = 4; break;   //	DB114【API】梁
                case AspEnumRecord.db_115: size = 4; break;   //	DB115【API】スラブ
                case AspEnumRecord.db_116: size = 1; break;   //	DB116【API】小梁
                case AspEnumRecord.db_117: size = 4; break;   //	DB117【API】節点ばね（座標による指定）
                case AspEnumRecord.db_118: size = 5; break;   //	DB118【API】壁
                // db_119 returns 4 while db_120, which follows it, returns 1.
                case AspEnumRecord.db_119: size = 4; break;   //	DB119【API】規定空間指場所．余地（左辺）
                case AspEnumRecord.db_120: size = 1; break;   //	DB120【API】規定空間指場所．余地（右辺）
                case AspEnumRecord.db_121: size = 1; break;   //	DB121【API】アース
                case AspEnumRecord.db_122: size = 1; break;   //	DB122【API】アース（軸ごとに指定する場合）
                case AspEnumRecord.db_123: size = 1; break;   //	DB123【API】節点の指定（軸）
                // db_124 and db_125 return 3 each but both map to null in AspModelType.
                case AspEnumRecord.db_124: size = 3; break;   //	DB124【API】剛節点領域
                case AspEnumRecord.db_125: size = 3; break;   //	DB125【API】剛節点領域（材料ごと）
            }

            // The result lies between 0 and 7: 0 only for values without a case, and at least 1
            // for every listed kind.
            return size;
        }

        /// <summary>
        /// イニシャライズ時のモデルのタイプを返す
        /// </summary>
        /// <param name="enumRecord"></param>
        /// <returns></returns>
        public static System.Type AspModelType(this AspEnumRecord enumRecord)
        {
            // Null is both the starting value for kinds without a case and the explicit result for
            // kinds set to null below, so a null return cannot tell those two situations apart; a
            // caller that creates an instance from the returned Type has to check for null first.
            System.Type et = null;

            // The enum value alone picks the type; nothing else about the record is consulted.
            switch (enumRecord)
            {
                // Only a System.Type is returned; no instance of Db001_AspModelTitle or any other
                // class is created here.
                case AspEnumRecord.db_1: et = typeof(Db001_AspModelTitle); break;   //	DB001【一般】名称フロア等
                case AspEnumRecord.db_2: et = typeof(Db002_AspModelMaterialBar); break;   //	DB002【一般】設計モデル形状概要
                case AspEnumRecord.db_3: et = typeof(Db003_AspModelMaterialSteel); break;   //	DB003【一般】材料強度（鉄骨）
                // db_4 maps to Db004_AspModelMaterialSteel, a class distinct from db_3's
                // Db003_AspModelMaterialSteel; RowSize gives db_4 one row, and Db004's onWrite
                // calls writeLf once after its five integers.
                case AspEnumRecord.db_4: et = typeof(Db004_AspModelMaterialSteel); break;   //	DB004【一般】材料強度（鉄骨X方向）
                case AspEnumRecord.db_5: et = typeof(Db005_AspModelMaterialConcrete); break;   //	DB005【一般】材料強度（コンクリート）
                case AspEnumRecord.db_6: et = typeof(Db006_AspModelNameFloor); break;   //	DB006【一般】名称フロア
                case AspEnumRecord.db_7: et = typeof(Db007_AspModelNameAxis); break;   //	DB007【一般】名称軸
                case AspEnumRecord.db_8: et = typeof(Db008_AspModelNameFloorSub); break;   //	DB008【一般】名称フロア（小梁の軸名称）
                case AspEnumRecord.db_9: et = typeof(Db009_AspModelNameSlope); break;   //	DB009【一般】名称勾配
                case AspEnumRecord.db_10: et = typeof(Db010_AspModelNameSection); break;   //	DB010【一般】名称断面
                // db_11 maps to Db011_AspModelOrder, which has a RowSize of 1 and whose onWrite
                // emits four integers followed by one writeLf call.
                case AspEnumRecord.db_11: et = typeof(Db011_AspModelOrder); break;   //	DB011【一般】オーダー
                case AspEnumRecord.db_12: et = typeof(Db012_AspModelLayer); break;   //	DB012【一般】レイヤー
                // db_13 returns null even though RowSize gives it 1 row, so this kind spans a row
                // but has no model class.
                case AspEnumRecord.db_13: et = null; break;   //	DB013【階】ダミー行
                case AspEnumRecord.db_15: et = typeof(Db015_AspModelPlan); break;   //	DB015【階】増分
                case AspEnumRecord.db_17: et = typeof(Db017_AspModelPlan); break;   //	DB017【階】各階情報
                case AspEnumRecord.db_18: et = typeof(Db018_AspModelSlope); break;   //	DB018【階】勾配（始端終端）
                case AspEnumRecord.db_19: et = typeof(Db019_AspModelSlope); break;   //	DB019【階】勾配（角度）
                // db_20 and db_21 return null, while RowSize gives each of them 1 row.
                case AspEnumRecord.db_20: et = null; break;   //	DB020【地下】掘削線形
                case AspEnumRecord.db_21: et = null; break;   //	DB021【地下】基礎梁
                case AspEnumRecord.db_22: et = typeof(Db022_AspModelFloorDown); break;   //	DB022【地下】地下階
                case AspEnumRecord.db_23: et = typeof(Db023_AspModelPositionMiddle); break;   //	DB023【軸】位置
                case AspEnumRecord.db_24: et = typeof(Db024_AspModelMemberColumn); break;   //	DB024【軸】柱
                // db_25 maps to Db025_AspModelMemberColumnOffset, a one-row kind whose onWrite
                // emits eight integers before a single writeLf.
                case AspEnumRecord.db_25: et = typeof(Db025_AspModelMemberColumnOffset); break;   //	DB025【軸】柱（角度、並び線からのオフセット）
                case AspEnumRecord.db_26: et = typeof(Db026_AspModelMemberGirder); break;   //	DB026【軸】梁
                case AspEnumRecord.db_27: et = typeof(Db027_AspModelMemberGirderOffset); break;   //	DB027【軸】梁（角度、並び線からのオフセット）
                case AspEnumRecord.db_28: et = typeof(Db028_AspModelMemberGirder); break;   //	DB028【軸】梁小付属情報
                case AspEnumRecord.db_29: et = typeof(Db029_AspModelMemberGirder); break;   //	DB029【軸】内付小梁（用途：連続梁、鉄骨梁のみ）
                case AspEnumRecord.db_30: et = typeof(Db030_AspModelMemberSlab); break;   //	DB030【軸】スラブ
                case AspEnumRecord.db_31: et = typeof(Db031_AspModelMemberSlab); break;   //	DB031【軸】スラブ（角度 壁構面に角度を指定して配置する用途；レイヤ）
                case AspEnumRecord.db_32: et = typeof(Db032_AspModelMemberFndFooting); break;   //	DB032【軸】基礎
                case AspEnumRecord.db_33: et = typeof(Db033_AspModelMemberBrace); break;   //	DB033【軸】ブレース
                // db_34 maps to Db034_AspModelBrace, also one row in RowSize, with eight integers
                // written before writeLf.
                case AspEnumRecord.db_34: et = typeof(Db034_AspModelBrace); break;   //	DB034【軸】ブレース（交点位置 レイヤ）
                case AspEnumRecord.db_35: et = typeof(Db035_AspModelMemberWall); break;   //	DB035【軸】壁
                case AspEnumRecord.db_36: et = typeof(Db036_AspModelMemberWall); break;   //	DB036【軸】壁（角度）
                // db_37, db_39 and db_40 all return null, and so does db_46 further down.
                case AspEnumRecord.db_37: et = null; break;   //	DB037【軸】壁基礎
                case AspEnumRecord.db_38: et = typeof(Db038_AspModelMemberOpen); break;   //	DB038【軸】開口
                case AspEnumRecord.db_39: et = null; break;   //	DB039【軸】パラペット配置
                case AspEnumRecord.db_40: et = null; break;   //	DB040【軸】地下外周部砂利配置
                case AspEnumRecord.db_41: et = typeof(Db041_AspModelMemberFndSlab); break;   //	DB041【軸】基礎スラブ
                case AspEnumRecord.db_42: et = typeof(Db042_AspModelMemberFndSlab); break;   //	DB042【軸】基礎スラブ（角度）
                case AspEnumRecord.db_43: et = typeof(Db043_AspModelMemberFndStrip); break;   //	DB043【軸】布基礎
                case AspEnumRecord.db_44: et = typeof(Db044_AspModelMemberFndStripTerminal); break;   //	DB044【軸】布基礎（端部目荒らし）
                case AspEnumRecord.db_45: et = typeof(Db045_AspModelParapet); break;   //	DB045【軸】パラペット
                case AspEnumRecord.db_46: et = null; break;   //	DB046【軸】パンチングシェアユニット
                case AspEnumRecord.db_47: et = typeof(Db047_AspModelSectionColumn); break;   //	DB047【断面】形状（正方・長方形）S
                case AspEnumRecord.db_48: et = typeof(Db048_AspModelSectionColumn); break;   //	DB048【断面】形状（多角形）
                case AspEnumRecord.db_49: et = typeof(Db049_AspModelSectionColumn); break;   //	DB049【断面】形状（円形）
                case AspEnumRecord.db_50: et = typeof(Db050_AspModelSectionColumn); break;   //	DB050【断面】鉄骨
                case AspEnumRecord.db_51: et = typeof(Db051_AspModelSectionColumnConcrete); break;   //	DB051【断面】鉄骨造柱（コンクリート充填）
                case AspEnumRecord.db_52: et = typeof(Db052_AspModelSectionColumn); break;   //	DB052【断面】SRC
                // db_53 and db_54 return null even though RowSize gives each of them 3 rows.
                case AspEnumRecord.db_53: et = null; break;   //	DB053【断面】主筋3段
                case AspEnumRecord.db_54: et = null; break;   //	DB054【断面】主筋配置
                case AspEnumRecord.db_55: et = typeof(Db055_AspModelSectionHoop); break;   //	DB055【断面】帯筋の行数
                // db_56 returns null while db_55 and db_57 on either side of it have classes.
                case AspEnumRecord.db_56: et = null; break;   //	DB056【断面】帯筋
                case AspEnumRecord.db_57: et = typeof(Db057_AspModelSectionHoop); break;   //	DB057【断面】シーケンス番号対応表 RC柱
                case AspEnumRecord.db_58: et = typeof(Db058_AspModelSectionColumn); break;   //	DB058【断面】定義
                case AspEnumRecord.db_59: et = typeof(Db059_AspModelSectionColumnSteel); break;   //	DB059【断面】鉄骨
                // db_60 returns null although RowSize gives it 4 rows, the largest row count among
                // kinds with no model class.
                case AspEnumRecord.db_60: et = null; break;   //	DB060【断面】1/2断面
                case AspEnumRecord.db_61: et = null; break;   //	DB061【断面】形状（多角形）
                case AspEnumRecord.db_62: et = typeof(Db062_AspModelSectionGirder); break;   //	DB062【断面】形状（円形）
                // db_63 has no case here either, so it gets null by default.
                case AspEnumRecord.db_64: et = typeof(Db064_AspModelSectionGirder); break;   //	DB064【断面】定義
                case AspEnumRecord.db_65: et = typeof(Db065_AspModelSectionGirderSteel); break;   //	DB065【断面】鉄骨（応力度、累積塑性歪最小度）
                case AspEnumRecord.db_66: et = typeof(Db066_AspModelSectionGirderConcrete); break;   //	DB066【断面】定義（コンクリート）
                case AspEnumRecord.db_67: et = typeof(Db067_AspModelSectionGirderConcrete); break;   //	DB067【断面】定義（コンクリート）
                case AspEnumRecord.db_68: et = typeof(Db068_AspModelSectionGirderBarMain); break;   //	DB068【断面】主筋（上側）
                case AspEnumRecord.db_69: et = null; break;   //	DB069【断面】定義（主筋）
                case AspEnumRecord.db_70: et = null; break;   //	DB070【断面】定義1/2断面
                case AspEnumRecord.db_71: et = typeof(Db071_AspModelSectionGirderBarStp); break;   //	DB071【断面】あばら筋
                // db_72 returns null, while the neighbouring kinds db_71 and db_73 map to classes.
                case AspEnumRecord.db_72: et = null; break;   //	DB072【断面】あばら筋（2重梁用）
                case AspEnumRecord.db_73: et = typeof(Db073_AspModelSectionGirderBarWeb); break;   //	DB073【断面】幅止め筋
                case AspEnumRecord.db_74: et = typeof(Db074_AspModelSectionGirderBarSpace); break;   //	DB074【断面】主筋（間隔表示）
                case AspEnumRecord.db_75: et = typeof(Db075_AspModelGirderSteel); break;   //	DB075【断面】定義（鉄骨、組合せ方法指定）
                case AspEnumRecord.db_76: et = typeof(Db076_AspModelSectionGirderSteel); break;   //	DB076【断面】定義（鉄骨、組合せ方法指定）X方向
                case AspEnumRecord.db_77: et = typeof(Db077_AspModelGirderSteel); break;   //	DB077【断面】定義（鉄骨造、傾斜充腹型梁）
                case AspEnumRecord.db_78: et = typeof(Db078_AspModelSectionBrace); break;   //	DB078【断面】定義（逆台形）
                case AspEnumRecord.db_79: et = typeof(Db079_AspModelSectionBrace); break;   //	DB079【断面】2重梁
                case AspEnumRecord.db_80: et = typeof(Db080_AspModelSectionSlab); break;   //	DB080【断面】定義（スラブ）
                case AspEnumRecord.db_81: et = typeof(Db081_AspModelSectionSlabBar); break;   //	DB081【断面】定義（スラブ主筋"I"、"Г"、"T"  "⊥"）
                case AspEnumRecord.db_82: et = typeof(Db082_AspModelSectionWall); break;   //	DB082【断面】定義（壁）
                case AspEnumRecord.db_83: et = typeof(Db083_AspModelSectionOpen); break;   //	DB083【断面】定義（開口）
                case AspEnumRecord.db_84: et = typeof(Db084_AspModelSectionWallBar); break;   //	DB084【断面】定義（壁主筋）
                case AspEnumRecord.db_85: et = typeof(Db085_AspModelWallBarSpace); break;   //	DB085【断面】定義（壁主筋配置間隔）
                case AspEnumRecord.db_86: et = typeof(Db086_AspModelSectionOpenBar); break;   //	DB086【断面】定義（開口補強筋）
                case AspEnumRecord.db_87: et = typeof(Db087_AspModelSectionFoundation); break;   //	DB087【断面】定義（フーチング基礎）
                case AspEnumRecord.db_88: et = typeof(Db088_AspModelSectionFoundationConcrete); break;   //	DB088【断面】定義（フーチング基礎コンクリート）
                case AspEnumRecord.db_89: et = typeof(Db089_AspModelSectionFoundationBar); break;   //	DB089【断面】定義（フーチング基礎配筋）
                case AspEnumRecord.db_90: et = typeof(Db090_AspModelSectionFoundationBarTaper); break;   //	DB090【断面】定義（フーチング基礎配筋ハンチ、分離タイプ）
                case AspEnumRecord.db_91: et = typeof(Db091_AspModelSectionPile); break;   //	DB091【断面】定義（パイル配置）
                // db_92 maps to Db092_AspModelFoundationBarPile, which RowSize gives 1 row; its
                // onWrite emits ten integers and a string before writeLf.
                case AspEnumRecord.db_92: et = typeof(Db092_AspModelFoundationBarPile); break;   //	DB092【断面】定義（パイル芯配筋）
                case AspEnumRecord.db_93: et = typeof(Db093_AspModelSectionEarth); break;   //	DB093【断面】地下外周部砂利配置
                // db_94 and db_95 both return null.
                case AspEnumRecord.db_94: et = null; break;   //	DB094【断面】強度計算用地盤定数
                case AspEnumRecord.db_95: et = null; break;   //	DB095【断面】外周部砂利配置"IMP"用
                case AspEnumRecord.db_96: et = typeof(Db096_AspModelSectionFoundationStrip); break;   //	DB096【断面】定義（布基礎）
                case AspEnumRecord.db_97: et = typeof(Db097_AspModelSectionFoundationStripConcrete); break;   //	DB097【断面】定義（布基礎コンクリート）
                case AspEnumRecord.db_98: et = typeof(Db098_AspModelSectionFoundationStripBar); break;   //	DB098【断面】定義（布基礎配筋）
                case AspEnumRecord.db_99: et = typeof(Db099_AspModelSectionParapet); break;   //	DB099【断面】定義（パラペット）
                case AspEnumRecord.db_100: et = typeof(Db100_AspModelSectionRoom); break;   //	DB100【断面】定義（室条件）
                // db_101 to db_104 form a block of four consecutive kinds with no class.
                case AspEnumRecord.db_101: et = null; break;   //	DB101【断面】定義（地盤定数）
                case AspEnumRecord.db_102: et = null; break;   //	DB102【断面】定義（パンチングシェア筋）
                case AspEnumRecord.db_103: et = null; break;   //	DB103【断面】定義（パンチングシェア配筋）
                case AspEnumRecord.db_104: et = null; break;   //	DB104【断面】定義（パンチングシェア配置）
                case AspEnumRecord.db_105: et = typeof(Db105_AspModelSectionTanzaiSteel); break;   //	DB105【断面】定義（層間変形角指定柱断面）
                case AspEnumRecord.db_106: et = typeof(Db106_AspModelMemberBraceFloor); break;   //	DB106【軸】層間変形角指定柱
                // db_107 to db_110 are another four consecutive nulls, and db_112 below is null as
                // well.
                case AspEnumRecord.db_107: et = null; break;   //	DB107【断面】定義（二本の真円重ね合わせグループ）
                case AspEnumRecord.db_108: et = null; break;   //	DB108【断面】定義（二本の素材重ね合わせグループ）
                case AspEnumRecord.db_109: et = null; break;   //	DB109【断面】定義（重ね合わせグループ）
                case AspEnumRecord.db_110: et = null; break;   //	DB110【断面】素材重ね合わせ個別データ
                case AspEnumRecord.db_111: et = typeof(Db111_AspModelSectionJoint); break;   //	DB111【断面】Ｓ梁端仕口
                case AspEnumRecord.db_112: et = null; break;   //	DB112【断面】Ｓ梁端仕口個別データ
                // db_113 to db_120 all map to classes, with RowSize values from 1 up to 5 for
                // db_118.
                case AspEnumRecord.db_113: et = typeof(Db113_AspModelApiColumn); break;   //	DB113【API】柱
                case AspEnumRecord.db_114: et = typeof(Db114_AspModelApiGirder); break;   //	DB114【API】梁
                case AspEnumRecord.db_115: et = typeof(Db115_AspModelApiSlab); break;   //	DB115【API】スラブ
                case AspEnumRecord.db_116: et = typeof(Db116_AspModelApiSlab); break;   //	DB116【API】小梁
                case AspEnumRecord.db_117: et = typeof(Db117_AspModelApiNode); break;   //	DB117【API】節点ばね（座標による指定）
                case AspEnumRecord.db_118: et = typeof(Db118_AspModelApiWall); break;   //	DB118【API】壁
                case AspEnumRecord.db_119: et = typeof(Db119_AspModelApiSpace); break;   //	DB119【API】規定空間指場所．余地（左辺）
                case AspEnumRecord.db_120: et = typeof(Db120_AspModelApiSpace); break;   //	DB120【API】規定空間指場所．余地（右辺）
                // db_121 to db_125 all return null, so no kind after db_120 has a model class.
                case AspEnumRecord.db_121: et = null; break;   //	DB121【API】アース
                case AspEnumRecord.db_122: et = null; break;   //	DB122【API】アース（軸ごとに指定する場合）
                case AspEnumRecord.db_123: et = null; break;   //	DB123【API】節点の指定（軸）
                case AspEnumRecord.db_124: et = null; break;   //	DB124【API】剛節点領域
                case AspEnumRecord.db_125: et = null; break;   //	DB125【API】剛節点領域（材料ごと）
            }

            // A null here is a normal result rather than an error; no exception is raised for
            // unmapped kinds.
            return et;
        }
    }

}
