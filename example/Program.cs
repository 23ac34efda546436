namespace CsvExample
{
	using System;
	using System.IO;
	using Aldario.Common.CsvFile;

	/// <summary>
	/// Writes two rows to a csv file and reads them back.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Entry point.
		/// </summary>
		public static void Main()
		{
			var fileName = Path.Combine(Path.GetTempPath(), "csv-example.csv");
			var csv = new CsvFile();
			csv.Rows.Add(new CsvRow("name", "count"));
			csv.Rows.Add(new CsvRow("apples", 3));
			csv.Write(fileName, ';');

			foreach (var row in new CsvFile(fileName, ';').Rows)
			{
				Console.WriteLine(string.Join(" | ", row.Items));
			}
		}
	}
}
