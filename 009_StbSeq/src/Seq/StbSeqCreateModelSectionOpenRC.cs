/*
 * Builds an opening section model and its bar model from an RC opening section. onDo collects up
 * to three bars by position, registers a material for each bar present, then adds the bar model
 * and finally the section model that stores the bar model's number.
 */
using System;
using System.Linq;
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using StbDataBase.NSXml;
using StbSeq.Model;

namespace StbSeq.Seq
{
	/// <summary>
	/// Stb 断面開口部Rcモデル。
	/// </summary>
	public class StbSeqCreateModelSectionOpenRC: StbSeqCreateModelAbst
	{
		protected override Boolean onDo()
		{
			// 返り値
			Boolean flag = true;
            // A model of any other type returns false before anything is added.
            StbSecOpen_RC stbOpenModel = this.StbModel as StbSecOpen_RC;

			// エラーチェック
			if ( stbOpenModel == null )
			{
				flag = false;
				return flag;
			}

			// 鉄筋セット
            AbstStbInfBarOpen[] ary = new AbstStbInfBarOpen[3];
			// setBarInf calls First(), which throws on an empty list, so it runs only when bars
			// exist.
			if ( stbOpenModel.BarArrangement.Count > 0 )
			{
				this.setBarInf( stbOpenModel.BarArrangement, ary);
			}

			StbInfSectionOpen secInf = this.SectionInf as StbInfSectionOpen;

			// モデル作成
			Db083_AspModelSectionOpen aspModel = new Db083_AspModelSectionOpen();
			Db086_AspModelSectionOpenBar barModel = new Db086_AspModelSectionOpenBar();

			barModel.MaxThick = 0 ;
			// Slots left null keep the bar model's default number and count.
			for (int i = 0; i < 3; i++)
			{
				if ( ary[i] != null )
				{
					barModel.BarNoArray[i] = this.addBarMaterialModel(ary[i].BarD, ary[i].Strength, 1);
					barModel.BarCountArray[i] = ary[i].Count;
				}
			}

			barModel.Mesh = 0;

			aspModel.No = this.SectionInf.AspEachSectionNo;
			aspModel.Width = (int)(secInf.Width);
			aspModel.Height = (int)(secInf.Height);
			//開口部モデルではないため、初期値設定
			aspModel.MoveAmmountArray[0] = 0;
			aspModel.MoveAmmountArray[1] = 0;
			aspModel.MoveAmmountArray[2] = 0;
			aspModel.MoveAmmountArray[3] = 0;
			//コーナーRの最小値設定
			aspModel.RadiusArray[0] = 0;
			aspModel.RadiusArray[1] = 0;
			aspModel.RadiusArray[2] = 0;
			aspModel.RadiusArray[3] = 0;

            // Added first so its returned number can be stored; the other two entries are 0.
            aspModel.OpenBarNoArray[0] = addModel(barModel);
            aspModel.OpenBarNoArray[1] = 0;
            aspModel.OpenBarNoArray[2] = 0;

            addModel(aspModel);

			return flag;
		}

		/// <summary>
		/// 鉄筋配置情報設定
		/// </summary>
		/// <param name="lstBarOpenStb">bar情報(Stbモデル)</param>
		/// <param name="aryBar">bar情報(Aspモデル)</param>
		private void setBarInf( StbLstBarOpen lstBarOpenStb, AbstStbInfBarOpen[] aryBar )
		{
			// Only wall-opening bars are mapped (0 vertical, 1 horizontal, 2 diagonal); a list of
			// any other type leaves every slot null.
			Type tp = lstBarOpenStb.First().GetType();
			if ( tp == typeof( StbSecOpen_Wall ) )
			{
				foreach ( StbSecOpen_Wall bar in lstBarOpenStb )
				{
					if ( bar.Position == StbSecOpen_Wall.EnumBarOpenWallPosition.VERTICAL )
					{
						aryBar[0] = bar;
					}
					else if ( bar.Position == StbSecOpen_Wall.EnumBarOpenWallPosition.HORIZONTAL)
					{
						aryBar[1] = bar;
					}
					else if ( bar.Position == StbSecOpen_Wall.EnumBarOpenWallPosition.DIAGONAL )
					{
						aryBar[2] = bar;
					}
				}
			}
		}
	}
}
