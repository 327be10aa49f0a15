/*
 * Holds a member name and its serial number as one record: onRead takes the string first and then
 * the integer, and onWrite puts both on a single line in that same order. The name property stores
 * whatever value it is given, with no lazy default.
 */
namespace AspDataBase.Model {
    /// <summary>
    /// X,Y方向連層壁
    /// </summary>
    public partial class Db009_AspModelNameSlope : AspModelAbst {
		/// <summary>
		/// 線材名称
		/// </summary>
		public string Name {
			get {
				return m_strName;
			}
			set {
				m_strName = value;
			}
		}
        /// <summary>
        /// 通し番号
        /// </summary>
		public override int No { get; set; }

        protected override bool onRead() {
            bool flg = true;

            //線材名称
			Name = readString();
			//通し番号
			No = readInt();

            return flg;
        }
        protected override bool onWrite() {
            bool flg = true;

            flg &= write(Name);
            flg &= write(No);
            writeLf();
            return flg;
        }
	}
	/*-------------------------------------------フィールド変数-------------------------------------------*/
	partial class Db009_AspModelNameSlope : AspModelAbst {
		private string m_strName;
	}
}
