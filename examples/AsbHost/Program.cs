using System;
using AsbLib.Seq;

namespace AsbHost
{
	/// <summary>
	/// Plays the host application's part: creates AsbSeqConvert and calls the conversion that the
	/// first argument names.
	///   AsbHost asp2stb &lt;asp&gt; &lt;stb&gt; &lt;log&gt; [module]
	///   AsbHost stb2asp &lt;stb&gt; &lt;asp&gt; &lt;log&gt; [module]
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 4 || (args[0] != "asp2stb" && args[0] != "stb2asp"))
			{
				Console.Error.WriteLine("usage: AsbHost asp2stb|stb2asp <input> <output> <log> [module]");
				return 2;
			}

			string input = args[1];
			string output = args[2];
			string log = args[3];
			string module = args.Length > 4 ? args[4] : "";

			IAsbSeqConvert convert = new AsbSeqConvert();
			bool ret = args[0] == "asp2stb"
				? convert.ConvertAspToStb(ref input, ref output, ref log, ref module)
				: convert.ConvertStbToAsp(ref input, ref output, ref log, ref module);

			Console.WriteLine(ret);
			return ret ? 0 : 1;
		}
	}
}
