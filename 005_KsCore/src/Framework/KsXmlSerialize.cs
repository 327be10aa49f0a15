/*
 * Round-trips any type that XmlSerializer can handle through an XML file. Load reads a file into a
 * T, and Save writes a T as indented Shift_JIS XML without the default namespace declarations. A
 * new serializer is built on every call.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace KsCore.Framework
{
	public class KsXmlSerialize<T>
	{
		#region メソッド変数
		private T value = default(T);
		#endregion

		#region コンストラクタ
		/// <summary>
		/// Save writes Shift_JIS, which .NET serves only once the code-pages provider is registered.
		/// </summary>
		static KsXmlSerialize()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}
		#endregion

		#region メソッド
		public T Load(string strPath)
		{
			// 列情報を読み込む
			using (XmlReader reader = XmlReader.Create(strPath))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				// The result is also kept in the value field.
				value = (T)serializer.Deserialize(reader);
				reader.Close();
			}
			return value;
		}

		public bool Save(string strPath, T value)
		{
			bool bRet = true;

			// 名前空間の指定を不要にする
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			// Mapping an empty prefix to an empty namespace stops the serializer from adding its
			// xmlns:xsi and xmlns:xsd attributes.
			namespaces.Add("", "");

			// インデントの付加
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = Encoding.GetEncoding("Shift_JIS");

			using (XmlWriter writer = XmlWriter.Create(strPath, settings))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(T));
				// Here value is the parameter, which hides the field of the same name.
				serializer.Serialize(writer, value, namespaces);
				writer.Close();
			}

			return bRet;
		}

		#endregion


	}
}
