// Stand-in for the external video processor compile_window.exe that Form1.ProcessVideo starts from
// the install folder. A video renderer is not rebuilt here: this reads the parameter file it is
// handed and writes beside the video a short text file naming the video and those parameters. It
// changes no video.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace CompileWindow
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: compile_window VIDEO PARAMETERS.xml");
				return 1;
			}
			List<string> lines = new List<string>();
			lines.Add("Video: " + args[0]);
			lines.Add("Parameters: " + args[1]);
			foreach (XElement parameter in XDocument.Load(args[1]).Root.Elements("parameter"))
			{
				lines.Add(parameter.Attribute("name").Value + " = " + parameter.Attribute("value").Value);
			}
			File.WriteAllLines(args[0] + ".txt", lines);
			return 0;
		}
	}
}
