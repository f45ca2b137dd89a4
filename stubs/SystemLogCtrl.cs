// Stand-in for the maker's logging library Nova.LCT.GigabitSystem.Log, which no registry serves:
// it only writes each line with its level to standard output.
using System;

namespace Nova.LCT.GigabitSystem.Log
{
	public static class SystemLogCtrl
	{
		public static void Info(string message)
		{
			Console.WriteLine("INFO " + message);
		}

		public static void Error(string message)
		{
			Console.WriteLine("ERROR " + message);
		}
	}
}
