/*
 * Builds WHERE-clause fragments in Access/Jet SQL syntax: bracketed field names, Yes/No booleans,
 * #yyyy/MM/dd# dates and quoted strings with doubled single quotes. Each single-condition builder
 * returns an empty string when its value is absent. CreateAndSql and CreateOrSql drop empty
 * pieces, so callers can pass every optional filter and only the ones with values survive. The
 * range builders join a >= piece and a <= piece through CreateAndSql in exactly this way. No state
 * is kept between calls.
 */
using System;

namespace KsCore.Framework
{
	public class KsProviderSql
	{
		#region メソッド
		/// <summary>
		/// Maps true to Yes and false to No, and null to an empty string, although CreateBoolSql
		/// returns before it would pass null.
		/// </summary>
		private string toSqlString( bool? bValue )
		{
			string strOut = "";
			if (bValue != null)
			{
				if (bValue == false)
				{
					strOut = "No";
				}
				else
				{
					strOut = "Yes";
				}
			}
			return strOut;
		}

		/// <summary>
		/// Jet date literal in #...#. The format uses the invariant culture, so 2024-03-05 always
		/// becomes #2024/03/05#.
		/// </summary>
		private string toSqlString(DateTime? dtValue)
		{
			string strOut = "";
			if (dtValue != null)
			{
				strOut = "#" + ((DateTime)dtValue).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + "#";
			}
			return strOut;
		}

		/// <summary>
		/// True asks for rows where the field has a value and false for rows where it is null;
		/// field Memo with true yields (IsNull([Memo])=FALSE).
		/// </summary>
		public string CreateFieldIsValueSql(string strField, bool? bValue)
		{
			string strOut = "";
			if (bValue != null)
			{
				if (bValue == true)
				{
					strOut = "(IsNull([" + strField + "])=FALSE)";
				}
				else
				{
					strOut = "(IsNull([" + strField + "])=TRUE)";
				}
			}
			return strOut;
		}

		public string CreateBoolSql(string strField, bool? bValue)
		{
			string strOut = "";
			if (bValue != null)
			{
				// For example, field Done with false gives ([Done]=No).
				strOut = "([" + strField + "]=" + toSqlString(bValue) + ")";
			}
			return strOut;
		}



		public string CreateStringSql(string strField, string strValue)
		{
			string strOut = "";
			// The value is trimmed first, so null, empty and blank input all give an empty string;
			// " O'Neil " on field Name becomes ([Name]='O''Neil').
			if (strValue != null)
			{
				strOut = strValue.Trim();
				if (strOut.Length > 0)
				{
					strOut = "([" + strField + "]='" + strOut.Replace("'", "''") + "')";
				}
			}
			return strOut;
		}

		public string CreateStringLikeSql(string strField, string strValue)
		{
			string strOut = "";
			if (strValue != null)
			{
				strOut = strValue.Trim();
				if (strOut.Length > 0)
				{
					// Prefix match: the trimmed text followed by a % wildcard, so "ab" on field f
					// gives ([f] LIKE 'ab%').
					strOut = "([" + strField + "] LIKE '" + strOut.Replace("'", "''") + "%')";
				}
			}
			return strOut;
		}



		public string CreateDateSql(string strField, DateTime? dtValue)
		{
			string strOut = "";
			if( dtValue != null)
			{
				// Date 2024-03-05 on field Day gives ([Day]=#2024/03/05#); the Ge and Le builders
				// below differ only in the operator.
				strOut = "([" + strField + "]=" + toSqlString(dtValue) + ")";
			}
			return strOut;
		}

		public string CreateDateGeSql(string strField, DateTime? dtValue)
		{
			string strOut = "";
			if ( dtValue != null)
			{
				strOut = "([" + strField + "]>=" + toSqlString(dtValue) + ")";
			}
			return strOut;
		}

		public string CreateDateLeSql(string strField, DateTime? dtValue)
		{
			string strOut = "";
			if (dtValue != null)
			{
				strOut = "([" + strField + "]<=" + toSqlString(dtValue) + ")";
			}
			return strOut;
		}

		public string CreateDateRangeSql(string strField, DateTime? dtValueStart, DateTime? dtValueEnd)
		{
			string strOut = "";
			// Either bound may be null, because a missing bound's piece is empty and CreateAndSql
			// drops it. A start of 2024-03-01 with no end gives (([D]>=#2024/03/01#)), and two
			// nulls give an empty string.
			string[] arySql = new string[]
			{ 
				this.CreateDateGeSql(strField, dtValueStart),
				this.CreateDateLeSql(strField, dtValueEnd),
			};

			strOut = this.CreateAndSql(arySql);

			return strOut;
		}



		public string CreateLongSql(string strField, int? nValue)
		{
			string strOut = "";
			if (nValue != null)
			{
				strOut = "([" + strField + "]=" + nValue.ToString() + ")";
			}
			return strOut;
		}

		public string CreateLongLikeSql(string strField, int? nValue)
		{
			string strOut = "";
			// Zero is treated like null and yields no condition; 12 gives ([f] LIKE '12%'),
			// matching the number's text as a prefix.
			if (nValue != null && (int)nValue != 0)
			{
				strOut = "([" + strField + "] LIKE '" + nValue.ToString().Trim() + "%')";
			}
			return strOut;
		}

		public string CreateLongGeSql(string strField, int? nValue)
		{
			string strOut = "";
			if (nValue != null)
			{
				strOut = "([" + strField + "]>=" + nValue.ToString() + ")";
			}
			return strOut;
		}

		public string CreateLongLeSql(string strField, int? nValue)
		{
			string strOut = "";
			if (nValue != null)
			{
				strOut = "([" + strField + "]<=" + nValue.ToString() + ")";
			}
			return strOut;
		}

		public string CreateLongRangeSql(string strField, int? nValueStart, int? nValueEnd)
		{
			string strOut = "";
			// Uses the same scheme as CreateDateRangeSql: 5 and 9 on field Qty give (([Qty]>=5)
			// AND ([Qty]<=9)).
			string[] arySql = new string[]
			{ 
				this.CreateLongGeSql(strField,nValueStart),
				this.CreateLongLeSql(strField,nValueEnd),
			};

			strOut = this.CreateAndSql(arySql);

			return strOut;
		}



		/// <summary>
		/// Counts kept pieces in nCntSql, so the first piece gets the opening "(" and each later
		/// piece gets " AND ". {"(a)", "", null, "(b)"} gives ((a) AND (b)), and input with no
		/// non-empty piece gives an empty string. A null array throws NullReferenceException at
		/// Length.
		/// </summary>
		public string CreateAndSql( string[] arySql )
		{
			string strOut = "";

			int nCntSql = 0;
			for (int nLoop = 0; nLoop < arySql.Length; nLoop++)
			{
				if (arySql[nLoop] != null && arySql[nLoop].Length > 0)
				{
					if (nCntSql == 0)
					{
						strOut = "(";
					}
					else
					{
						strOut += " AND ";
					}
					strOut += arySql[nLoop];
					nCntSql++;
				}
			}


			// The closing parenthesis is added only when an opening one was written.
			if (nCntSql > 0)
			{
				strOut += ")";
			}

			return strOut;
		}

		/// <summary>
		/// Works like CreateAndSql but joins with OR; {"(a)", "(b)"} gives ((a) OR (b)).
		/// </summary>
		public string CreateOrSql(string[] arySql)
		{
			string strOut = "";

			int nCntSql = 0;
			for (int nLoop = 0; nLoop < arySql.Length; nLoop++)
			{
				if (arySql[nLoop] != null && arySql[nLoop].Length > 0)
				{
					if (nCntSql == 0)
					{
						strOut = "(";
					}
					else
					{
						strOut += " OR ";
					}
					strOut += arySql[nLoop];
					nCntSql++;
				}
			}


			if (nCntSql > 0)
			{
				strOut += ")";
			}

			return strOut;
		}
		#endregion

	}
}
